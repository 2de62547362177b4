// The start: does the engine's part for the abacus scripts. It builds the abacus out of the
// stand-in objects, sends Awake, turns typed lines into clicks and runs the frames.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Abacus
{
	// Loads the abacus as a fresh scene and returns the LevelData object.
	public static GameObject Build()
	{
		GameObject.all.Clear();
		GameObject levelData = new GameObject("LevelData");
		levelData.AddComponent<LevelData>();
		levelData.AddComponent<languageLatin>();
		levelData.AddComponent<AudioSource>();
		new GameObject("GUI").AddComponent<GUI_script>();
		for (int place = 1; place <= 7; place++)
		{
			Rod<calculus>(levelData, "Rod" + place, true, "Calculus1", "Calculus2", "Calculus3", "Calculus4");
			Rod<calculus>(levelData, "Rod_short" + place, false, "Calculus5");
		}
		GameObject[] ounces = Rod<calculusOz>(levelData, "Rod8_ounces", true, "Calculus1", "Calculus2", "Calculus3", "Calculus4", "Calculus5");
		calculusOz six = Rod<calculusOz>(levelData, "Rod_short8", false, "Calculus6")[0].GetComponent("calculusOz") as calculusOz;
		six.pos1 = ounces[0];
		six.pos2 = ounces[1];
		six.pos3 = ounces[2];
		six.pos4 = ounces[3];
		six.pos5 = ounces[4];
		Rod<calculus>(levelData, "Rod_S", true, "CalculusS");
		Rod<calculus>(levelData, "Rod_C", true, "CalculusC");
		Rod<calculus>(levelData, "Rod_2", true, "CalculusW1", "CalculusW2");
		SendAll("Awake");
		return levelData;
	}

	// A rod and its beads in order; each bead's posN is the Nth bead, or the last one on a shorter rod.
	private static GameObject[] Rod<T>(GameObject levelData, string rodName, bool fallen, params string[] beadNames) where T : MonoBehaviour, new()
	{
		GameObject rod = new GameObject(rodName);
		GameObject[] beads = new GameObject[beadNames.Length];
		for (int i = 0; i < beads.Length; i++)
		{
			beads[i] = new GameObject(beadNames[i]);
			beads[i].tag = "Button";
			beads[i].transform.parent = rod.transform;
			beads[i].AddComponent<Rigidbody>().useGravity = fallen;
			beads[i].AddComponent<T>();
		}
		foreach (GameObject bead in beads)
		{
			Component script = bead.GetComponent(typeof(T).Name);
			typeof(T).GetField("levelData").SetValue(script, levelData);
			for (int n = 1; typeof(T).GetField("pos" + n) != null; n++)
			{
				typeof(T).GetField("pos" + n).SetValue(script, beads[Math.Min(n, beads.Length) - 1]);
			}
		}
		return beads;
	}

	// Sends a message to every component of the object that has a method of that name, as Unity does.
	private static void Send(GameObject gameObject, string message)
	{
		foreach (string type in new string[] { "LevelData", "languageLatin", "GUI_script", "calculus", "calculusOz" })
		{
			Component script = gameObject.GetComponent(type);
			System.Reflection.MethodInfo method = script == null ? null : script.GetType().GetMethod(message);
			if (method != null)
			{
				method.Invoke(script, null);
			}
		}
	}

	private static void SendAll(string message)
	{
		foreach (GameObject gameObject in GameObject.all.ToArray())
		{
			Send(gameObject, message);
		}
	}

	// One frame: LateUpdate on every bead, then the GUI: the pending click's event, if any, and the repaint.
	public static void Frame()
	{
		foreach (GameObject bead in GameObject.FindGameObjectsWithTag("Button"))
		{
			Send(bead, "LateUpdate");
		}
		if (GUI.click.HasValue)
		{
			SendAll("OnGUI");
			GUI.click = null;
		}
		GUI.labels.Clear();
		SendAll("OnGUI");
	}

	// A typed line: "Rod/Bead" clicks that bead, the text of a label clicks on that label for the next frame.
	public static void Type(string line)
	{
		string[] path = line.Split('/');
		foreach (GameObject bead in GameObject.FindGameObjectsWithTag("Button"))
		{
			if (path.Length == 2 && bead.transform.parent.name == path[0] && bead.name == path[1])
			{
				Send(bead, "OnMouseDown");
				Send(bead, "OnMouseUp");
				return;
			}
		}
		foreach (KeyValuePair<string, Rect> label in GUI.labels)
		{
			if (label.Key == line)
			{
				GUI.click = new Vector3(label.Value.x + label.Value.width / 2, label.Value.y + label.Value.height / 2, 0);
				return;
			}
		}
		Console.WriteLine("There is no bead or label \"" + line + "\"");
	}

	public static void Main()
	{
		Build();
		Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Type(line);
			Frame();
		}
	}
}
