/*
 * Toggles a door's open and close animations, with optional sounds, when the player stands within
 * distToOpen of a button, looks at it and presses "Use Key"; presses while an animation is still
 * playing are ignored.
 */
using UnityEngine;

[System.Serializable]
public class DoorScript : MonoBehaviour
{
    public bool open;
    public string openAnimationString;
    public string closeAnimationString;
    public Transform buttonTransform;
    public float distToOpen;
    [HideInInspector]
    public Transform playerTransform;
    [HideInInspector]
    public Transform cameraTransform;
    public AudioClip openSound;
    public AudioClip closeSound;

    public DoorScript()
    {
        distToOpen = 4;
    }

    public virtual void Awake()
    {
        playerTransform = GameObject.FindWithTag("Player").transform;
        cameraTransform = GameObject.FindWithTag("MainCamera").transform;
        if (open) GetComponent<Animation>().Play(openAnimationString);
    }

    public virtual void Update()
    {
        bool doorClosing = false;
        // Angular radius of the button seen from the camera: the angle between the ray to its
        // centre and the ray to a point offset along camera-right by its scale's magnitude.
        float buttonSize = Vector3.Angle(buttonTransform.position - cameraTransform.position, buttonTransform.position + cameraTransform.right * buttonTransform.localScale.magnitude - cameraTransform.position);
        // Aim counts as on the button when the camera's forward lies within that angle of the
        // direction to the button.
        if ((Vector3.Distance(playerTransform.position, buttonTransform.position) <= distToOpen) && Vector3.Angle(buttonTransform.position - cameraTransform.position, cameraTransform.forward) <= buttonSize && Input.GetButtonDown("Use Key") && GetComponent<Animation>().isPlaying != true)
        {
            if (open)
            {
                GetComponent<Animation>().Play(closeAnimationString);
                open = false;
                // Records that this press closed the door, so the following block does not reopen
                // it in the same frame.
                doorClosing = true;
                if (closeSound)
                {
                    GetComponent<AudioSource>().PlayOneShot(closeSound);
                }
            }
            if (open == false && doorClosing == false)
            {
                GetComponent<Animation>().Play(openAnimationString);
                open = true;
                if (openSound)
                {
                    GetComponent<AudioSource>().PlayOneShot(openSound);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
