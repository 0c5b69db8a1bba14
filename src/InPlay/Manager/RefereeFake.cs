/*
 * Stands in for Referee in test scenes and reports the game as always running. Once an object
 * tagged Player appears, it gives every user item a Total of 2000 and hands the items to the
 * player's WeaponManager. It then lets EnemySpawnerTest switch that manager's weapon.
 */
using UnityEngine;
using System.Collections;
using InPlay.Listeners;
using Support.ItemNS.Model;
using Support.WeaponNS;

namespace InPlay.Manager
{
    public class RefereeFake : MonoBehaviour, IReferee
    {
        FuList<IChangeStateListener<StateGame>> changeListeners;

        public bool IsGameRunning
        {
            get
            {
                return true;
            }
        }

        public void RegisterChangeListener(IChangeStateListener<StateGame> iChangeListener)
        {
            changeListeners.Add(iChangeListener);
        }

        void Awake()
        {
            changeListeners = new FuList<IChangeStateListener<StateGame>>(10);
            StartCoroutine(FindPlayer());
        }

        IEnumerator FindPlayer()
        {
            GameObject hand = null;
            // The yield comes after the search, so setup happens no earlier than the next frame,
            // even when the player already exists.
            while (hand == null)
            {
                hand = GameObject.FindWithTag("Player");
                yield return null;
            }
            SetupPlayer(hand);
        }

        private void SetupPlayer(GameObject hand)
        {
            UserItemModel[] userItems = global::Manager.GameManager.Instance.Profile.UserItem.GetItems();
            for (int i = 0; i < userItems.Length; i++)
            {
                if (userItems[i] != null)
                {
                    userItems[i].Total = 2000;
                }
            }

            // These calls reach WeaponManager by method name through SendMessage at run time, so
            // renaming those methods there is not caught by the compiler.
            hand.GetComponentInChildren<WeaponManager>().SendMessage("InitWeaponItemModel", userItems);
            hand.GetComponentInChildren<WeaponManager>().SendMessage("InitBulletStatus", userItems);

            Assets.Scripts.Test.Enemy.EnemySpawnerTest.OnChangeWeapon += (itemNameEnum) => { hand.GetComponentInChildren<WeaponManager>().SendMessage("SetWeapon", itemNameEnum); };

            Debug.Log("Setup Player Is complete");
        }




    }
}
