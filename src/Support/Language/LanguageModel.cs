/*
 * JSON shape for the language table: rows of words, one per language.
 */
using System;
namespace Support.Language 
{
	#region Languages
	[Serializable]
	public class LanguageModel
	{
		public string[] words;
	}
	public class Root
	{
		public LanguageModel[] languages;
	}
	#endregion
}
