using UnityEngine;


[System.Serializable]
public class CarControl : MonoBehaviour {

	// Speed gained per second while the racing pad is held, in m/s.
	public float force=5f;
	// Share of the speed lost per second while the brake pad is held.
	public float brake=2f;
	bool race;
	bool notRace;
	bool brakes;
	
	// Sent by the HUD with true on press and false on release. The racing pad sends Race in Drive
	// and NotRace in Reverse, so its release, sent for the gear in force then, stops both.
	public  void Race(bool pressed)
	{
		race=pressed;
		if(!pressed)
			notRace=false;
	}
	
	public  void NotRace(bool pressed)
	{
		notRace=pressed;
		if(!pressed)
			race=false;
	}
	
	public  void Brake(bool pressed)
	{
		brakes=pressed;
	}
	
	// Update is called once per frame; a frozen game (timeScale 0) moves nothing.
	public  void Update ()
	{
		if(race)
			rigidbody.velocity+=transform.forward*force*Time.deltaTime;
		if(notRace)
			rigidbody.velocity-=transform.forward*force*Time.deltaTime;
		if(brakes)
			rigidbody.velocity*=1-brake*Time.deltaTime;
	}
}
