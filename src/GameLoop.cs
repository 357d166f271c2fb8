/*
 * Tracks the tutorial step in a static field: Awake starts it at -1 when the saved flag is 1,
 * otherwise 0, and Update never advances -1.
 */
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
		_Tutorial = PlayerPrefs.GetInt("_FirstRun4") == 1 ? -1 : 0;
	}

	void Update()
	{
		if(_Tutorial >= 0 && Input.GetMouseButtonDown(0))
		{
			// Clicks move steps 0 through 4, and the fifth click jumps to 9.
			_Tutorial = _Tutorial < 4 ? _Tutorial + 1 : 9;
		}
	}
}
