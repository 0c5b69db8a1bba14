/*
 * Caches the AudioSource, the Transform and its starting position when the component starts, and
 * clears the target flag; the serialized prefab, fire rate and range are declared but not used by
 * the code here.
 */
using UnityEngine;

namespace InPlay
{
    public class TestFire : MonoBehaviour
    {

        [SerializeField]
        GameObject bulletPrefab;
        bool Target = false;
        [SerializeField]
        float fireRate, AttackRange;
        Transform transform;
        Vector3 targetPos, direction, position;
        [SerializeField]
        bool first;
        Transform targetTransform;
        AudioSource source;
        // Use this for initialization
        void Start()
        {
            source = GetComponent<AudioSource>();
            transform = GetComponent<Transform>();
            position = transform.position;
            Target = false;
        }
    }
}
