using UnityEngine;

public class GameLoop : MonoBehaviour {

	public static GameLoop Instance;
	public static int _Tutorial;
	public static ProtectedInt Score = new ProtectedInt();

	public GameObject[] ClassBlocks;
	public Num[] ClassNums;

	void Awake()
	{
		Instance = this;
	}
}
