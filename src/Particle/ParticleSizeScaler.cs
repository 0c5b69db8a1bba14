/*
 * Adapts a particle system's start-size range and emission shape to the screen using
 * ValueConverter, once in Start. Black-hole particles get only the converted start size; their
 * shape scale stays as authored.
 */
using Utility;
using UnityEngine;

namespace Particle
{
    public class ParticleSizeScaler : MonoBehaviour
    {
        private ParticleSystem fireFlies;
        
        [SerializeField]
        Vector2 defaultStartSize = new Vector2(0.1f, 0.3f);
        [SerializeField]
        Vector2 defaultScale     = new Vector2(16.5f, 5.5f);
        
        [SerializeField]
        private bool isBlackHole;

        void Start()
        {
            fireFlies = GetComponent<ParticleSystem>();
            SetStartSize();
        }

        private void SetStartSize()
        {
            defaultStartSize = ConvertSize(defaultStartSize);

            ParticleSystem.MainModule main = fireFlies.main;
            // The converted x and y become the minimum and maximum of a random start size between
            // two constants.
            main.startSize = new ParticleSystem.MinMaxCurve(defaultStartSize.x, defaultStartSize.y);

            if(isBlackHole)
                return;

            // Shape width is converted as a horizontal value and height as a vertical one. Depth
            // stays fixed at 1.
            float scaleX   = ValueConverter.GetHorizontalValue(defaultScale.x);
            float scaleY   = ValueConverter.GetVerticalValue(defaultScale.y);
            Vector3 scale  = new Vector3(scaleX,scaleY,1f);

            ParticleSystem.ShapeModule shape = fireFlies.shape;
            shape.scale = scale;
        }

        private Vector2 ConvertSize(Vector2 defaultSize)
        {
            float startXSize = ValueConverter.GetHorizontalValue(defaultSize.x);
            float startYSize = ValueConverter.GetHorizontalValue(defaultSize.y);

            return new Vector2(startXSize, startYSize);
        }
    }
}
