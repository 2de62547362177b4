/*
 * Draws a fixed overlay on every GUI pass: a title across the top, two text lines at the bottom
 * left, and a bottom-right button that opens a web page. In a web player the page is opened
 * through the hosting browser page with ExternalEval, and on other platforms through
 * Application.OpenURL.
 */
using System;
[System.Serializable]
public class GUI_script : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUIStyle boxStyle;
	
	public UnityEngine.GUIStyle boxStyle2;
	
	public UnityEngine.GUIStyle boxStyle3;
	
	/// <summary>
	/// Positions come from Screen.width and Screen.height on each call, so the layout follows
	/// resizes; on an 800x600 screen the button spans x 560 to 790 and y 568 to 588.
	/// </summary>
	public void OnGUI()
	{
		UnityEngine.GUI.Label(new UnityEngine.Rect(((int) 0), ((int) 2), ((int) UnityEngine.Screen.width), ((int) 150)), "ABACUS  ROMANUS  ANTIQUUS", boxStyle);
		UnityEngine.GUI.Label(new UnityEngine.Rect(((int) 20), ((int) checked(UnityEngine.Screen.height - 33)), ((int) 300), ((int) 20)), "copyright jalvazo albeza 2008", boxStyle2);
		UnityEngine.GUI.Label(new UnityEngine.Rect(((int) 20), ((int) checked(UnityEngine.Screen.height - 20)), ((int) UnityEngine.Screen.width), ((int) 15)), "operates only at host site", boxStyle2);
		// The button has an empty caption, and the label drawn after it, two pixels lower and the
		// same width, supplies the visible text.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(((int) checked(UnityEngine.Screen.width - 240)), ((int) checked(UnityEngine.Screen.height - 32)), ((int) 230), ((int) 20)), string.Empty))
		{
			if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer)
			{
				UnityEngine.Application.ExternalEval("window.open('http://www.adrianmallonmultimedia.example');");
			}
			else
			{
				UnityEngine.Application.OpenURL("http://www.adrianmallonmultimedia.example");
			}
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect(((int) checked(UnityEngine.Screen.width - 240)), ((int) checked(UnityEngine.Screen.height - 30)), ((int) 230), ((int) 20)), "www.adrianmallonmultimedia.example", boxStyle3);
	}
	
	public void Main()
	{
	}
}
