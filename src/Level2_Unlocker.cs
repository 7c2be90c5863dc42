/*
 * Marks level 2 as unlocked in PlayerPrefs when an object tagged "Player1" enters this trigger,
 * then returns to MainMenu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level2_Unlocker
: MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player1")
        {
            // The stored value matches the level number, so this key holds 2 once the level is
            // cleared.
            PlayerPrefs.SetInt("SavedLevel2", 2);
            Debug.Log("SavedLevel = 2");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("MainMenu");
        }
    }

    public virtual void Main()
    {
    }
    public Level2_Unlocker() {}
}
