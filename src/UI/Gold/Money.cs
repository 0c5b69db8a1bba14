/*
 * Shows the profile's gold with grouped thousands. It is set in Start and again on each
 * ProfileManager.OnMoneyChanges while enabled. The "#,#0" format prints 0 as "0" and 12345 as
 * "12,345" in a culture that uses commas.
 */
using Profile;
using UnityEngine;
using UnityEngine.UI;

namespace UI.Gold
{
    public class Money : MonoBehaviour
    {

        Text money;

        void Start()
        {
            money = GetComponent<Text>();
            SetMoney();
        }

        void SetMoney()
        {
            money.text = Manager.GameManager.Instance.Profile.Model.Gold.ToString("#,#0");
        }

        void OnEnable()
        {
            ProfileManager.OnMoneyChanges += SetMoney;
        }

        void OnDisable()
        {
            ProfileManager.OnMoneyChanges -= SetMoney;
        }

    }
}
