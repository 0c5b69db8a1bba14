/*
 * Keeps the auto-shot on/off setting as a singleton, loading it from PlayerPrefs in Awake and
 * toggling it whenever ShotSettingUI raises its switch event. Each toggle broadcasts the new value
 * through OnSwith and then writes it back as 1 or 0.
 */
#region
using UnityEngine;
using UI;
#endregion
namespace InPlay.Manager
{
    public class AutoShotFeatureManager:MonoBehaviour
    {
        #region settings

        public bool IsAutoShot{get;private set;}
        #endregion

        #region delegate
        public delegate void SwitchSettingDelegate(bool autoShot);
        public static event SwitchSettingDelegate OnSwith;
        #endregion

        #region member
        public static AutoShotFeatureManager Instance{get;private set;}
        private const int defaultValue=0;
        #endregion

        #region mono
        void Awake()
        {
            if(Instance==null)
            {
                Instance=this;
                SetupValue();
            }
            else if(Instance !=this)
            {
                // A second manager destroys its GameObject, which leaves the first instance's
                // loaded setting in charge.
                Destroy(gameObject);
            }
        }

        #endregion

        #region unity setting
        void SetupValue()
        {
            if(PlayerPrefs.HasKey(Utility.PlayerPrefsKey.AutoShot))
            {
                this.IsAutoShot=GetBoolFromInt(PlayerPrefs.GetInt(Utility.PlayerPrefsKey.AutoShot));
            }
            else
            {
                // On first run the default 0 is written, so the key exists from then on and
                // IsAutoShot starts false.
                PlayerPrefs.SetInt(Utility.PlayerPrefsKey.AutoShot,defaultValue);
                this.IsAutoShot=GetBoolFromInt(defaultValue);
            }
        }

        void SaveSetting()
        {
            PlayerPrefs.SetInt(Utility.PlayerPrefsKey.AutoShot,GetIntFromBool(IsAutoShot));
        }

        int GetIntFromBool(bool value)
        {
            return value==true?1:0;
        }

        bool GetBoolFromInt(int value)
        {
            // Only exactly 1 reads as true; any other stored integer, such as 2, counts as off.
            return value==1;
        }
        #endregion

        #region listener
        void OnEnable()
        {
            ShotSettingUI.OnSwithShotSetting+=Switch;
        }

        void OnDisable()
        {
            ShotSettingUI.OnSwithShotSetting-=Switch;
        }

        void Switch()
        {
            IsAutoShot=!IsAutoShot;
            if(!ReferenceEquals(OnSwith,null))
            {
                OnSwith(IsAutoShot);
            }

            SaveSetting();
        }
        #endregion
    }
}
