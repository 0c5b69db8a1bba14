/*
 * A mouse-aim shooting test. Each frame it draws a debug ray from a fixed origin toward the
 * cursor. On a left click it raycasts along that line through every collider on whatToHit and logs
 * all the tags it hits. A collectable hit ends the check, while an enemy hit sets canShot so that
 * Shot logs. Both usingMouseDown and canShot are cleared before each click check, so a shot
 * decision lasts only for the frame it was made.
 */
using System;
using System.Linq;
using UnityEngine;
using Utility;
namespace Test
{
    public class HitTest : MonoBehaviour
    {
        public delegate void HitShot(Vector3 targetPosition);
        public static event HitShot OnHitSHot;

        [SerializeField] LayerMask whatToHit;
        [SerializeField] Transform originTranform;

        Vector3 origin;
        Vector3 direction;
        Vector3 targetPosition;

        float distance;
        bool usingMouseDown;
        bool canShot;


        void Start()
        {
            // The origin is captured only once, so moving originTranform later does not move the
            // start of the ray.
            origin = originTranform.position;
        }
        void Update()
        {

            DrawLine();

            UseMouseButtonDown();
        }



        /// <summary>
        /// After OnMouseDown sets usingMouseDown, the next Update only clears both flags and skips
        /// the button check for that frame.
        /// </summary>
        void UseMouseButtonDown()
        {
            if (usingMouseDown)
            {
                OnNotUseMouseDown();

                return;
            }
            OnMouseButtonDown();
        }

        void OnMouseButtonDown()
        {
            OnNotUseMouseDown();

            if (Input.GetMouseButtonDown(0))
            {
                MouseDown();
            }
        }



        /// <summary>
        /// Unity calls OnMouseDown when this object's own collider is clicked. Because this path
        /// sets canShot first, it shoots even without an enemy hit, unless a collectable is hit.
        /// </summary>
        void OnMouseDown()
        {
            OnUseMouseDown();

            MouseDown();
        }

        void MouseDown()
        {
            InitPoints();

            CHeckAll();
        }



        void CHeckAll()
        {
            GameObject[] objectHited = GetAll();
            if (objectHited.Length != 0)
            {
                string[] tags = GetTags(objectHited);

                foreach (string s in tags)
                {
                    Debug.Log(s);
                }


                // When the ray passes through both, a collectable takes priority over an enemy.
                if (tags.Contains(Tag.Collectable))
                {
                    Debug.Log("Collect Coin");

                    return;
                }
                else if (tags.Contains(Tag.Enemy))
                {
                    canShot = true;
                }
            }

            Shot();
        }

        void Shot()
        {
            if (!canShot)
                return;

            Debug.Log("Shot");

        }

        void InitPoints()
        {
            targetPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y));
            // Direction is not normalized; distance makes the raycast stop at the cursor. For
            // example, an origin at (0, 0) and a cursor at (3, 4) cast 5 units.
            direction = targetPosition - origin;
            distance = Vector2.Distance(targetPosition, origin);
        }

        string[] GetTags(GameObject[] objects)
        {
            return Array.ConvertAll(objects, delegate (GameObject obj)
            {
                return obj.tag;
            });
        }
        public GameObject[] GetAll()
        {
            RaycastHit2D[] hitted = Physics2D.RaycastAll(origin, direction, distance, whatToHit);

            if (hitted != null)
            {
                return Array.ConvertAll(hitted, delegate (RaycastHit2D hit)
                {
                    return hit.transform.gameObject;
                });
            }
            else
            {
                return null;
            }
        }



        void OnUseMouseDown()
        {
            usingMouseDown = true;
            canShot = true;
        }

        void OnNotUseMouseDown()
        {
            usingMouseDown = false;
            canShot = false;
        }



        void DrawLine()
        {
            // This overwrites direction each frame, but InitPoints recomputes it before any
            // raycast.
            direction = Camera.main.ScreenToWorldPoint(Input.mousePosition) - origin;
            Debug.DrawRay(origin, direction, Color.red);
        }
    }
}
