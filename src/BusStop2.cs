using UnityEngine;


[System.Serializable]
public class BusStop2 : MonoBehaviour {

	// Set once the bus reaches the stop; the countdown of stages 9 to 16 stops while it is true.
	public static bool BusHitted;
}
