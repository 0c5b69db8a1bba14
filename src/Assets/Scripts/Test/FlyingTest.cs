/*
 * Moves the object along a wavy diagonal path and draws its trail in the Scene view.
 */
using UnityEngine;

namespace Assets.Scripts.Test
{
    class FlyingTest : MonoBehaviour
    {
        float fTime;
        public float CurveSpeed = 5.0f;
        public float MoveSpeed = 1.0f;

        Vector3 vLastPos = Vector3.zero;

        private void Start()
        {
            vLastPos = transform.position;
        }

        void Update()
        {
            vLastPos = transform.position;
            fTime += Time.deltaTime * CurveSpeed;
            // Velocity is (MoveSpeed + sin t, MoveSpeed - sin t). With MoveSpeed 1 it swings
            // between (2, 0) and (0, 2), weaving across the up-right diagonal. t grows by
            // CurveSpeed radians per second.
            Vector3 vCurveVector = new Vector3(Mathf.Sin(fTime), -Mathf.Sin(fTime), 0.0f);
            Vector3 vMoveVector = new Vector3(MoveSpeed, MoveSpeed, 0.0f);
            transform.position += (vCurveVector + vMoveVector) * Time.deltaTime;
            // Each drawn segment stays visible for 100 seconds, which leaves the path behind the
            // object.
            Debug.DrawLine(vLastPos, transform.position, Color.green, 100.0f);
        }

    }
}
