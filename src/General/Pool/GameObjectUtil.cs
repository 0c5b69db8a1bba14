using System.Collections.Generic;
using UnityEngine;

namespace General.Pool {
    // Pool for prefabs that carry a RecycleGameObject: Instantiate reuses a released copy of the same prefab
    // (reactivated, then IRecycle.Restart) and Destroy releases it (IRecycle.Shutdown, then deactivated).
    // Other prefabs are instantiated and destroyed as usual.
    public class GameObjectUtil {
        static GameObjectUtil instance;

        public static GameObjectUtil Instance {
            get {
                if (instance == null) {
                    instance = new GameObjectUtil();
                }
                return instance;
            }
        }

        Dictionary<GameObject, List<RecycleGameObject>> pools = new Dictionary<GameObject, List<RecycleGameObject>>();

        public GameObject Instantiate(GameObject prefab, Vector3 position) {
            return Instantiate(prefab, position, Quaternion.identity);
        }

        public GameObject Instantiate(GameObject prefab, Vector3 position, Quaternion rotation) {
            if (prefab.GetComponent<RecycleGameObject>() == null) {
                return Object.Instantiate(prefab, position, rotation);
            }
            List<RecycleGameObject> pool;
            if (!pools.TryGetValue(prefab, out pool)) {
                pool = new List<RecycleGameObject>();
                pools.Add(prefab, pool);
            }
            // Copies destroyed with their scene compare equal to null and leave the pool.
            pool.RemoveAll(r => r == null);
            for (int i = 0; i < pool.Count; i++) {
                if (!pool[i].gameObject.activeSelf) {
                    Transform t = pool[i].transform;
                    t.position = position;
                    t.rotation = rotation;
                    pool[i].Restart();
                    return pool[i].gameObject;
                }
            }
            GameObject copy = Object.Instantiate(prefab, position, rotation);
            pool.Add(copy.GetComponent<RecycleGameObject>());
            return copy;
        }

        public void Destroy(GameObject gameObject) {
            RecycleGameObject recycle = gameObject.GetComponent<RecycleGameObject>();
            if (recycle != null) {
                recycle.Shutdown();
            }
            else {
                Object.Destroy(gameObject);
            }
        }
    }
}
