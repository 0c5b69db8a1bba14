using UnityEngine;

namespace General.Pool {
    // Marks a prefab as pooled by GameObjectUtil; passes Restart and Shutdown on to every IRecycle of the object.
    public class RecycleGameObject : MonoBehaviour {

        public void Restart() {
            gameObject.SetActive(true);
            IRecycle[] recycles = GetComponents<IRecycle>();
            for (int i = 0; i < recycles.Length; i++) {
                recycles[i].Restart();
            }
        }

        public void Shutdown() {
            IRecycle[] recycles = GetComponents<IRecycle>();
            for (int i = 0; i < recycles.Length; i++) {
                recycles[i].Shutdown();
            }
            gameObject.SetActive(false);
        }
    }
}
