/*
 * One card in an enemy gallery. Each card treats its enemy as unlocked when a PlayerPrefs key
 * equal to the enemy id exists, and tints its image and board to match. Clicking a card raises the
 * static OnItemSelected, which every enabled card handles so the highlight shows only on the card
 * whose id matches. It then raises ShowItemDetails for the detail panel and copies this card's
 * detail sprite and lock tint into ZombieDetail. On Start only the card for EnemyEnum.Twelve runs
 * this selection, which makes it the default.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class EnemyUI : MonoBehaviour, IPointerDownHandler
{
    public delegate void SelectItem(int ZombieId, bool Unlocked);
    public static event SelectItem OnItemSelected;
    public static event SelectItem ShowItemDetails;

    //_______Color_____________
    [Header("Color")]
    [SerializeField] Color UnLockColor;
    [SerializeField] Color LockColor;

    //_______Select_____________
    [Header("Select Item")]
    [SerializeField] Image selectObject;

    //_______Sprite_____________
    [Header("Board")]
    [SerializeField] Image Board;
    [SerializeField] Sprite LockBoard;
    [SerializeField] Sprite UnlockBoard;

    //_______Zombie_____________
    [Header("Header")]
    [SerializeField] EnemyEnum enemyEnum;
    [SerializeField] Sprite ImageForDetail;
    [SerializeField] Image ZombieImage;
    [SerializeField] Image ZombieDetail;



    int EnemyId;
    Image itemSprite;

    EnemyEnum currentSelectZombie;



    void Start()
    {
        EnemyId = (int)enemyEnum;
        SetImageZombie(ZombieImage);
        InventotorySelection();
    }


    void SetImageZombie(Image zombieImage)
    {
        zombieImage.color =EnemyOpen ? UnLockColor : LockColor;
        Board.sprite = EnemyOpen ? UnlockBoard : LockBoard;
    }
    /// <summary>
    /// The key is the enemy id as a decimal string, the same form EnemyWasDeath checks before it
    /// saves.
    /// </summary>
    bool EnemyOpen { get { return PlayerPrefs.HasKey(EnemyId.ToString()); } }

    public void OnPointerDown(PointerEventData eventData)
    {
        // When no detail listener is subscribed, clicks are ignored entirely, including the
        // highlight update.
        if (ShowItemDetails != null)
        {
            ShowItemView(EnemyId, EnemyOpen);
        }
    }

    void SetZombieDetail()
    {
        ZombieDetail.sprite = ImageForDetail;
        SetImageZombie(ZombieDetail);
    }
    void SetSelectSprite(int id, bool Open)
    {
        selectObject.enabled = (int)enemyEnum == id;
    }
    void ShowItemView(int IdEnemy, bool OpenEnemy)
    {
        OnItemSelected(IdEnemy, OpenEnemy);
        if (ShowItemDetails != null)
            ShowItemDetails(IdEnemy, OpenEnemy);
        SetZombieDetail();
    }


    void DefaultSelectedItem()
    {
        currentSelectZombie = EnemyEnum.Twelve;
    }
    void InventotorySelection()
    {
        SetSelectSprite((int)currentSelectZombie, EnemyOpen);
        DefaultSelectedItem();

        if (currentSelectZombie != enemyEnum)
            return;

        ShowItemView((int)currentSelectZombie, EnemyOpen);
    }
    private void OnEnable()
    {
        OnItemSelected += SetSelectSprite;
    }
    private void OnDisable()
    {
        OnItemSelected -= SetSelectSprite;
    }
}
