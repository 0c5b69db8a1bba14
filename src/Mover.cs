/*
 * Orbits the object on a circle of radius 2 centred 2 units above its start position. Angle 0
 * gives an offset of (0, 2), so on the first frame the object jumps to start y + 4 with z set to
 * 0.
 */
using UnityEngine;

public class Mover : MonoBehaviour
{
    Vector2 _centre;
    float _angle;
    float RotateSpeed = 5f;
    float Radius = 2f;
    Vector3 _firstPosition;


    void Start()
    {
        _firstPosition = this.transform.localPosition;
        _centre = transform.position;
        Debug.Log(_centre.y);
    }
    void Update()
    {
        _angle += RotateSpeed * Time.deltaTime;

        var offset = new Vector2(Mathf.Sin(_angle), Mathf.Cos(_angle)) * Radius;
        transform.position = new Vector2(_centre.x, _centre.y+2) + offset;
    }

}
