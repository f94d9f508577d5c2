using UnityEngine;


[System.Serializable]
public class BusStop2 : MonoBehaviour {

	// Set once the bus reaches the stop; the countdown of stages 9 to 16 stops while it is true.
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
