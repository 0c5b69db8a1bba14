/*
 * Drives the flight of a collectable after it appears. It first glides to the screen centre at
 * moveSpeed with its collider off, then turns the collider on and waits for a click or five
 * seconds. After that it glides to the target's CollectorPos at collectSpeed. On arrival it raises
 * OnCollect, calls the listener's OnFinishCollect and destroys the object through GameObjectUtil.
 * All of this restarts in OnEnable, so each enable replays the whole sequence.
 */
using Support.CollectableNS.Interface;
using UnityEngine;
using Sound.SoundFactory;
using Sound;
using General.Pool;
using Utility;

namespace Support.CollectableNS
{
    /// <summary>
    /// Mengatur UnlockedItem ketika item pertama kali di unlock 
    /// berdasarkan event click atau karma waktu
    /// </summary>
    [RequireComponent(typeof(ICollectableListener), typeof(ICollectableTarget))]
    public class UnlockedItem : MonoBehaviour
    {
        public delegate void CollectDelegate();
        public static event CollectDelegate OnCollect;

        [SerializeField]
        [Header("Behaviour")]
        private float moveSpeed;
        [SerializeField]
        private float collectSpeed;

        [SerializeField] AudioClip collectingClip;
        [SerializeField] AudioClip comingClip;

        private float zPos;

        GiftItem giftItem;
        ICollectableListener collectableListener;

        bool isMovingIntoRack;

        Vector3 targetCenter;
        Vector3 targetRack;
        Vector3 center;

        Collider2D _collider;

        private void OnEnable()
        {
            giftItem = GetComponent<GiftItem>();
            collectableListener = GetComponent<ICollectableListener>();
            _collider = GetComponent<Collider2D>();
            _collider.enabled = false;

            isMovingIntoRack = false;
            // The centre keeps the object's own z, so the depth set by Physic2dOrder is kept
            // during the flight.
            zPos = Physic2dOrder.ChangeZ(gameObject).z;
            center = new Vector3(0, 0, zPos);
            targetCenter = center;

            StartCoroutine(Move(targetCenter, moveSpeed));
            PlaySound(comingClip);
        }

        /// <summary>
        /// Clicks register only once the collider is enabled, which happens after the item reaches
        /// the centre.
        /// </summary>
        private void OnMouseDown()
        {
            PlaySound(collectingClip);
            MoveToRackNow();
        }

        System.Collections.IEnumerator WaitToPutIntoRack()
        {
            yield return new WaitForSeconds(5);
            MoveToRackNow();
        }

        /// <summary>
        /// The target is read at this moment, so it uses the CollectorPos set during Initialize.
        /// The collider and the 5-second wait stop here, so the item goes to the rack only once.
        /// </summary>
        private void MoveToRackNow()
        {
            _collider.enabled = false;
            StopAllCoroutines();
            targetRack = GetComponent<ICollectableTarget>().CollectorPos;

            isMovingIntoRack = true;
            collectableListener.OnStartCollect();
            StartCoroutine(Move(targetRack, collectSpeed));
        }

        private System.Collections.IEnumerator Move(Vector3 target, float speed)
        {
            while (!IsReachTarget(target))
            {
                MoveToTarget(target, speed);
                yield return null;
            }
            // Both flights use this coroutine; isMovingIntoRack tells which one just ended.
            CheckMoving();
        }

        private void CheckMoving()
        {
            if (isMovingIntoRack)
            {
                OnReachRackPos();
            }
            else
            {
                _collider.enabled = true;
                StartCoroutine(WaitToPutIntoRack());
            }
        }

        private void PlaySound(AudioClip clip)
        {
            SFXAudioFactory.PlayWithAutoDestroy(clip, null);
        }

        private void MoveToTarget(Vector3 target, float speed)
        {
            transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        }

        /// <summary>
        /// OnCollect fires before the listener's finish, and the object is removed last.
        /// </summary>
        private void OnReachRackPos()
        {
            if (!object.ReferenceEquals(OnCollect, null))
            {
                OnCollect();
            }

            collectableListener.OnFinishCollect();
            GameObjectUtil.Instance.Destroy(gameObject);
        }

        private bool IsReachTarget(Vector3 target)
        {
            // Arrival counts within 0.1 units and is checked before each step, so a start already
            // that close ends at once.
            return Vector3.Distance(transform.position, target) <= 0.1f;
        }
    }
}
