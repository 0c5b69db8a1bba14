/*
 * Base for labels: MyText is found in Start, so ViewText needs Start to have run. Numbers use
 * "#,#0", which shows 1500 as 1,500.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
public class TextView : MonoBehaviour
{
    protected Text MyText;

    protected virtual void Start()
    {
        MyText = GetComponent<Text>();
    }

    protected void ViewText(int value)
    {
        MyText.text = value.ToString("#,#0");
    }

    protected void ViewText(string value)
    {
        MyText.text = value;
    }
}
}
