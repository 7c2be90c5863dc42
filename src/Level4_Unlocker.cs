/*
 * Marks level 4 as unlocked in PlayerPrefs when an object tagged "Player1" enters this trigger,
 * then returns to MainMenu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level4_Unlocker
: MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player1")
        {
            PlayerPrefs.SetInt("SavedLevel4", 4);
            Debug.Log("SavedLevel = 4");
            // The save is written before this pause, so leaving during the wait still keeps the
            // unlock.
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("MainMenu");
        }
    }

    public virtual void Main()
    {
    }
    public Level4_Unlocker() {}
}
