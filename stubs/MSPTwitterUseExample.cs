// Stand-in for the Twitter and native share plug-in's scene script (MSPTwitterUseExample): writes
// what would be posted or shared to the console. No network; a plain replacement.
using UnityEngine;

public class MSPTwitterUseExample : MonoBehaviour
{
	private static MSPTwitterUseExample instance;

	void Awake ()
	{
		instance = this;
	}

	public static MSPTwitterUseExample Instance {
		get { return instance; }
	}

	public void CaptureAndPostScreenShot ()
	{
		Debug.Log ("twitter: screenshot of the " + Screen.width + "x" + Screen.height + " screen posted");
	}

	public void ShareMediaWithNativeIntent ()
	{
		Debug.Log ("share: screenshot of the " + Screen.width + "x" + Screen.height + " screen handed to the native share intent");
	}
}
