/*
 * Marks level 5 as unlocked in PlayerPrefs when an object tagged "Player1" enters this trigger,
 * then returns to MainMenu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level5_Unlocker
: MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player1")
        {
            // Each level writes its own key, so this sets only "SavedLevel5" to 5.
            PlayerPrefs.SetInt("SavedLevel5", 5);
            Debug.Log("SavedLevel = 5");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("MainMenu");
        }
    }

    public virtual void Main()
    {
    }
    public Level5_Unlocker() {}
}
