/*
 * Runs the in-race HUD for one scene. Start applies the stored sound setting, clears
 * BusStop.BusHitted and hooks the touch pads and pause button to the two handlers. Each frame,
 * Update maps the gear slider to the Drive and Reverse flags in PlayerPrefs and shows the bus
 * speed. Until BusStop.BusHitted turns true, it also advances the static countdown, which ends on
 * the lose panel. MyPressEvent reads the same flags to choose which message goes to the bus's
 * CarControl component.
 */
using UnityEngine;


[System.Serializable]
public class GamePlayPanal : MonoBehaviour {

	public GameObject RacingPad;
	public GameObject ReversePad;
	public GameObject BrakePad;
	public GameObject PauseBtn;
	public GameObject PausePanal;
	public UILabel TimeLable;         
	public UILabel SpeedLable;
	public GameObject LosePanal;
	public GameObject TimeBar;
	public GameObject GamePanal;
	/// <summary>
	/// These are static, so they outlive a scene load. LevelSelectPanal and LevelPanalClass reset
	/// Ttime and barTime before loading the race scene. Static initializers run in text order, so
	/// Ttime starts at 60.
	/// </summary>
	static public float Mtime=60f;
	static public float Ttime=Mtime;
	/// <summary>
	/// Counts up from 0. It decides when time is up; Ttime is only displayed.
	/// </summary>
	static public float barTime;
	public static float speed;
	public UISlider GearSlider;
	public UISlider TimeSlider;
	
	public GameObject bus;
	public float temp;
	    
	
	public  void Start ()
	{ 
		// SoundOff takes priority over SoundOn. If neither flag is 1, the stored vol is reused.
		// Example: music 5 gives vol 0.5.
		if(PlayerPrefs.GetInt("SoundOff")==1)
		{
		
			PlayerPrefs.SetFloat("vol",0);
			
			
		}else
		if(PlayerPrefs.GetInt("SoundOn")==1)
		{
			PlayerPrefs.SetFloat("vol",((PlayerPrefs.GetFloat("music"))/10));
			
		}	
		AudioListener.volume=PlayerPrefs.GetFloat("vol");
		
		BusStop.BusHitted=false;
		PlayerPrefs.SetInt("AdsGamePlayIn",0);
		PauseBtn.SetActive(true);
		UIEventListener.Get(RacingPad).onPress = MyPressEvent;
		UIEventListener.Get(ReversePad).onPress = MyPressEvent;
		UIEventListener.Get(BrakePad).onPress = MyPressEvent;
		UIEventListener.Get(PauseBtn).onClick = MyClickEvent;
		
	}
	
	
	
	
	// Update is called once per frame
	public  void Update ()
	{
		// Between 0.2 and 0.8 neither branch runs, so the last gear flags stay in force.
		if((GearSlider.sliderValue<=0.2f) && (GearSlider.sliderValue>=0))
		{
			PlayerPrefs.SetInt("Reverse",1);
			PlayerPrefs.SetInt("Drive",0);	
		}
		else if((GearSlider.sliderValue<=1f) && (GearSlider.sliderValue>=0.8f))
		{
			PlayerPrefs.SetInt("Drive",1);	
			PlayerPrefs.SetInt("Reverse",0);	
			
		}
		// Example: 7.3 m/s times 2 is 14.6, shown as 15.
		speed= Mathf.Round(bus.rigidbody.velocity.magnitude*2);
		SpeedLable.text=" "+speed;
		if(BusStop.BusHitted==false)
		{
			Ttime-=Time.deltaTime;
			barTime+=Time.deltaTime;
			TimeLable.text=""+Mathf.Round(Ttime);
			
			if(barTime>=Mtime)
			{
				GamePanal.SetActive(false);
				// With timeScale 0, Time.deltaTime is 0, so the countdown stops while Update keeps
				// running.
				Time.timeScale=0;
				LosePanal.SetActive(true);
				PlayerPrefs.SetInt("LosePanalOccur",1);
				PauseBtn.SetActive(false);
			}   
			else 
				TimerMethod();			 
			
			
		}
	}
	
	public  void TimerMethod()
	{
		// Fraction of time left. Example: barTime 15 of 60 gives 0.75.
		TimeSlider.sliderValue=(Mtime-barTime)/Mtime;
		
	}
	
	public  void MyPressEvent(GameObject obj, bool pressed)
	{
		 	// ReversePad matches no branch below, so its presses send nothing. In reverse gear,
		 	// RacingPad sends NotRace instead of Race.
		 	if(PlayerPrefs.GetInt("Drive")==1)
		 	{
				 if(obj.name == RacingPad.name){  
					 // Press and release send the same message with the pressed flag, so the
					 // receiver can both start and stop on it.
					 if(pressed){bus.GetComponent("CarControl").SendMessage("Race",pressed);}//Apply Force
		        	 else {bus.GetComponent("CarControl").SendMessage("Race",pressed);}//No Force
		 		} else
		  	 	if(obj.name == BrakePad.name){ 
			  	 	if(pressed){bus.GetComponent("CarControl").SendMessage("Brake",pressed);} //Apply Brakes
		        	else{bus.GetComponent("CarControl").SendMessage("Brake",pressed);}	//No Brakes
		   		 }
			} 
			else
			if(PlayerPrefs.GetInt("Reverse")==1)
			{
		  		if(obj.name == RacingPad.name){  
			   		if(pressed){bus.GetComponent("CarControl").SendMessage("NotRace",pressed);}//Apply Force
		       		else {bus.GetComponent("CarControl").SendMessage("NotRace",pressed);}//No Force
		  		} else
		   	 	if(obj.name == BrakePad.name){ 
			   	 	if(pressed){bus.GetComponent("CarControl").SendMessage("Brake",pressed);} //Apply Brakes
		       		else{bus.GetComponent("CarControl").SendMessage("Brake",pressed);}	//No Brakes
		    	}
		}//End Reverse
	}
	
	public  void MyClickEvent(GameObject btn)
	{			
		// Buttons are matched by name, so another object with this name would also pause.
		if(btn.name == PauseBtn.name)
		{
			GamePanal.SetActive(false);
			GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
			Time.timeScale=0;
			PausePanal.SetActive(true);
		}
	}  
}
