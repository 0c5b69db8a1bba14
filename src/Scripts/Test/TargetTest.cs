/*
 * Turns this object each frame so that its local x axis eases toward the Follow transform. Start
 * records the starting position in _centre. A nested helper, CalTwoVec, computes the angle between
 * two 2D vectors from their dot product and their lengths.
 */
using UnityEngine;

namespace Scripts.Test
{
    public class TargetTest : MonoBehaviour
    {
        [SerializeField] Transform Follow;
        Vector2 _centre;
        float _angle;
        float RotateSpeed = 5f;
        float Radius = 1f;
        // Start is called before the first frame update
        void Start()
        {
            _centre = transform.position;
        }

        void Update()
        {
            float RotateSpeed = 5f;
            Vector3 lookPos = Follow.position - transform.position;
            // Atan2 gives the direction's angle in degrees. For example, Follow straight above
            // gives 90, and rotating by that about z points local +x at it.
            float angle = Mathf.Atan2(lookPos.y, lookPos.x) * Mathf.Rad2Deg;
            Quaternion quat = Quaternion.AngleAxis(angle, Vector3.forward);
            // Slerping by deltaTime times 5 covers a fraction of the remaining angle each frame,
            // so the turn eases in rather than snapping. The local RotateSpeed shadows the field.
            transform.rotation = Quaternion.Slerp(transform.rotation, quat, Time.deltaTime * RotateSpeed);


        }


        [SerializeField] float moveSpeed = 5.0f;  // Speed of object
        [SerializeField] float rotationSpeed = 5.0f;

        public class CalTwoVec
        {
            public CalTwoVec(Vector2 first, Vector2 second)
            {
                this.First = first;
                this.Second = second;
                this.SetDotProduct();
                this.SetMagnitude();
                // The dot product and the magnitude must both be set before this division. Acos of
                // dot over the product of the lengths gives radians: (1,0) and (0,1) give acos(0),
                // which is π/2. A zero-length vector makes this 0/0, which gives NaN.
                this.Angle = Mathf.Acos(DotProduct / Magnitude);
            }

            float DotProduct;
            float Magnitude;
            Vector2 First;
            Vector2 Second;
            public float Angle { get; private set; }
            public float AngleDegree { get => Angle * Mathf.Rad2Deg; }
            void SetMagnitude()
            {
                var A = Mathf.Sqrt(Mathf.Pow(First.x, 2) + Mathf.Pow(First.y, 2));
                var B = Mathf.Sqrt(Mathf.Pow(Second.x, 2) + Mathf.Pow(Second.y, 2));
                this.Magnitude = A * B;
            }
            void SetDotProduct()
            {
                this.DotProduct = First.x * Second.x + First.y * Second.y;
            }
        }

    }
}
