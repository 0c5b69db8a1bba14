/*
 * Extension methods that forward to Utility helpers: RotateFu sets a Transform's rotation toward a
 * point and returns the Transform for chaining, ToAllRes and ScaleToAllRes read
 * Utility.ValueConverter, and ScreenToWorldPoint converts through Camera.main.
 */
using UnityEngine;

public static class Extension
{
    public static Transform RotateFu(this Transform _Transform, Vector3 TargetPos, float RotationSpeed = 10000f)
    {
        _Transform.rotation = Utility.Helper.GetRotationToTarget(_Transform, _Transform.position, TargetPos, RotationSpeed);
        return _Transform;
    }

    public static Vector3 ToAllRes(this Vector3 _vector)
    {
        return Utility.ValueConverter.GetVector3Value(_vector);
    }

    public static Vector2 ScreenToWorldPoint(this Vector2 vector)
    {
        return Camera.main.ScreenToWorldPoint(vector);
    }

    public static Vector3 ScreenToWorldPoint(this Vector3 vector)
    {
        return Camera.main.ScreenToWorldPoint(vector);
    }

    public static Vector2 ToAllRes(this Vector2 _vector)
    {
        return Utility.ValueConverter.GetVector2Value(_vector);
    }

    public static Vector3 ScaleToAllRes(this Vector3 _vector)
    {
        // Built from the converter's X and Y ratios with Z fixed at 1; the receiver's own
        // components are not read.
        return new Vector3(Utility.ValueConverter.XRatio, Utility.ValueConverter.YRatio, 1);
    }
}
