/*
 * Spawns a small bullet at this object's position every two seconds, each aimed at where the
 * target stood when the coroutine began.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BulletFake : MonoBehaviour
{
    [SerializeField] GameObject _Target;
    // Use this for initialization
    void Start()
    {
        Debug.Log("Run");
        StartCoroutine(Run());
    }

    IEnumerator Run()
    {
        // Read only once, so the target moving later does not change where bullets aim.
        var Target = _Target.transform.position;
        while (true)
        {
            var bullet = Instantiate(Resources.Load<GameObject>(Utility.HelperPath.Support.Bullet.SmallBullet));
            bullet.transform.position = transform.position;
            bullet.transform.RotateFu(Target, 10000f);
            bullet.GetComponent<Support.BulletNS.IBullet>().Initialize(Target, 10);
            yield return new WaitForSeconds(2);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
