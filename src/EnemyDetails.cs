/*
 * Fills the enemy detail panel when EnemyUI raises ShowItemDetails. A locked enemy gets a
 * placeholder name and a translated hint. An unlocked enemy gets its name from ZombieDetailData
 * and a translated notes string, which is split into toughness, speed and description and laid out
 * with colored values. Arabic switches the text to right alignment and a mirrored label layout.
 */
using UnityEngine;
using UnityEngine.UI;

using Storage;
using Support.Language;

public class EnemyDetails : MonoBehaviour
{
    [SerializeField] Text EnemyName;
    [SerializeField] Text EnemyDetail;
    ZombieDetail Zombies;

    /// <summary>
    /// EnemyUI passes its unlocked flag, so true here means the enemy is unlocked and its details
    /// are shown.
    /// </summary>
    void ShowEnemyDetails(int EnemyId, bool EnemyUnlocked)
    {
        Language current = LanguageManager.Instance.CurrentLanguage;
        SetAligment(current);

        // _________Lock by Detail___________
        if (!EnemyUnlocked)
        {
            EnemyName.text = " ???? ";
            EnemyDetail.text = LanguageManager.Instance.GetTranslatedWord("You must kill it first");
            return;
        }

        EnemyDetailModel Zombie = ZombieDetailData.Instance.GetModel(EnemyId);
        EnemyName.text = Zombie.Name;
        SetEnemyDetailText(LanguageManager.Instance.GetTranslatedWord(Zombie.Notes), current);
    }
    void SetAligment(Language current)
    {
        if (current == Language.Arabic )
        {
            EnemyDetail.alignment = TextAnchor.UpperRight;
        }
        else
        {
            EnemyDetail.alignment = TextAnchor.UpperLeft; 
        }
    }
    void SetEnemyDetailText(string textsDetail, Language language)
    {
        // The translated notes must hold at least three parts separated by '_', or indexing
        // detailValues throws. For example, in the non-Arabic layout "3_Slow_Big and tough"
        // becomes "Toughness : " with a brown 3, "Speed : " with a brown Slow, a blank line, and
        // then "Big and tough".
        string[] detailValues = textsDetail.Split('_');
        string detailText = string.Empty;

        // For Arabic the parts are read in reverse, so that translation must store description,
        // speed and toughness in that order. Each value comes before its label, and the colon
        // comes before the label word.
        if (language == Language.Arabic)
        {
            detailText = "<color=brown>" + detailValues[2] + "</color> "+ GetArabicLabel(ToughnessText) + " \n"
           + "<color=brown>" + detailValues[1] + "</color>" + GetArabicLabel(SpeedText) + "\n\n" + detailValues[0];
        }
        else
        {
            detailText = Getlabel(ToughnessText) + "<color=brown>" + detailValues[0] + "</color> \n"
                +  Getlabel(SpeedText) +"<color=brown>" + detailValues[1] + "</color>" + "\n\n" + detailValues[2];
        }
        EnemyDetail.text = detailText;
    }
    string Getlabel(string text) {    return text + " : "; }
    string GetArabicLabel(string text) {    return " : " + text; }


    string SpeedText{ get { return LanguageManager.Instance.GetTranslatedWord("Speed"); } }
    string ToughnessText { get { return LanguageManager.Instance.GetTranslatedWord("Toughness"); } }

    // __________________Events____________________
    private void OnEnable()
    {
        EnemyUI.ShowItemDetails += ShowEnemyDetails;
    }
    private void OnDisable()
    {
        EnemyUI.ShowItemDetails -= ShowEnemyDetails;
    }
}
