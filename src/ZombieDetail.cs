/*
 * Serializable data holders: a list of enemy entries, each with an id, a name and notes.
 */
using UnityEngine;

[System.Serializable]
public class ZombieDetail {
	public EnemyDetailModel[] Enemies;
}

[System.Serializable]
public class EnemyDetailModel {
	public int Id;
	public string Name;
	public string[] Notes;
}
