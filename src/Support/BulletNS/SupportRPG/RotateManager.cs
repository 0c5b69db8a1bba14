/*
 * Produces successive points on a looping curve for the RPG rocket. Each GetRotate call advances
 * an internal time by the frame time and returns a point on a circle of Radius whose center drifts
 * sideways as time grows. OnFullCircle fires whenever the angle passes the next threshold, and the
 * thresholds grow by 6.2 radians.
 */
using System;
using UnityEngine;
using Utility;
namespace Support.BulletNS.SupportRPG{
public class RotateManager
{
    private float PeriodRad;
    private int CounterPeriod;

    private float Radius;

    private float Speed;

    private float Width;

    private float TimeCounter;

    private Action OnFullCircle;

    private bool rotateToLeft;
    public RotateManager(Vector3 mOrigin, float mSpeed, float mRadius, Action OnFullCircle, bool rotateToLeft){
        
            // Runs before the other fields are set and makes the first threshold 2 * 3.1 * 1 = 6.2
            // radians.
            UpdatePeriode();

            this.OnFullCircle = OnFullCircle;

            Width = 8f;

            // Example: mSpeed 16 gives 16/2/8 = 1. Since angle is Width times TimeCounter, it then
            // grows 8 radians per second, so the first threshold is passed after about 0.78 s.
            Speed = mSpeed / 2 / Width;

            Radius = mRadius;

            SetOrigin(mOrigin);

            this.rotateToLeft = rotateToLeft;
    }

    public Vector3 Origin{private set; get;}

    void SetOrigin(Vector3 Origin)
    {
            // The loop starts at the input point. With input (0.5,0) and Radius 1, Origin is
            // (0,2), and at an angle near 0 GetRotate gives X ≈ 0 and Y = 2 - (1+1)*1 = 0.
            this.Origin = new Vector3(Origin.x - (Radius/2), Origin.y + (Radius * 2));
    }

    private void UpdatePeriode()
    {
            CounterPeriod++;
            PeriodRad = 2 * 3.1f * CounterPeriod;
    }


    public Vector3 GetRotate(){
        TimeCounter += Time.deltaTime * Speed;
        var angle = Width * TimeCounter;

        // The sign mirrors the curve in x, so the loop and its drift run toward the target's side.
        int sign = rotateToLeft? 1: -1;

        float dSin = sign*(Mathf.Sin(angle) + TimeCounter) * Radius;
        float X = Origin.x + dSin;
        float dCos = -(Mathf.Cos(angle) + 1) * Radius;
        float Y = Origin.y + dCos;

        Vector3 output = new Vector3(X, Y, 0);

        CheckPeriod(angle);

        return output;
    }

    void CheckPeriod(float radAngle){

            // At most one threshold is passed per call, so a large jump in angle still fires the
            // callback only once.
            if(radAngle > (this.PeriodRad)){
                    OnFullCircle();
                    UpdatePeriode();
            }
    }
}
}
