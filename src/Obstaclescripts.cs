/*
 * Component whose Start and Update hooks both do nothing.
 */
using UnityEngine;

public class Obstaclescripts : MonoBehaviour
{

	void Start ()
	{

	}

	void Update ()
	{

	}
}
