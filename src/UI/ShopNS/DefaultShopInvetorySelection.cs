/*
 * Empty MonoBehaviour with no fields or methods.
 */
#region

using General.Data;
using Support.ItemNS.Enum;
using Support.ItemNS.Manager;
using Support.ItemNS.Model;
using UnityEngine;

#endregion

namespace UI.ShopNS
{
    public class DefaultShopInvetorySelection : MonoBehaviour
    {
    }
}
