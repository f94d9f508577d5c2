/*
 * Runs the race HUD like GamePlayPanal, with these differences: an 80-second limit, the shown
 * speed is not doubled, the volume is halved rather than divided by ten, and the stop flag comes
 * from BusStop2. Start resets BusStop2.BusHitted and hooks the pads and pause button. Each frame,
 * Update writes the gear flags to PlayerPrefs and advances its own static timers until the bus is
 * stopped or time runs out. MyPressEvent turns pad presses into messages for the bus's CarControl
 * component, choosing them by those gear flags.
 */
using UnityEngine;


[System.Serializable]
public class GamePlayPanal2 : MonoBehaviour {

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
	/// Static, separate from GamePlayPanal's timers. LevelSelectPanal resets these for levels 9 to
	/// 16, and LevelPanalClass resets both sets.
	/// </summary>
	static public float Mtime=80f;
	static public float Ttime=Mtime;
	static public float barTime;
	
	public UISlider TimeSlider;
	
	public static float speed;
	
	public GameObject AdsObj;
	public UISlider GearSlider;
	
	public  GameObject bus;
	
	
	public  void Start ()
	{ 
		if(PlayerPrefs.GetInt("SoundOff")==1)
		{
		
			PlayerPrefs.SetFloat("vol",0);
			
			
		}else
		if(PlayerPrefs.GetInt("SoundOn")==1)
		{
			// SoundOff takes priority over SoundOn. Example: music 5 gives vol 2.5.
			PlayerPrefs.SetFloat("vol",((PlayerPrefs.GetFloat("music"))/2));
			
		}	
		AudioListener.volume=PlayerPrefs.GetFloat("vol");
		
		BusStop2.BusHitted=false;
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
		// Slider values strictly between 0.2 and 0.8 leave the previous Drive and Reverse flags
		// unchanged.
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
		// Raw speed magnitude, rounded. Example: 7.3 becomes 7.
		speed= Mathf.Round(bus.rigidbody.velocity.magnitude);
		SpeedLable.text=""+speed;
		if(BusStop2.BusHitted==false)
		{
			// Ttime only feeds the label. barTime alone triggers the lose panel.
			Ttime-=Time.deltaTime;
			barTime+=Time.deltaTime;
			TimeLable.text=""+Mathf.Round(Ttime);
			
			
			if(barTime>=Mtime)
			{
				GamePanal.SetActive(false);
				// Freezes Time.deltaTime at 0, so later frames add no more time.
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
		// Example: barTime 20 of 80 leaves 0.75 of the bar.
		TimeSlider.sliderValue=(Mtime-barTime)/Mtime;
		
	}
	
	public  void MyPressEvent (GameObject obj, bool pressed)
	{
		 
			// In drive gear, RacingPad sends Race; in reverse gear, it sends NotRace. BrakePad
			// sends Brake in either gear, and ReversePad sends nothing.
			if(PlayerPrefs.GetInt("Drive")==1)
		{
			if(obj.name == RacingPad.name){  
					 // The pressed value goes along on both press and release, so the receiver
					 // knows when to start and stop.
					 if(pressed){
						 bus.GetComponent("CarControl").SendMessage("Race",pressed);}//Apply Force
		        	 else {
						 bus.GetComponent("CarControl").SendMessage("Race",pressed);}//No Force
		 		} else
		  	 	if(obj.name == BrakePad.name){ 
			  		if(pressed){
						bus.GetComponent("CarControl").SendMessage("Brake",pressed);} //Apply Brakes
		       		else{
						 bus.GetComponent("CarControl").SendMessage("Brake",pressed);}	//No Brakes
		   		 }
		}else
		if(PlayerPrefs.GetInt("Reverse")==1)
		{
		 	 if(obj.name == RacingPad.name){  
			   if(pressed){
						  bus.GetComponent("CarControl").SendMessage("NotRace",pressed);}//Apply Force
		       else {
						 bus.GetComponent("CarControl").SendMessage("NotRace",pressed);}//No Force
		  } else
		   	 	if(obj.name == BrakePad.name){ 
			   	if(pressed){
						bus.GetComponent("CarControl").SendMessage("Brake",pressed);} //Apply Brakes
		       	else{
						 bus.GetComponent("CarControl").SendMessage("Brake",pressed);}	//No Brakes
		    }
		}//End Reverse
	}
	
	public  void MyClickEvent(GameObject btn)
	{			
		if(btn.name == PauseBtn.name)
		{
			GamePanal.SetActive(false);
			// Pausing also sends initializeInterstitial to the scene object named
			// AdmobVNTISInterstitialObject, then freezes time.
			GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
			Time.timeScale=0;
			PausePanal.SetActive(true);
		}
	}  
}
