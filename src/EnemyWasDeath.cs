/*
 * Records the ids of enemies killed during play. When the game is won, it passes each recorded id
 * that has no PlayerPrefs key yet to PlayerPrefsCenter.SaveString, using the id string as both key
 * and value.
 */
using UnityEngine;
using InPlay.Manager;

public class EnemyWasDeath : MonoBehaviour
{
    FuList<string> Enemies = new FuList<string>(5);
    void EnemyDeath(int Id)
    {
        // Killing the same enemy again adds its id again; on a win, ids already stored in
        // PlayerPrefs are skipped.
        string temp = Id.ToString() ;
        Enemies.Add(temp);
    }
    void OnCheckEnemy()
    {
        for (int i = 0; i < Enemies.Lenght; i++)
        {
            if (!PlayerPrefs.HasKey(Enemies.GetElement(i)))
            {
                SaveZombie(Enemies.GetElement(i));
            }
        }
    }
    void SaveZombie(string zombie) { Utility.PlayerPrefsCenter.Instance.SaveString(zombie, zombie); }



    private void OnEnable()
    {
        InPlayRelay.OnEnemyDeath += EnemyDeath;
        Referee.GameWinReport += OnCheckEnemy;
    }
    private void OnDisable()
    {
        InPlayRelay.OnEnemyDeath -= EnemyDeath;
        Referee.GameWinReport -= OnCheckEnemy;
    }
}
