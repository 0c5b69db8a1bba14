/*
 * Serializable shapes for stage names: a root array of stages, each with an Id, its names and its
 * levels.
 */
using System;
namespace Support.Language
{
	#region StageTranslator
	[Serializable]
	public class StageTranslatorModel
	{
		public int Id;
		public string[] StageNames;
		public LevelTranslatorModel[] Levels;
	}
	[Serializable]
	public class LevelTranslatorModel
	{
		public int Id;
		public string[] LevelNames;
	}
	public class StageTranslatorRoot
	{
		public StageTranslatorModel[] Root;
	}

	#endregion
}
