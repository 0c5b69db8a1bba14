/*
 * Flies a collectable to its collector and then removes it. A mouse click or OnStartCollect starts
 * collection: it plays a sound for gift items, tells each ICollectableListener to start, and runs
 * a coroutine that moves the object toward the ICollectableTarget CollectorPos every frame. Within
 * half a converted unit it raises the static OnFinishCollecteCollectable event, tells each
 * listener it has finished, and hands the object to GameObjectUtil for destruction. Start must run
 * first, because it caches the listeners, the speed and the stop distance.
 */
using System.Collections;
using General.Pool;
using Sound.SoundFactory;
using Support.CollectableNS.Interface;
using UnityEngine;
using Utility;

namespace Support.CollectableNS{
[RequireComponent(typeof(ICollectableListener), typeof(ICollectableTarget))]
public class CollectCollectable : MonoBehaviour, IAutomaticCollect, IRecycle
{
    [SerializeField] AudioClip CollectClip;
    [SerializeField] bool isGiftItem;
    /// <summary>
    /// Filled once in Start; listeners added later are not notified.
    /// </summary>
    ICollectableListener[] collectedListener;

    Vector3 position;

    public delegate void Collectable();

        public static event Collectable OnFinishCollecteCollectable;

    const float _speed = 40f;
    float speed;

    float maxDistance;
    void Start()
    {
            this.maxDistance = ValueConverter.GetHorizontalValue(0.5f);
            this.speed = ValueConverter.GetHorizontalValue(_speed);
            collectedListener = GetComponents<ICollectableListener>();
            position = transform.position;
    }

    Vector3 targetPos{

            get{
                    // Read again on every access, so a collector that moves is followed frame by
                    // frame.
                    return GetComponent<ICollectableTarget>().CollectorPos;
            }
    }

    IEnumerator StateControl(){
            while (IsFarFromTarget)
            {
            MoveToTarget();

            yield return null;

            }

        OnReachTarget();
        }

    void MoveToTarget()
    {
        // MoveTowards never overshoots, and it covers at most the converted 40 units per second.
        transform.position = Vector2.MoveTowards(transform.position,targetPos, speed * Time.deltaTime);
    }

    bool IsFarFromTarget{

            get{
                    return Distance > maxDistance;
            }
    }


    float Distance{

            get{
                    return Vector2.Distance(transform.position,targetPos);
            }
    }

    Vector2 GetDirection(){

            position = transform.position;
            
            Vector2 output = targetPos - position;

            return output;
    }

    void OnReachTarget()
    {   
            // Checks that the event has at least one subscriber before raising it, because raising
            // an event with none throws.
            if(!object.ReferenceEquals(OnFinishCollecteCollectable, null))
            OnFinishCollecteCollectable();

            for (int i = 0; i < this.collectedListener.Length; i++)
            {
            collectedListener[i].OnFinishCollect();    
            }

            GameObjectUtil.Instance.Destroy(gameObject);
            
    }

    void Collect()
    {
            
            PlayCollctingSound();

            for (int i = 0; i < collectedListener.Length; i++)
            {
                    collectedListener[i].OnStartCollect();
            }

            StartCoroutine(StateControl());
    }

    /// <summary>
    /// Unity sends this only to objects with a collider. A click during an automatic collection
    /// starts a second coroutine.
    /// </summary>
    void OnMouseDown()
    {   
            Collect();        
    }
    

    void PlayCollctingSound()
    {
            // Only gift items play CollectClip; other items collect silently.
            if (isGiftItem)
                    SFXAudioFactory.PlayWithAutoDestroy(CollectClip);
    }

    public void OnStartCollect()
    {   
            Collect();
    }

    public void Restart()
    {
            position = transform.position;
    }

    public void Shutdown()
    {
        
    }
}
}
