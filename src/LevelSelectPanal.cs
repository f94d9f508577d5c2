/*
 * Runs the level-select screen. Start applies the stored sound setting and sends every level,
 * back, next and main-menu button to one click handler. That handler matches the clicked object by
 * name. Each of the sixteen level buttons sets BusStop.num, unfreezes time, resets the static
 * timers of one HUD class, writes progress flags to PlayerPrefs and loads scene 6. Levels 1 to 8
 * use GamePlayPanal's timers and the changeposition flag; levels 9 to 16 use GamePlayPanal2's
 * timers and changeposition2. The back and next buttons only toggle which of the three extra page
 * panels are active.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelectPanal : MonoBehaviour {
	/// <summary>
	/// Each button is compared by its name in MyClickEvent, so every button here needs a distinct
	/// name. If two share a name, the first matching branch wins.
	/// </summary>
	public GameObject levelBtn1;
	public GameObject levelBtn2;
	public GameObject levelBtn3;
	public GameObject levelBtn4;
	public GameObject levelBtn5;
	public GameObject levelBtn6;
	public GameObject levelBtn7;
	public GameObject levelBtn8;
	public GameObject levelBtn9;
	public GameObject levelBtn10;
	public GameObject levelBtn11;
	public GameObject levelBtn12;
	public GameObject levelBtn13;
	public GameObject levelBtn14;
	public GameObject levelBtn15;
	public GameObject levelBtn16;
	/// <summary>
	/// These page buttons never load a scene. They only show or hide LSPanal2 to LSPanal4.
	/// </summary>
	public GameObject BackBtn2;
	public GameObject BackBtn3;
	public GameObject BackBtn4;
	public GameObject NextBtn1;
	public GameObject NextBtn2;
	public GameObject NextBtn3;
	public GameObject MainMenu1;
	 public GameObject MainMenu2;
	public GameObject MainMenu3;
	public GameObject MainMenu4;


	/// <summary>
	/// Extra pages of level buttons. Showing one page while hiding the others is how paging works
	/// here.
	/// </summary>
	public GameObject LSPanal2;	
	public GameObject LSPanal3;	
	public GameObject LSPanal4;	

	public GameObject Bus;
 
	public  void Start()
	{
		
			
		
		// SoundOff wins over SoundOn, and music is used unscaled here. If neither flag is 1, the
		// stored vol is applied unchanged.
		if(PlayerPrefs.GetInt("SoundOff")==1)
		{
		
			PlayerPrefs.SetFloat("vol",0);
			
			
		}else
		if(PlayerPrefs.GetInt("SoundOn")==1)
		{
			PlayerPrefs.SetFloat("vol",(PlayerPrefs.GetFloat("music")));
			
		}	
		AudioListener.volume=PlayerPrefs.GetFloat("vol");

		// All twenty-six buttons share MyClickEvent, which tells them apart only by name.
		UIEventListener.Get(levelBtn1).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn2).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn3).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn4).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn5).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn6).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn7).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn8).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn9).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn10).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn11).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn12).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn13).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn14).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn15).onClick = MyClickEvent;
		UIEventListener.Get(levelBtn16).onClick = MyClickEvent;
		UIEventListener.Get(BackBtn2).onClick = MyClickEvent;
		UIEventListener.Get(BackBtn3).onClick = MyClickEvent;
		UIEventListener.Get(BackBtn4).onClick = MyClickEvent;
		UIEventListener.Get(NextBtn1).onClick = MyClickEvent;
		UIEventListener.Get(NextBtn2).onClick = MyClickEvent;
		UIEventListener.Get(NextBtn3).onClick = MyClickEvent;
		UIEventListener.Get(MainMenu1).onClick = MyClickEvent;
		UIEventListener.Get(MainMenu2).onClick = MyClickEvent;
		UIEventListener.Get(MainMenu3).onClick = MyClickEvent;
		UIEventListener.Get(MainMenu4).onClick = MyClickEvent;
	}// End Start

	
	public  void Update ()
	{		
			
	}
	
	public  void MyClickEvent(GameObject btn)
	{
		// Branches are tested in order, and only the first name match runs.
		if(btn.name == levelBtn1.name)
		{
			
			// LevelPanalClass later increments this value to advance to the next level.
			BusStop.num=1;
			// Time may still be frozen from an earlier pause or loss, since timeScale persists
			// across scenes.
			Time.timeScale=1;
			// Static timers keep their values across loads, so they are reset here. Example: after
			// a loss at barTime 60, this puts the bar back to 0 and Ttime back to 60.
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			// LevelPanalClass reads this flag to decide which LevelCleared key to write after a
			// win. Selecting levels 1 to 8 never clears changeposition2, so a flag left at 1 from
			// an earlier pick stays set.
			PlayerPrefs.SetInt("changeposition",1);
			// Marks the chosen level itself in PlayerPrefs before it is played.
			PlayerPrefs.SetInt("LevelCleared1",1);
			
			// Every level loads the same scene 6.
			Application.LoadLevel(6);	
			
		}
		else if(btn.name == levelBtn2.name)
		{
			
			BusStop.num=2;
			Time.timeScale=1;
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			PlayerPrefs.SetInt("changeposition",1);
			PlayerPrefs.SetInt("LevelCleared2",1);
			Application.LoadLevel(6);	
			
		}
		else if(btn.name == levelBtn3.name)
		{
			
			BusStop.num=3;
			Time.timeScale=1;
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			PlayerPrefs.SetInt("changeposition",1);
			PlayerPrefs.SetInt("LevelCleared3",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn4.name)
		{
			
			BusStop.num=4;
			Time.timeScale=1;
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			PlayerPrefs.SetInt("changeposition",1);
			PlayerPrefs.SetInt("LevelCleared4",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn5.name)
		{
			
			BusStop.num=5;
			Time.timeScale=1;
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			PlayerPrefs.SetInt("changeposition",1);
			PlayerPrefs.SetInt("LevelCleared5",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn6.name)
		{
			
			BusStop.num=6;
			Time.timeScale=1;
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			PlayerPrefs.SetInt("changeposition",1);
			PlayerPrefs.SetInt("LevelCleared6",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn7.name)
		{
			
			BusStop.num=7;
			Time.timeScale=1;
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			PlayerPrefs.SetInt("changeposition",1);
			PlayerPrefs.SetInt("LevelCleared7",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn8.name)
		{
			
			BusStop.num=8;
			Time.timeScale=1;
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			PlayerPrefs.SetInt("changeposition",1);
			PlayerPrefs.SetInt("LevelCleared8",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn9.name)
		{
			
			// From level 9 on, the timers reset belong to GamePlayPanal2, whose limit is 80
			// seconds.
			BusStop.num=9;
			Time.timeScale=1;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			// Selecting levels 9 to 16 sets changeposition2 but does not clear changeposition.
			PlayerPrefs.SetInt("changeposition2",1);
			PlayerPrefs.SetInt("LevelCleared9",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn10.name)
		{
			
			// Same steps as level 9, with num 10.
			BusStop.num=10;
			Time.timeScale=1;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			PlayerPrefs.SetInt("changeposition2",1);
			PlayerPrefs.SetInt("LevelCleared10",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn11.name)
		{
			
			BusStop.num=11;
			Time.timeScale=1;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			PlayerPrefs.SetInt("changeposition2",1);
			PlayerPrefs.SetInt("LevelCleared11",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn12.name)
		{
			
			BusStop.num=12;
			Time.timeScale=1;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			PlayerPrefs.SetInt("changeposition2",1);
			PlayerPrefs.SetInt("LevelCleared12",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn13.name)
		{
			
			BusStop.num=13;
			Time.timeScale=1;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			PlayerPrefs.SetInt("changeposition2",1);
			PlayerPrefs.SetInt("LevelCleared13",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn14.name)
		{
			
			BusStop.num=14;
			Time.timeScale=1;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			PlayerPrefs.SetInt("changeposition2",1);
			PlayerPrefs.SetInt("LevelCleared14",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn15.name)
		{
			
			// Same steps as level 9, with num 15.
			BusStop.num=15;
			Time.timeScale=1;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			PlayerPrefs.SetInt("changeposition2",1);
			PlayerPrefs.SetInt("LevelCleared15",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == levelBtn16.name)
		{
			
			// Last level button. It follows the level 9 pattern with num 16.
			BusStop.num=16;
			Time.timeScale=1;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			PlayerPrefs.SetInt("changeposition2",1);
			PlayerPrefs.SetInt("LevelCleared16",1);
			Application.LoadLevel(6);	
		}
		else if(btn.name == BackBtn2.name)
		{		
			// Hiding all three panels leaves only the objects not listed here visible.
			LSPanal2.SetActive(false);
			
			LSPanal3.SetActive(false);
			
			LSPanal4.SetActive(false);
		}		
		else if(btn.name == BackBtn3.name)
		{		
			// Back from page three shows page two only.
			LSPanal2.SetActive(true);
			
			LSPanal3.SetActive(false);
			
			LSPanal4.SetActive(false);
		}
		else if(btn.name == BackBtn4.name)
		{		
			// Back from page four shows pages two and three together.
			LSPanal2.SetActive(true);
			
			LSPanal3.SetActive(true);
			
			LSPanal4.SetActive(false);
		}
		else if(btn.name == NextBtn1.name)
		{		
			// Next from the first page shows page two.
			LSPanal2.SetActive(true);
			
			LSPanal3.SetActive(false);
			
			LSPanal4.SetActive(false);
		}	
		else if(btn.name == NextBtn2.name)
		{		
			// Next from page two shows page three and hides page two.
			LSPanal3.SetActive(true);
			
			LSPanal2.SetActive(false);
			
			LSPanal4.SetActive(false);
		}
		else if(btn.name == NextBtn3.name)
		{		
			// Next from page three shows page four alone.
			LSPanal4.SetActive(true);
			
			LSPanal2.SetActive(false);
			
			LSPanal3.SetActive(false);
		}
		else if(btn.name == MainMenu1.name)
		{
			// Each main-menu button loads scene 0, then sends initializeInterstitial to the object
			// named AdmobVNTISInterstitialObject.
			Application.LoadLevel(0);
			GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
		
		} else if(btn.name == MainMenu2.name)
		{
			// Same action as MainMenu1, for the second page.
			Application.LoadLevel(0);
			GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
		
		}
	else if(btn.name == MainMenu3.name)
		{
			// Same action as MainMenu1, for the third page.
			Application.LoadLevel(0);
			GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
		
		}
		else if(btn.name == MainMenu4.name)
		{
			// Same action as MainMenu1, for the fourth page. Time scale is left as it is on this
			// path.
			Application.LoadLevel(0);
			GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
		
		}
	}
}
