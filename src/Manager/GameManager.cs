/*
 * Keeps one instance across scene loads and exposes the stage data TextAsset and the profile
 * manager. It raises SaveProfileRequest when the app quits or goes into the background.
 */
using UnityEngine;
using UI;
using Sound;
using Profile;

namespace Manager
{
/// <summary>
/// Centralize Data
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager Instance;
	public delegate void GameQuit();
	public static event GameQuit SaveProfileRequest;

	[SerializeField]
	TextAsset DataStageJson;
	public TextAsset GetDataStageJson{ get { return DataStageJson; } }

	void Awake()
	{
		if (Instance == null)
		{
			Instance = this;
		}
		else if (Instance != this)
		{
			Destroy(gameObject);
		}

		DontDestroyOnLoad(gameObject);
	}
	void OnApplicationQuit()
	{
		if (SaveProfileRequest != null)
			SaveProfileRequest ();
	}
	void OnApplicationPause(bool pause)
	{
		// Only going into the background triggers a save; resuming does nothing.
		if (pause) {
			if (SaveProfileRequest != null)
				SaveProfileRequest ();
		}
	}

	#region Profile

	public ProfileManager Profile{get{ return ProfileManager.Instance; }}

	#endregion Profile
}
}
