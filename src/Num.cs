/*
 * Copies the object's position at Awake time into a public field.
 */
using UnityEngine;

public class Num : MonoBehaviour {

	public Vector3 _Position;

	void Awake()
	{
		_Position = transform.position;
	}
}
