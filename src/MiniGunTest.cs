/*
 * Fires minigun bullets from this object at a Target transform, aiming each one at a random offset
 * around it. It can also move that target back and forth through a list of waypoints. Start loads
 * the bullet prefab from Resources before it starts the firing coroutine, so BulletPrefab is set
 * before the first Instantiate. Each bullet is parented to this transform and set up through
 * IBullet with the jittered aim point and a second argument of 10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MiniGunTest : MonoBehaviour
{
    GameObject BulletPrefab;

    [SerializeField]
    Transform Target;

    [SerializeField]
    Transform[] Destination;

    [SerializeField]
    float Speed = 1f;

    /// <summary>
    /// Seconds between shots. The loop yields once per shot, so it fires at most one bullet per
    /// frame, whatever this value is.
    /// </summary>
    [SerializeField]
    float FireRate = 0.01f;

    [SerializeField]
    bool IsMove = true;

    void Start()
    {
        BulletPrefab = Resources.Load<GameObject>(Utility.HelperPath.Support.Bullet.MinigunBullet);
        StartCoroutine(FireOneEach());

        if (IsMove)
        {
            StartCoroutine(MoveTarget());
        }
    }

    IEnumerator MoveTarget()
    {
        int index = 0;
        float y = 3f;

        var Original = Target.position;
        Vector3 TargetLocation = Destination[index].position;

        while (true)
        {
            // Moves toward the current waypoint at Speed units per second. Translate works in
            // local space by default, so the step follows the world direction only while Target is
            // unrotated.
            Target.Translate((TargetLocation - Target.position).normalized * Speed * Time.deltaTime);
            // Arrival is checked in 2D, so z is ignored. Within 0.1 units the index advances and
            // wraps (with 3 destinations, index 2 goes back to 0), and then the target pauses for
            // half a second.
            if (Vector2.Distance(Target.position, TargetLocation) < .1f)
            {
                index += 1;
                if (index >= Destination.Length)
                {
                    index = 0;
                }
                y *= -1;

                TargetLocation = Destination[index].position;
                yield return new WaitForSeconds(.5f);
            }
            yield return null;
        }
    }

    IEnumerator Fire()
    {

        while (true)
        {
            var bullet = Instantiate(BulletPrefab, this.transform.position, this.transform.rotation, this.transform);
            int i = Random.RandomRange(0, 5);
            float BulletRangeX = Random.RandomRange(-0.4f, 0.4f);
            float BulletRangeY = Random.RandomRange(-0.6f, 0.6f);
            Vector3 target = new Vector3(Target.position.x + BulletRangeX, Target.position.y + BulletRangeY, Target.position.z);
            bullet.GetComponent<Support.BulletNS.IBullet>().Initialize(target, 10);

            yield return new WaitForSeconds(FireRate);
        }
    }

    float[] BulletTarget_ = new float[10] { 0, .3f, -.3f, -.3f, .3f, .1f, -0.7f, .9f, -.9f, 1 };
    float[] BulletTargetY = new float[10] { 0, .6f, .6f, -.6f, -.6f, .1f, -0.7f, .9f, -.9f, 1 };

    IEnumerator FireOneEach()
    {
        while (true)
        {
            var bullet = Instantiate(BulletPrefab,this.transform.position,this.transform.rotation,this.transform);
            int i = Random.RandomRange(0, 5) ;
            // Jitter is ±0.4 in x and ±0.7 in y, and z is kept. For example, a target at (2,1)
            // gives aim points with x from 1.6 to 2.4 and y from 0.3 to 1.7.
            float BulletRangeX = Random.RandomRange(-0.4f,0.4f);
            float BulletRangeY = Random.RandomRange(-0.7f,0.7f);
            Vector3 target = new Vector3(Target.position.x + BulletRangeX, Target.position.y + BulletRangeY, Target.position.z);
            bullet.GetComponent<Support.BulletNS.IBullet>().Initialize(target, 10);

            yield return new WaitForSeconds(FireRate);
        }
    }

}
