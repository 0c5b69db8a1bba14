/*
 * Every frame, in edit mode as well as play mode, copies the inspector's sorting layer name and
 * order onto a renderer, falling back to the Renderer on the same GameObject when none is
 * assigned.
 */
using UnityEngine;

namespace Support
{
    [ExecuteInEditMode]
    public class SetSortingLayer : MonoBehaviour
    {
        public Renderer MyRenderer;
        public string MySortingLayer;
        public int MySortingOrderInLayer;
        void Start()
        {
            if (MyRenderer == null)
            {
                MyRenderer = GetComponent<Renderer>();
            }
        }
        void Update()
        {
            if (MyRenderer == null)
            {
                MyRenderer = GetComponent<Renderer>();
            }
            MyRenderer.sortingLayerName = MySortingLayer;
            MyRenderer.sortingOrder = MySortingOrderInLayer;
        }
    }
}
