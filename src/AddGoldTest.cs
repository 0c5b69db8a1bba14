/*
 * Reads the text field as a gold amount and raises the static OnAddGold event with it when the
 * button handler runs, then clears the field.
 */
using Manager;
using UnityEngine;
using UnityEngine.UI;

public class AddGoldTest: MonoBehaviour {
	public delegate void AddGoldDelegate(int totalGold);
        
    public static event AddGoldDelegate OnAddGold;
	[SerializeField]
	private InputField inputField;

	public void OnClikcButton()
	{
		// With no subscriber, nothing is parsed and the field keeps its text.
		if (!ReferenceEquals(OnAddGold, null))
		{
			OnAddGold(GetTotalGOld());
			inputField.text = string.Empty;
		}
	}

	private int GetTotalGOld()
	{
		try
		{
			// Empty or non-numeric text, or a value outside the int range, makes Parse throw, so
			// the amount falls back to 0.
			return int.Parse(inputField.text);
		}
		catch (System.Exception ex)
		{
			return 0;
		}

	}
}
