/*
 * Rotates this transform in the 2D plane to point at a target each time the parent FacadePlayer
 * raises OnFaceWeaponTip. The angle comes from the direction to the target with z ignored, and
 * subclasses can override the facing.
 */
using Support.WeaponNS.AmmoNS;
using UnityEngine;

namespace Support.WeaponNS
{
    
    public class WeaponTip : MonoBehaviour
    {
        private Vector2 targetPos;
        protected Vector2 direction { get; private set; }
        protected Transform trans { get; private set; }

        private FacadePlayer mFacadePlayer;

       
        void Awake()
        {
            trans = GetComponent<Transform>();
        }

        void OnEnable()
        {
            // Needs a FacadePlayer on this object or a parent, which is looked up again on each
            // enable.
            mFacadePlayer = GetComponentInParent<FacadePlayer>();
            mFacadePlayer.OnFaceWeaponTip+=FaceWeaponTipToTarget;
        }

        private void OnDisable()
        {
            mFacadePlayer.OnFaceWeaponTip-=FaceWeaponTipToTarget;
        }

        protected virtual void FaceWeaponTipToTarget(Vector3 target)
        {
            InitTargetPoints(target);
            // Example: a target one unit straight above the tip gives direction (0, 1) and a 90
            // degree turn about the z axis.
            float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
            trans.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        
        protected void InitTargetPoints(Vector3 targetPos)
        {
            this.targetPos = new Vector2(targetPos.x, targetPos.y);
            direction = this.targetPos - new Vector2(trans.position.x, trans.position.y);
        }

    }
}
