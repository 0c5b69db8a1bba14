/*
 * Maps stage enum values to sprites set in the inspector.
 */
using System;
using System.Linq;
using StageNS.Enum;
using UnityEngine;

namespace UI.Maps.Stage
{

    [Serializable]
    public class StageUIImageModel
    {
        public StageEnum stage;
        public Sprite image;
    }

    public class StageUIImage : MonoBehaviour
    {
        [SerializeField] private StageUIImageModel[] images;

        public Sprite GetStageImage(StageEnum stage)
        {
            // If no entry matches, FirstOrDefault gives null and reading .image throws.
            return images.Where(i => i.stage == stage).FirstOrDefault().image;
        }

    }


}
