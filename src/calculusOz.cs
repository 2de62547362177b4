/*
 * Drives one clickable piece on a rod of up to five pieces. A click toggles the piece's rigidbody
 * gravity and carries the pieces on one side of it along, then reports a count and an add or
 * subtract operation to a LevelData component. Awake records the piece's resting local height and
 * starting gravity, LateUpdate keeps it on its rod, and ResetPosition and ResetGravity restore the
 * recorded values. The five pos references must be this rod's pieces in order, because OnMouseUp
 * finds its own place by comparing names against them.
 */
using System;
using System.Text;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class calculusOz : MonoBehaviour
{
	public GameObject pos1;

	public GameObject pos2;

	public GameObject pos3;

	public GameObject pos4;

	public GameObject pos5;

	private string myName;

	private string parentName;

	public string[] diffParts;

	public int[] diffPartNums;

	public GameObject levelData;

	private float localY;

	private string operation;

	private bool origGrav;

	/// <summary>
	/// Reads the Rigidbody and the parent transform, so both must exist before the first frame.
	/// </summary>
	public virtual void Awake()
	{
		localY = gameObject.transform.localPosition.y;
		origGrav = rigidbody.useGravity;
		myName = gameObject.name;
		parentName = gameObject.transform.parent.name;
	}

	public virtual void LateUpdate()
	{
		// Zeroing local x and z every frame after physics leaves the piece free to move only along
		// its rod's local y axis.
		Vector3 vector = transform.localPosition;
		vector.x = 0f;
		transform.localPosition = vector;
		Vector3 vector3 = transform.localPosition;
		vector3.z = 0f;
		transform.localPosition = vector3;
	}

	/// <summary>
	/// Gravity is toggled before the five flags are read, so the snapshot holds this piece's new
	/// state and the other pieces' old states.
	/// </summary>
	public virtual void OnMouseUp()
	{
		int num = 1;
		if (rigidbody.useGravity)
		{
			rigidbody.useGravity = false;
		}
		else
		{
			rigidbody.useGravity = true;
		}
		bool useGravity = pos1.rigidbody.useGravity;
		bool useGravity2 = pos2.rigidbody.useGravity;
		bool useGravity3 = pos3.rigidbody.useGravity;
		bool useGravity4 = pos4.rigidbody.useGravity;
		bool useGravity5 = pos5.rigidbody.useGravity;
		// Calculus6 stands apart from the rod logic and always reports 6. It subtracts when its
		// gravity turns off, after snapping back to rest height, and adds when gravity turns on.
		if (myName == "Calculus6")
		{
			if (!rigidbody.useGravity)
			{
				ResetPosition();
				operation = "Subtract ounces";
			}
			else
			{
				operation = "Add ounces";
			}
			print(new StringBuilder("MyName = ").Append(myName).Append(" num = ").Append(num).ToString());
			UnityRuntimeServices.Invoke(levelData.GetComponent("LevelData"), "CalculateNumber", new object[] { 6, operation }, typeof(MonoBehaviour));
		}
		else
		{
			// When gravity turns on, every later piece is switched on too. num counts this piece
			// plus the later pieces that were off, judged by the first off piece found from pos5
			// inward. For example, clicking pos2 with pos5 on and pos4 off gives 3.
			if (rigidbody.useGravity)
			{
				if (myName == pos4.name)
				{
					if (!useGravity5)
					{
						num = 2;
					}
					pos5.rigidbody.useGravity = true;
				}
				else if (myName == pos3.name)
				{
					if (!useGravity5)
					{
						num = 3;
					}
					else if (!useGravity4)
					{
						num = 2;
					}
					pos4.rigidbody.useGravity = true;
					pos5.rigidbody.useGravity = true;
				}
				else if (myName == pos2.name)
				{
					if (!useGravity5)
					{
						num = 4;
					}
					else if (!useGravity4)
					{
						num = 3;
					}
					else if (!useGravity3)
					{
						num = 2;
					}
					pos5.rigidbody.useGravity = true;
					pos4.rigidbody.useGravity = true;
					pos3.rigidbody.useGravity = true;
				}
				else if (myName == pos1.name)
				{
					if (!useGravity5)
					{
						num = 5;
					}
					else if (!useGravity4)
					{
						num = 4;
					}
					else if (!useGravity3)
					{
						num = 3;
					}
					else if (!useGravity2)
					{
						num = 2;
					}
					pos5.rigidbody.useGravity = true;
					pos4.rigidbody.useGravity = true;
					pos3.rigidbody.useGravity = true;
					pos2.rigidbody.useGravity = true;
				}
				// Pieces under Rod8_ounces report in ounces.
				if (parentName == "Rod8_ounces")
				{
					operation = "Subtract ounces";
				}
				else
				{
					operation = "Subtract";
				}
			}
			else
			{
				// When gravity turns off, every earlier piece is switched off and sent back to
				// rest height. num counts from the first earlier piece that was still on. For
				// example, clicking pos4 with pos1 off and pos2 on gives 3.
				if (myName == pos2.name)
				{
					if (useGravity)
					{
						num = 2;
					}
					pos1.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos1.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
				}
				else if (myName == pos3.name)
				{
					if (useGravity)
					{
						num = 3;
					}
					else if (useGravity2)
					{
						num = 2;
					}
					pos1.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos1.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
					pos2.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos2.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
				}
				else if (myName == pos4.name)
				{
					if (useGravity)
					{
						num = 4;
					}
					else if (useGravity2)
					{
						num = 3;
					}
					else if (useGravity3)
					{
						num = 2;
					}
					pos1.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos1.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
					pos2.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos2.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
					pos3.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos3.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
				}
				else if (myName == pos5.name)
				{
					if (useGravity)
					{
						num = 5;
					}
					else if (useGravity2)
					{
						num = 4;
					}
					else if (useGravity3)
					{
						num = 3;
					}
					else if (useGravity4)
					{
						num = 2;
					}
					pos1.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos1.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
					pos2.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos2.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
					pos3.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos3.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
					pos4.rigidbody.useGravity = false;
					UnityRuntimeServices.Invoke(pos4.GetComponent("calculusOz"), "ResetPosition", new object[0], typeof(MonoBehaviour));
				}
				// This piece also returns to its rest height, not only the earlier pieces.
				ResetPosition();
				if (parentName == "Rod8_ounces")
				{
					operation = "Add ounces";
				}
				else
				{
					operation = "Add";
				}
			}
			print(new StringBuilder("MyName = ").Append(myName).Append(" num = ").Append(num).Append(" operation = ").Append(operation).ToString());
			// LevelData and CalculateNumber are looked up by name at run time, so renaming either
			// fails only when the game runs, not at compile time.
			UnityRuntimeServices.Invoke(levelData.GetComponent("LevelData"), "CalculateNumber", new object[] { num, operation }, typeof(MonoBehaviour));
		}
	}

	/// <summary>
	/// Only y is restored to the Awake value; LateUpdate already holds x and z at zero.
	/// </summary>
	public virtual void ResetPosition()
	{
		Vector3 vector = gameObject.transform.localPosition;
		vector.y = localY;
		gameObject.transform.localPosition = vector;
	}

	/// <summary>
	/// Restores the gravity flag read in Awake, undoing any clicks.
	/// </summary>
	public virtual void ResetGravity()
	{
		rigidbody.useGravity = origGrav;
	}

	/// <summary>
	/// Linear search that logs each comparison. It returns the first index whose item equals term
	/// under Boo runtime equality, or -1 when there is no match, including when the array is empty.
	/// </summary>
	public virtual int FindInArray(UnityScript.Lang.Array arr, string term)
	{
		int num = 0;
		while (true)
		{
			if (num < arr.length)
			{
				print(new StringBuilder().Append(new StringBuilder("item ").Append(num).Append(" = ").ToString()).Append(arr[num]).Append(" and searching for ")
					.Append(term)
					.ToString());
				if (!RuntimeServices.EqualityOperator(arr[num], term))
				{
					num = checked(num + 1);
					continue;
				}
				return num;
			}
			return -1;
		}
	}

	public virtual void Main()
	{
	}
}
