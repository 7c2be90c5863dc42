/*
 * Counts frame time in each Update and destroys its GameObject once the count reaches a lifetime
 * that defaults to 30 seconds.
 */
using UnityEngine;

[System.Serializable]
public class DestroyAfterTimeScript : MonoBehaviour
{
    public float destroyAfterTime;
    public float destroyAfterTimeRandomization;
    [HideInInspector]
    public float countToTime;

    public DestroyAfterTimeScript()
    {
        destroyAfterTime = 30;
    }

    public virtual void Awake()
    {
        // Random.value lies in [0,1], so a randomization of 10 gives a lifetime from 30 to 40
        // seconds.
        destroyAfterTime += Random.value * destroyAfterTimeRandomization;
    }

    public virtual void Update()
    {
        countToTime += Time.deltaTime;
        if (countToTime >= destroyAfterTime) Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
