/*
 * Marks level 6 as cleared in PlayerPrefs when an object tagged "Player1" enters this trigger,
 * then loads the "win" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level6_Unlocker
: MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player1")
        {
            PlayerPrefs.SetInt("SavedLevel6", 6);
            Debug.Log("SavedLevel = 6");
            yield return new WaitForSeconds(2f);
            // Unlike the other level unlockers, this one loads "win" instead of MainMenu after the
            // two-second wait.
            Application.LoadLevel("win");
        }
    }

    public virtual void Main()
    {
    }
    public Level6_Unlocker() {}
}
