using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Support.Language

{
	[RequireComponent (typeof(Text))]
	public class WordTranstalor : MonoBehaviour, Interface.ITranslator
	{
		#region Properties
		private Text word;
		#endregion

		#region Logic

		public void Translate()
		{
			// Translates the label's current text, which works because lookup matches a word from
			// any language column.
			word.text = LanguageManager.Instance.GetTranslatedWord (word.text);
		}
		#endregion

		#region Initialize
		/// <summary>
		/// Waits frame by frame, since the manager's Awake may run after this component is enabled.
		/// </summary>
		IEnumerator CheckBeforeInit()
		{
			while (LanguageManager.Instance == null)
			{
				yield return null;
			}
			Init();
		}
		void Init()
		{
			LanguageManager.Instance.Register (this);
			Translate ();
		}
		#endregion

		#region Register
		void OnEnable ()
		{
			word = GetComponent<Text> ();
			StartCoroutine (CheckBeforeInit ());
		}
		void OnDisable()
		{
			// Pairs with the registration made on every enable, so re-enabling does not register
			// twice; without a manager there is nothing to remove.
			if (LanguageManager.Instance != null)
				LanguageManager.Instance.Remove (this);
		}
		#endregion
	}
}
