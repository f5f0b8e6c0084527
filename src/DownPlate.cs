/*
 * Marks the level failed when the player enters this trigger.
 */
using UnityEngine;

public class DownPlate : MonoBehaviour
{

	void OnTriggerEnter(Collider PlayerInter)
	{
		if (PlayerInter.gameObject.tag == "Player") {
			Controller.IsLevelFail = true;
		}
	}
}
