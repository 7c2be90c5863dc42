/*
 * Lists this cell's doorways: each object tagged "AIpathDoor" that enters its trigger collider is
 * appended to doors.
 */
using System;
using UnityEngine;
using Array = UnityScript.Lang.Array;

[Serializable]
public class AIpathCellScript : MonoBehaviour
{
	public Array doors;

	public AIpathCellScript()
	{
		doors = new Array();
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "AIpathDoor")
		{
			// Nothing removes entries, so a door that enters again is added twice.
			doors.Add(other.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
