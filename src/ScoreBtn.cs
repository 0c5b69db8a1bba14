/*
 * A tab button on the score screen. A press raises OnClicked, which selects a panel, and then
 * OnChangeImage, which every enabled ScoreBtn handles by lighting its own selected image only when
 * its enum matches. At Start only the BestScore button raises these events, so that tab is the
 * default.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScoreBtn : MonoBehaviour, IPointerDownHandler, IEventSystemHandler
{
	public delegate void PressedBtn(KindsBtnEnum Chapter);

	[SerializeField]
	private KindsBtnEnum SelectEnum;

	[SerializeField]
	private Image SelectedImage;

	public static event PressedBtn OnChangeImage;

	public static event PressedBtn OnClicked;

	private void Start()
	{
		SelectDefault();
	}

	private void SetImageButton(KindsBtnEnum id)
	{
		SelectedImage.enabled = SelectEnum == id;
	}

	private void SelectDefault()
	{
		if (SelectEnum == KindsBtnEnum.BestScore)
		{
			OnGetModel();
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		OnGetModel();
	}

	private void OnGetModel()
	{
		if (OnClicked != null)
		{
			OnClicked(SelectEnum);
		}
		if (OnChangeImage != null)
		{
			OnChangeImage(SelectEnum);
		}
	}

	private void OnEnable()
	{
		OnChangeImage += SetImageButton;
	}

	private void OnDisable()
	{
		OnChangeImage -= SetImageButton;
	}
}
