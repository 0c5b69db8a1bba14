/*
 * Keeps a single instance across scene loads, destroying later duplicates, and passes Profile
 * through to ProfileManager.Instance.
 */
using UnityEngine;
using Profile;

namespace Manager
{
public class FlyWeight : MonoBehaviour {


	public static FlyWeight Instance{ get { return mFlyWeight; } }
	public ProfileManager Profile{ get{ return ProfileManager.Instance; } }
	static FlyWeight mFlyWeight;



	void Awake()
	{
		if(mFlyWeight == null)
		{
			mFlyWeight = this;
		}
		else if (mFlyWeight != this) 
		{
			Destroy(gameObject);
		}

		DontDestroyOnLoad(gameObject);
	}
}
}
