/*
 * A button that, when clicked, sends its inspector-set language through a static event; with no
 * subscribers the click does nothing.
 */
using UnityEngine;
using UI.ButtonNS;

namespace Support.Language 
{
	public class LanguageButtonSelect : MyEventTrigger
	{
		[SerializeField] private Language language;
		public delegate void ChangeLanguage(Language language);
		public static event ChangeLanguage OnChangeLanguage;
		#region implemented abstract members of MyEventTrigger
		public override void OnClikButton ()
		{
			if(!ReferenceEquals(OnChangeLanguage, null))
			{
				OnChangeLanguage(language);
			}
		}
		#endregion
	}
}
