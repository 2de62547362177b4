/*
 * Drives one abacus bead. A click toggles the bead's rigidbody gravity, and the new state decides
 * whether its value is reported to the LevelData component on levelData as added or subtracted.
 * Reports go through late-bound CalculateNumber calls. Awake gives each bead a value from its own
 * name and its parent rod's name. The four pos fields name the beads of one group, so a click can
 * move neighbours along and report them as one count. LateUpdate keeps the bead on its local y
 * line, and ResetPosition and ResetGravity restore the y and gravity captured in Awake.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
[System.Serializable]
public class calculus : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject pos1;
	
	public UnityEngine.GameObject pos2;
	
	public UnityEngine.GameObject pos3;
	
	public UnityEngine.GameObject pos4;
	
	private string myName;
	
	private string parentName;
	
	public string[] diffParts;
	
	public int[] diffPartNums;
	
	public UnityEngine.GameObject levelData;
	
	public float myMag;
	
	private float localY;
	
	private string operation;
	
	private bool origGrav;
	
	/// <summary>
	/// Finds the bead name and parent rod name in diffParts and multiplies the matching
	/// diffPartNums entries; a bead named Calculus1 on Rod3 gives 1 * 10000 = 10000. A -1 from
	/// FindInArray is normalized as a count from the end, so it picks the last entry, whose value
	/// is 1. A bead with no parent transform fails here.
	/// </summary>
	public void Awake()
	{
		this.localY = this.gameObject.transform.localPosition.y;
		this.origGrav = this.rigidbody.useGravity;
		this.myName = this.gameObject.name;
		this.parentName = this.gameObject.transform.parent.name;
		this.diffParts = (string[]) new UnityScript.Lang.Array(new object[]{"Rod1", "Rod2", "Rod3", "Rod4", "Rod5", "Rod6", "Rod7", "Rod8", "Rod_short1", "Rod_short2", "Rod_short3", "Rod_short4", "Rod_short5", "Rod_short6", "Rod_short7", "Rod_short8", "Rod_S", "Rod_C", "Rod_2", "Calculus1", "Calculus2", "Calculus3", "Calculus4", "Calculus5", "CalculusC", "CalculusS"}).ToBuiltin(typeof(string));
		this.diffPartNums = (int[]) new UnityScript.Lang.Array(new object[]{((int) 1000000), ((int) 100000), ((int) 10000), ((int) 1000), ((int) 100), ((int) 10), ((int) 1), ((int) 1), ((int) 5000000), ((int) 500000), ((int) 50000), ((int) 5000), ((int) 500), ((int) 50), ((int) 5), ((int) 5), ((int) 1), ((int) 1), ((int) 1), ((int) 1), ((int) 1), ((int) 1), ((int) 1), ((int) 1), ((int) 1), ((int) 1)}).ToBuiltin(typeof(int));
		int i = this.FindInArray((UnityScript.Lang.Array) this.diffParts, this.myName);
		int d = this.FindInArray((UnityScript.Lang.Array) this.diffParts, this.parentName);
		this.myMag = checked(this.diffPartNums[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(this.diffPartNums, i)] * this.diffPartNums[Boo.Lang.Runtime.RuntimeServices.NormalizeArrayIndex(this.diffPartNums, d)]);
	}
	
	/// <summary>
	/// Sets local x and z to 0 each frame after movement, so the bead can only slide along its
	/// local y.
	/// </summary>
	public void LateUpdate()
	{
		int num = (int) 0;
		UnityEngine.Vector3 localPosition = this.transform.localPosition;
		localPosition.x = (float) num;
		this.transform.localPosition = localPosition;
		num = 0;
		localPosition = this.transform.localPosition;
		localPosition.z = (float) num;
		this.transform.localPosition = localPosition;
	}
	
	/// <summary>
	/// Gravity is flipped first, and the group's flags are read after the flip, so the later tests
	/// see the new state of the clicked bead when it is one of pos1 to pos4.
	/// </summary>
	public void OnMouseDown()
	{
		if (this.rigidbody.useGravity)
		{
			this.rigidbody.useGravity = false;
		}
		else
		{
			this.rigidbody.useGravity = true;
		}
		bool useGravity = this.pos1.rigidbody.useGravity;
		bool useGravity2 = this.pos2.rigidbody.useGravity;
		bool useGravity3 = this.pos3.rigidbody.useGravity;
		bool useGravity4 = this.pos4.rigidbody.useGravity;
		// i counts the beads moving together and multiplies myMag in the report; 0 sends a zero
		// amount.
		int i = (int) 1;
		// Calculus5 adds when its gravity comes on and subtracts when it goes off. CalculusS and
		// CalculusC send Halves or Quarters with myMag when gravity goes off; otherwise i = 0 and
		// the operation field keeps its last value. After an earlier Halves click that sends
		// Halves with 0, clearing the total; before any click it is null and matches nothing.
		if (this.myName == "Calculus5" || this.myName == "CalculusS" || this.myName == "CalculusC")
		{
			if (this.myName == "Calculus5")
			{
				if (!this.rigidbody.useGravity)
				{
					this.ResetPosition();
					this.operation = "Subtract";
				}
				else
				{
					this.operation = "Add";
				}
			}
			else
			{
				if (this.myName == "CalculusS")
				{
					if (!this.rigidbody.useGravity)
					{
						this.ResetPosition();
						this.operation = "Halves";
					}
					else
					{
						i = (int) 0;
					}
				}
				else if (this.myName == "CalculusC")
				{
					if (!this.rigidbody.useGravity)
					{
						this.ResetPosition();
						this.operation = "Quarters";
					}
					else
					{
						i = (int) 0;
					}
				}
			}
			UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("MyName = ", this.myName), " num = "), i), "myMag = "), this.myMag));
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.levelData.GetComponent("LevelData"), "CalculateNumber", new object[]{this.myMag * i, this.operation}, typeof(UnityEngine.MonoBehaviour));
			return;
		}
		else if (this.myName == "CalculusW1" || this.myName == "CalculusW2")
		{
			if (!this.rigidbody.useGravity)
			{
				if (this.myName == this.pos2.name)
				{
					i = (int) 2;
					this.pos1.rigidbody.useGravity = false;
					UnityScript.Lang.UnityRuntimeServices.Invoke(this.pos1.GetComponent("calculus"), "ResetPosition", new object[0], typeof(UnityEngine.MonoBehaviour));
				}
				this.ResetPosition();
			}
			else if (this.myName == this.pos1.name)
			{
				this.pos2.rigidbody.useGravity = true;
				i = (int) 0;
			}
			this.operation = "Thirds";
			UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("MyName = ", this.myName), " num = "), i), "myMag = "), this.myMag));
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.levelData.GetComponent("LevelData"), "CalculateNumber", new object[]{i, this.operation}, typeof(UnityEngine.MonoBehaviour));
			return;
		}
		else
		{
			// Turning gravity off adds. Clicking a higher bead also clears every lower one and
			// counts those that were still on. For example, clicking pos3 with pos1 off and pos2
			// on gives i = 2.
			if (!this.rigidbody.useGravity)
			{
				if (this.myName == this.pos2.name)
				{
					if (useGravity)
					{
						i = (int) 2;
					}
					this.pos1.rigidbody.useGravity = false;
					UnityScript.Lang.UnityRuntimeServices.Invoke(this.pos1.GetComponent("calculus"), "ResetPosition", new object[0], typeof(UnityEngine.MonoBehaviour));
				}
				else if (this.myName == this.pos3.name)
				{
					if (useGravity)
					{
						i = (int) 3;
					}
					else
					{
						if (useGravity2)
						{
							i = (int) 2;
						}
					}
					this.pos1.rigidbody.useGravity = false;
					UnityScript.Lang.UnityRuntimeServices.Invoke(this.pos1.GetComponent("calculus"), "ResetPosition", new object[0], typeof(UnityEngine.MonoBehaviour));
					this.pos2.rigidbody.useGravity = false;
					UnityScript.Lang.UnityRuntimeServices.Invoke(this.pos2.GetComponent("calculus"), "ResetPosition", new object[0], typeof(UnityEngine.MonoBehaviour));
				}
				else if (this.myName == this.pos4.name)
				{
					if (useGravity)
					{
						i = (int) 4;
					}
					else
					{
						if (useGravity2)
						{
							i = (int) 3;
						}
						else
						{
							if (useGravity3)
							{
								i = (int) 2;
							}
						}
					}
					this.pos1.rigidbody.useGravity = false;
					UnityScript.Lang.UnityRuntimeServices.Invoke(this.pos1.GetComponent("calculus"), "ResetPosition", new object[0], typeof(UnityEngine.MonoBehaviour));
					this.pos2.rigidbody.useGravity = false;
					UnityScript.Lang.UnityRuntimeServices.Invoke(this.pos2.GetComponent("calculus"), "ResetPosition", new object[0], typeof(UnityEngine.MonoBehaviour));
					this.pos3.rigidbody.useGravity = false;
					UnityScript.Lang.UnityRuntimeServices.Invoke(this.pos3.GetComponent("calculus"), "ResetPosition", new object[0], typeof(UnityEngine.MonoBehaviour));
				}
				this.ResetPosition();
				// Beads on Rod8 count twelfths through the ounce operations; Rod8's own factor is
				// 1.
				if (this.parentName == "Rod8")
				{
					this.operation = "Add ounces";
				}
				else
				{
					this.operation = "Add";
				}
			}
			else
			{
				// Turning gravity on subtracts. Clicking a lower bead turns on every higher one
				// and counts those that were off. For example, clicking pos2 with pos4 on and pos3
				// off gives i = 2.
				if (this.myName == this.pos3.name)
				{
					if (!useGravity4)
					{
						i = (int) 2;
					}
					this.pos4.rigidbody.useGravity = true;
				}
				else if (this.myName == this.pos2.name)
				{
					if (!useGravity4)
					{
						i = (int) 3;
					}
					else
					{
						if (!useGravity3)
						{
							i = (int) 2;
						}
					}
					this.pos4.rigidbody.useGravity = true;
					this.pos3.rigidbody.useGravity = true;
				}
				else if (this.myName == this.pos1.name)
				{
					if (!useGravity4)
					{
						i = (int) 4;
					}
					else
					{
						if (!useGravity3)
						{
							i = (int) 3;
						}
						else
						{
							if (!useGravity2)
							{
								i = (int) 2;
							}
						}
					}
					this.pos4.rigidbody.useGravity = true;
					this.pos3.rigidbody.useGravity = true;
					this.pos2.rigidbody.useGravity = true;
				}
				if (this.parentName == "Rod8")
				{
					this.operation = "Subtract ounces";
				}
				else
				{
					this.operation = "Subtract";
				}
			}
			UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("MyName = ", this.myName), " num = "), i), " myMag = "), this.myMag), " operation = "), this.operation));
			UnityScript.Lang.UnityRuntimeServices.Invoke(this.levelData.GetComponent("LevelData"), "CalculateNumber", new object[]{this.myMag * i, this.operation}, typeof(UnityEngine.MonoBehaviour));
			return;
		}
	}
	
	/// <summary>
	/// Restores only the local y captured in Awake; LateUpdate already holds x and z at 0.
	/// </summary>
	public void ResetPosition()
	{
		float num = this.localY;
		UnityEngine.Vector3 localPosition = this.gameObject.transform.localPosition;
		localPosition.y = (float) num;
		this.gameObject.transform.localPosition = localPosition;
	}
	
	/// <summary>
	/// Puts back the gravity flag the bead had in Awake, undoing any clicks.
	/// </summary>
	public void ResetGravity()
	{
		this.rigidbody.useGravity = this.origGrav;
	}
	
	public void OnMouseUp()
	{
	}
	
	/// <summary>
	/// Linear search using Boo equality; returns the first matching index, or -1 when nothing
	/// matches.
	/// </summary>
	public int FindInArray(UnityScript.Lang.Array arr, string term)
	{
		int i = (int) 0;
		
		while (i < arr.length)
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[i], term))
			{
				return i;
			}
			i = checked(i + ((int) 1));
		}
		return (int) -1;
	}
	
	public void Main()
	{
	}
}
