/*
 * Marks level 1 as unlocked in PlayerPrefs when an object tagged "Player1" enters this trigger,
 * then returns to MainMenu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level1_Unlocker
: MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player1")
        {
            PlayerPrefs.SetInt("SavedLevel1", 1);
            Debug.Log("SavedLevel = 1");
            // Unity runs this handler as a coroutine, so this waits two seconds before the scene
            // changes.
            yield return new WaitForSeconds(2f);
            Application.LoadLevel("MainMenu");
        }
    }

    public virtual void Main()
    {
    }
    public Level1_Unlocker() {}
}
