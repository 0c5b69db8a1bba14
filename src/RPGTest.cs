/*
 * Spawns RPG bullets from this object, one every FireRate seconds, each aimed at Target. Firing
 * starts as soon as Start has loaded the prefab from Resources.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RPGTest : MonoBehaviour
{
    GameObject BulletPrefab;

    [SerializeField]
    Transform Target;

    [SerializeField]
    Transform[] Destination;

    [SerializeField]
    float Speed = 1f;

    [SerializeField]
    float FireRate = 0.01f;

    [SerializeField]
    bool IsMove = true;

    void Start()
    {
        BulletPrefab = Resources.Load<GameObject>(Utility.HelperPath.Support.Bullet.RPGBullet);
        StartCoroutine(FireOneEach());
    }

    IEnumerator FireOneEach()
    {
        while (true)
        {
            var bullet = Instantiate(BulletPrefab, this.transform.position, this.transform.rotation, this.transform);
            // The aim point is Target's position at the moment of spawning, with no random offset.
            Vector3 target = new Vector3(Target.position.x , Target.position.y, Target.position.z);
            bullet.GetComponent<Support.BulletNS.IBullet>().Initialize(target, 10);

            yield return new WaitForSeconds(FireRate);
        }
    }

}
