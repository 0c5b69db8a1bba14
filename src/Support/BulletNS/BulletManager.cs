/*
 * Keeps a pool of 20 copies of the ResourceCenter electric prefab, all parented under this object
 * and inactive, and hands them out in round-robin order through the static SpawnElectric. Awake
 * claims the static Instance, and Start must run before any spawn because it fills the queue.
 */
using System.Collections;
using System.Collections.Generic;
using Storage;
using UnityEngine;

namespace Support.BulletNS{
public class BulletManager : MonoBehaviour
{
    public GameObject[] GO;

    public Queue<Transform> GOQueue = new Queue<Transform>();

    private int PoolSize = 20;

    public static BulletManager Instance = null;

    void Awake() {
        if (Instance != null) {
            DestroyImmediate(this.gameObject);
            return;
        }
        Instance = this;
    }

    void Start() {
        GO = new GameObject[PoolSize];
        for (int i = 0; i < GO.Length; i++) {
            GO[i] = Instantiate(ResourceCenter.Instance.AccusElectric, Vector3.zero,Quaternion.identity);
            var Transform = GO[i].GetComponent<Transform>();
            Transform.SetParent(this.transform);
            GOQueue.Enqueue(Transform);
            GO[i].SetActive(false);
        }
    }

    public static Transform SpawnElectric(Vector3 Pos, Quaternion Rotation) {
        var PoolElectric = Instance.GOQueue.Dequeue();
        PoolElectric.gameObject.SetActive(true);
        PoolElectric.position = Pos;
        PoolElectric.rotation = Rotation;
        // The transform goes straight back onto the tail, so the queue never empties. Once all 20
        // are in use, the oldest active one is moved to the new spot.
        Instance.GOQueue.Enqueue(PoolElectric);
        return PoolElectric;
    }
    
    
}
}
