/*
 * Loads, creates, resets and saves the player's profile, a ProfileModel holding name, gold,
 * potions, energy, items and stages, stored with BinaryFormatter at HelperPath.Profile.Path.
 * Construction loads at once: an existing file is deserialized, otherwise a fresh profile is
 * built, PlayerPrefs is cleared and the new profile is written out. Either way the items and
 * stages are then pushed into the item and stage managers. The Sync methods change only the
 * in-memory model; nothing reaches disk until Save runs.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using StageNS.Manager.Interface;
using StageNS.Manager;
using Profile.Interface;
using Utility;
using Support.ItemNS.Manager.Interface;

namespace Profile
{
    public class ProfileDatabase : IProfileDatabase
    {
        public ProfileDatabase(string databaseName, IUserItemManager userItemManager, IStageManager stageManager)
        {
            this.databaseName    = databaseName;
            this.userItemManager = userItemManager;
            this.stageManager    = stageManager;
            // Load runs last because it needs the name and both managers already assigned.
            Load();
        }

        private IUserItemManager userItemManager { get; set; }
        private IStageManager    stageManager    { get; set; }
        private string           databaseName    { get; set; }

        private void Load()
        {
            try {
                if(canLoad(HelperPath.Profile.Path)) {
                    BinaryFormatter bFormat = new BinaryFormatter();
                    using FileStream file   = File.Open(HelperPath.Profile.Path, FileMode.Open);
                    Model                   = (ProfileModel) bFormat.Deserialize(file);
                    file.Close();
                } 
                else {
                    // A missing profile file is treated as a new player, so all PlayerPrefs data
                    // is wiped to match the new profile.
                    Create();
                    PlayerPrefs.DeleteAll();
                    BinaryFormatter bFormat = new BinaryFormatter();
                    FileStream      file    = File.Create(HelperPath.Profile.Path);
                    bFormat.Serialize(file, this.Model);
                    file.Close();
                }

                // Runs after either branch, so a newly created profile hands back the arrays it
                // just took from these same managers.
                userItemManager.Sync(Model.UserItems);
                stageManager.Sync(Model.Stages);
            } catch(System.Exception ex) {
                Debug.Log("Load Profile Error : " + ex.Message);
                if (Model == null)
                    Create();
            }
        }

        private void Create()
        {
            Model      = new ProfileModel();
            Model.Name = databaseName;
            Model.Gold = ConstantData.FirstGold;
            Model.Potion = ConstantData.FirstPoation;
            Model.Energy = ConstantData.MaxEnergy;
            // Item and stage arrays are taken from the managers' current state rather than built
            // here.
            SyncItem(userItemManager.Models);
            SyncStage(stageManager.ProfileStageModel);
        }

        private bool canLoad(string path)
        {
            return File.Exists(path);
        }

        public static event DReset OnResetProfile;

        public ProfileModel Model { get; private set; }

        /// <summary>
        /// Clears PlayerPrefs and both managers before Create, so the new model copies their reset
        /// data. OnResetProfile fires only once Model holds the fresh profile. Nothing is written
        /// to disk here; Save must follow to keep the reset.
        /// </summary>
        public void Reset()
        {
            PlayerPrefs.DeleteAll();
            userItemManager.Reset();
            stageManager.Reset();
            Create();
            if (!ReferenceEquals(OnResetProfile, null))
                OnResetProfile();
        }

        public void Save()
        {
            try {
            BinaryFormatter bFormat  = new BinaryFormatter();
            // File.Create truncates an existing file, so each save replaces the whole stored
            // profile.
            FileStream      file     = File.Create(HelperPath.Profile.Path);
            bFormat.Serialize(file, this.Model);
            file.Close();
            } catch(System.Exception ex) {
                Debug.Log("Save Profile Error :" + ex.Message);
            }
        }

        public void SyncPotion(int potion)
        {
            Model.Potion = potion;
        }

        public void SyncGold(int gold)
        {
            Model.Gold = gold;
        }

        public void SyncItem(Support.ItemNS.Model.UserItemModel[] userItems)
        {
            Model.UserItems = userItems;
        }

        public void SyncStage(StageNS.Models.StageProfileModel[] stages)
        {
            Model.Stages = stages;
        }

        public void SyncEnergy(int energy)
        {
            Model.Energy = energy;
        }

        public delegate void DReset();
    }
}
