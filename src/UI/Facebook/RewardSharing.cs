/*
 * Base for labels that, in Start, fill the Text on the same GameObject with the string a subclass
 * builds.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI.Facebook
{

    public abstract class RewardSharing : MonoBehaviour
    {

        Text text;

        abstract protected string GetStringFormat();

        void Start()
        {
            text = GetComponent<Text>();
            text.text = GetStringFormat();
        }
    }
}
