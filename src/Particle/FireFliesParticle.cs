/*
 * Tints this object's particle system with one of five Inspector gradients. The gradient is chosen
 * by the stage LevelBuilder is currently building, or is always the fourth when the object is
 * marked as being in a chapter. The colour is set once, in Start.
 */
using UnityEngine;
using StageNS.Manager;
using StageNS.Enum;

namespace Particle
{
    public class FireFliesParticle : MonoBehaviour
    {
        [SerializeField]
        [Header("\"Color Over Lifetime\"")]
        private Gradient colorStageOne, colorStageTwo, colorStageThree, colorStageFour, colorStageFive;

        private ParticleSystem                          fireFlies;
        private ParticleSystem.ColorOverLifetimeModule  colorOver;
        private StageEnum playedStage;

        [SerializeField]
        private bool isInChapter;

        private void Start()
        {
            // CurrentStage is cast straight to StageEnum. A value matching none of the five stages
            // leaves the module enabled with its existing gradient.
            playedStage = (StageEnum)LevelBuilder.Instance.CurrentStage;
            fireFlies = GetComponent<ParticleSystem>();
            // ColorOverLifetimeModule is a struct that writes through to its particle system, so
            // assigning on this copy changes the live system.
            colorOver = fireFlies.colorOverLifetime;
            colorOver.enabled = true;
            SetUpColorParticleColor();
        }

        private void SetUpColorParticleColor()
        {
            if (isInChapter) {
                colorOver.color = colorStageFour;
                return;
            }
           
            if (playedStage == StageEnum.First) {
                colorOver.color = colorStageOne;
            }
            else if (playedStage == StageEnum.Second) {
                colorOver.color = colorStageTwo;    
            }
            else if (playedStage == StageEnum.Third) {
                colorOver.color = colorStageThree;    
            }
            else if (playedStage == StageEnum.Fourth) {
                colorOver.color = colorStageFour;   
            }
            else if (playedStage == StageEnum.Fifth) {
                colorOver.color = colorStageFive;   
            }
        }
    }
}
