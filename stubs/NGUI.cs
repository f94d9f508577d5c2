// Stand-in for the NGUI widget kit (outside code): only the widgets and members the scripts use.
// A click or press reaches a listener as a message to its object, as NGUI's UI camera sends it.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text="";
}

public class UISlider : MonoBehaviour
{
	public float sliderValue=1;
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick()
	{
		if(onClick!=null) onClick(gameObject);
	}

	void OnPress(bool isPressed)
	{
		if(onPress!=null) onPress(gameObject, isPressed);
	}

	public static UIEventListener Get(GameObject go)
	{
		return (UIEventListener)(go.GetComponent("UIEventListener") ?? go.AddComponent(typeof(UIEventListener)));
	}
}
