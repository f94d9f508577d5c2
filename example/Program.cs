// The start: plays Unity's part for the game's scripts. It builds each scene's objects from the
// scripts' public fields, one object per field name, runs Start and Update, and turns typed
// commands into clicks, presses, the gear slider, waiting, settings and the bus's arrival.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Example
{
	public const int LevelSelect=-1;
	public const string Commands="commands, one a line: click NAME | press NAME | release NAME | gear VALUE | wait SECONDS | pref NAME VALUE | arrive";
	static readonly string[] panels={ "LSPanal2", "LSPanal3", "LSPanal4", "GamePanal", "PauseBtn", "PausePanal", "LosePanal", "LevelPanal" };
	static readonly string[] hiddenAtFirst={ "LSPanal2", "LSPanal3", "LSPanal4", "PausePanal", "LosePanal", "LevelPanal" };
	public static Dictionary<string, GameObject> scene=new Dictionary<string, GameObject>();
	public static AdmobVNTISInterstitial ad;
	public static int level;

	public static void Main()
	{
		Console.WriteLine(Commands);
		string line;
		while((line=Console.ReadLine())!=null)
			if(!Command(line))
				return;
		if(scene.Count==0)
			Command("");
	}

	// Loads the level select or scene 6, the play scene of stage BusStop.num, and starts its scripts.
	public static void Load(int index)
	{
		Application.levelAsked=-1;
		if(ad==null)
			ad=(AdmobVNTISInterstitial)new GameObject("AdmobVNTISInterstitialObject").AddComponent(typeof(AdmobVNTISInterstitial));
		GameObject.all.RemoveAll(g => g!=ad.gameObject);
		scene.Clear();
		level=index;
		Type[] scripts=index==LevelSelect ? new[] { typeof(LevelSelectPanal) }
			: BusStop.num<=8 ? new[] { typeof(GamePlayPanal), typeof(BusStop), typeof(LevelPanalClass) }
			: new[] { typeof(GamePlayPanal2), typeof(BusStop2), typeof(LevelPanalClass) };
		foreach(Type type in scripts)
		{
			Component script=Get(type.Name).AddComponent(type);
			foreach(FieldInfo field in type.GetFields(BindingFlags.Public|BindingFlags.Instance))
			{
				if(field.FieldType==typeof(GameObject))
					field.SetValue(script, Get(field.Name));
				else if(typeof(Component).IsAssignableFrom(field.FieldType))
					field.SetValue(script, Get(field.Name).GetComponent(field.FieldType.Name) ?? Get(field.Name).AddComponent(field.FieldType));
			}
		}
		foreach(string name in hiddenAtFirst.Where(scene.ContainsKey))
			scene[name].SetActive(false);
		if(scene.ContainsKey("bus"))
		{
			scene["bus"].AddComponent(typeof(Rigidbody));
			scene["bus"].AddComponent(typeof(CarControl));
			scene["bus"].AddComponent(typeof(Collider));
			Slider("GearSlider").sliderValue=0.5f;
		}
		Broadcast("Start");
	}

	static GameObject Get(string name)
	{
		if(!scene.ContainsKey(name))
			scene[name]=new GameObject(name);
		return scene[name];
	}

	public static UISlider Slider(string name)
	{
		return (UISlider)scene[name].GetComponent("UISlider");
	}

	public static UILabel Label(string name)
	{
		return (UILabel)scene[name].GetComponent("UILabel");
	}

	static void Broadcast(string method)
	{
		foreach(GameObject go in GameObject.all.ToArray())
			go.SendMessage(method, null, SendMessageOptions.DontRequireReceiver);
	}

	// Runs one command and shows what a player would see; false once the main menu is asked for.
	public static bool Command(string line)
	{
		string[] word=line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name=word.Length==2 ? word[1] : "";
		bool number=float.TryParse(word.LastOrDefault(), NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
		if(word.Length==3 && word[0]=="pref" && number)
		{
			// The options screen comes before the level select, which opens at the first other command.
			PlayerPrefs.SetFloat(word[1], value);
			return true;
		}
		if(scene.Count==0)
			Load(LevelSelect);
		// Input is taken within a frame, as the engine does, and that frame's Update follows it.
		int frames=1;
		if(word.Length==0)
			frames=0;
		else if(word[0]=="click" && scene.ContainsKey(name))
			scene[name].SendMessage("OnClick");
		else if(word[0]=="press" && scene.ContainsKey(name))
			scene[name].SendMessage("OnPress", true);
		else if(word[0]=="release" && scene.ContainsKey(name))
			scene[name].SendMessage("OnPress", false);
		else if(word[0]=="gear" && number && scene.ContainsKey("GearSlider"))
			Slider("GearSlider").sliderValue=value;
		else if(word[0]=="arrive" && scene.ContainsKey("bus") && Time.timeScale>0)
			(scene.GetValueOrDefault("BusStop") ?? scene["BusStop2"]).SendMessage("OnTriggerEnter", scene["bus"].GetComponent("Collider"));
		else if(word[0]=="wait" && number)
			frames=(int)Math.Round(value/Time.unscaledDeltaTime);
		else
		{
			Console.WriteLine(Commands);
			return true;
		}
		for(; frames>0 && Application.levelAsked<0; frames--)
			Broadcast("Update");
		if(Application.levelAsked==0)
		{
			Console.WriteLine("scene 0, the main menu, is not in this code: the example ends");
			return false;
		}
		if(Application.levelAsked==6)
			Load(6);
		Show();
		return true;
	}

	static void Show()
	{
		string text=level==LevelSelect ? "level select" : "stage "+BusStop.num;
		text+=" | shown: "+string.Join(" ", panels.Where(n => scene.ContainsKey(n) && scene[n].activeSelf));
		if(scene.ContainsKey("bus"))
			text+=" | time "+Label("TimeLable").text
				+" | time bar "+Slider("TimeSlider").sliderValue.ToString("0.00", CultureInfo.InvariantCulture)
				+" | speed "+Label("SpeedLable").text.Trim()
				+" | gear "+(PlayerPrefs.GetInt("Drive")==1 ? "Drive" : PlayerPrefs.GetInt("Reverse")==1 ? "Reverse" : "none");
		text+=" | cleared "+string.Join(",", Enumerable.Range(1, 16).Where(n => PlayerPrefs.GetInt("LevelCleared"+n)==1));
		Console.WriteLine(text+" | volume "+AudioListener.volume.ToString(CultureInfo.InvariantCulture)+" | time scale "+Time.timeScale+" | ads asked "+ad.asked);
	}
}
