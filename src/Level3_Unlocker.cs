/*
 * Marks level 3 as unlocked in PlayerPrefs when an object tagged "Player1" enters this trigger,
 * then returns to MainMenu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level3_Unlocker
: MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        // Any collider whose tag is not "Player1" is ignored, and no save or scene change happens.
        if (other.gameObject.tag == "Player1")
        {
            PlayerPrefs.SetInt("SavedLevel3", 3);
            Debug.Log("SavedLevel = 3");
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("MainMenu");
        }
    }

    public virtual void Main()
    {
    }
    public Level3_Unlocker() {}
}
