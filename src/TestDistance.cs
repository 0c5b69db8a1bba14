using UnityEngine;

public class TestDistance : MonoBehaviour
{
    [SerializeField]
    private Transform mTransform;

    // Update is called once per frame
    void Update()
    {
        // Compares local positions, so the result is only meaningful when both transforms share a
        // parent.
        var distance = Vector3.Distance(transform.localPosition, mTransform.localPosition);
        Debug.Log(distance);
    }
}
