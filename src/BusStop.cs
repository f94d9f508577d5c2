using UnityEngine;


[System.Serializable]
public class BusStop : MonoBehaviour {

	// Stage number, 1 to 16: set by the level select and advanced by Next mission.
	public static int num;
	// Set once the bus reaches the stop; the countdown of stages 1 to 8 stops while it is true.
	public static bool BusHitted;
}
