/*
 * Clears the tag on Death, so checks for the "NPC" tag no longer match this object.
 */
using UnityEngine;

public class NPCController : MonoBehaviour 
{
	public void Death ()
	{
		transform.tag = "Untagged";
	}
}
