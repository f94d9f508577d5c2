/*
 * Handles the level-complete panel. Next Mission advances BusStop.num, resets both HUD timers,
 * records the new level as cleared in PlayerPrefs and reloads scene 6 at normal speed. Main Menu
 * restores normal speed and loads scene 0. Which LevelCleared key gets written depends on the
 * changeposition and changeposition2 flags, which LevelSelectPanal and this class set.
 */
using UnityEngine;


[System.Serializable]
public class LevelPanalClass : MonoBehaviour {

	
	public GameObject LevelPanal;
	public GameObject btnNextMission;
	public GameObject MainMenuButton;
	
	public GameObject AdsObj;
	public  GameObject sphere;
	public GameObject GamePanal;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	
	
	
	public  void Start()
	{
		UIEventListener.Get(btnNextMission).onClick = MyClickEvent;
		UIEventListener.Get(MainMenuButton).onClick = MyClickEvent;		
	}
	
	
	public  void Update ()
	{
		
	}
	
	public  void MyClickEvent(GameObject btn)
	{
		if(btn.name == btnNextMission.name)
		{
			GamePanal.SetActive(true);
			// The level number is bumped before the cleared key is chosen, so finishing level 7
			// marks LevelCleared8.
			BusStop.num++;
			// Both timer sets are reset because the static fields survive the reload of scene 6.
			GamePlayPanal.Ttime=GamePlayPanal.Mtime;
			GamePlayPanal.barTime=0;
			GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
			GamePlayPanal2.barTime=0;
			
			
			
		
			// Example: with changeposition 1 and num 7, num becomes 8, so LevelCleared8 and
			// changeposition2 are set. The block below then sees num 8 and matches nothing.
			if(PlayerPrefs.GetInt("changeposition")==1)
			{
			if(BusStop.num==2)
			{
			
			PlayerPrefs.SetInt("LevelCleared2",1);
			}else
			if(BusStop.num==3)
			{
			 
			PlayerPrefs.SetInt("LevelCleared3",1);
			}else
			if(BusStop.num==4)
			{
			
			PlayerPrefs.SetInt("LevelCleared4",1);
			}else
			if(BusStop.num==5)
			{
			
			PlayerPrefs.SetInt("LevelCleared5",1);
			}else
			if(BusStop.num==6)
			{
			
			PlayerPrefs.SetInt("LevelCleared6",1);
			}else
			if(BusStop.num==7)
			{
			
			PlayerPrefs.SetInt("LevelCleared7",1);
			}else
			if(BusStop.num==8)
			{
			
			PlayerPrefs.SetInt("LevelCleared8",1);
			PlayerPrefs.SetInt("changeposition2",1);
			}
			
			
			
			
			
			
			
			
			}
			
			
			
			
			
			// This check runs on its own, not as an else, so changeposition2 set just above
			// already applies in this same click.
			if(PlayerPrefs.GetInt("changeposition2")==1)
			{
					if(BusStop.num==9)
				{
					GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
					GamePlayPanal2.barTime=0;
				PlayerPrefs.SetInt("LevelCleared9",1);
				}else
				if(BusStop.num==10)
				{
					GamePlayPanal2.Ttime=GamePlayPanal2.Mtime;
					GamePlayPanal2.barTime=0;
				
				PlayerPrefs.SetInt("LevelCleared10",1);
				}else
				if(BusStop.num==11)
				{
				
				PlayerPrefs.SetInt("LevelCleared11",1);
				}else
				if(BusStop.num==12)
				{
				 
				PlayerPrefs.SetInt("LevelCleared12",1);
				}else
				if(BusStop.num==13)
				{
				 
				PlayerPrefs.SetInt("LevelCleared13",1);
				}else
				if(BusStop.num==14)
				{
				 
				PlayerPrefs.SetInt("LevelCleared14",1);
				}else
				if(BusStop.num==15)
				{
				
				PlayerPrefs.SetInt("LevelCleared15",1);
				}else
				if(BusStop.num==16)
				{
				
				PlayerPrefs.SetInt("LevelCleared16",1);
			}
			
			}
			
			
			
			
			LevelPanal.SetActive(false);
			// timeScale persists across scene loads, so the pause or lose freeze must be lifted
			// before loading.
			Time.timeScale=1;
			Application.LoadLevel(6);
		}
		else if(btn.name == MainMenuButton.name)
		{
			// Restores normal speed before leaving, for the same reason as Next Mission.
			Time.timeScale=1;
			Application.LoadLevel(0);
			GameObject.Find("AdmobVNTISInterstitialObject").SendMessage("initializeInterstitial");
		}
	}
}
