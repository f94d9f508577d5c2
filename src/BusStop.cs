using UnityEngine;


[System.Serializable]
public class BusStop : MonoBehaviour {

	// Stage number, 1 to 16: set by the level select and advanced by Next mission.
	public static int num;
	// Set once the bus reaches the stop; the countdown of stages 1 to 8 stops while it is true.
	public static bool BusHitted;
	public GameObject GamePanal;
	public GameObject LevelPanal;
	
	// The bus entering the stop's trigger ends the stage: the HUD gives way to the level-complete panel.
	public  void OnTriggerEnter(Collider other)
	{
		BusHitted=true;
		GamePanal.SetActive(false);
		LevelPanal.SetActive(true);
	}
}
