/*
 * Shows the potion total from PotionManager. The current value is shown once in Start, after
 * base.Start has found the Text, and then each value that OnPotionChage reports.
 */
using Support.PotionNS;

namespace UI.ShopNS
{
public class PotionTextView : TextView
{
    protected override void Start()
    {
        base.Start();
        ViewText(PotionManager.Instance.TotalPotion);
    }

    private void OnEnable()
    {
        PotionManager.OnPotionChage += ViewText;
    }

    private void OnDisable()
    {
        PotionManager.OnPotionChage -= ViewText;
    }
}
}
