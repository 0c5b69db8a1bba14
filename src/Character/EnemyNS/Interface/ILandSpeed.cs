/*
 * Marked Obsolete, so uses are flagged at build time; takes an extra speed value.
 */
using System;

namespace Character.EnemyNS.Interface 
{
    [Obsolete]
    public interface ILandSpeed 
    {
        void ReceiveSpeed(float extraSpeed);
    }
}
