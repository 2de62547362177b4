/*
 * Keeps the running value of the abacus and turns it into a Latin phrase for display. Bead scripts
 * call CalculateNumber with an amount and an operation name. It updates integer totals for whole
 * units, twelfths held in ouncesNum, and three fractional groups, then rebuilds phrase from them,
 * using GetCardinal on a languageLatin component of the same object through late-bound calls.
 * OnGUI shows phrase and has a button that calls ResetAbacus. ResetAbacus asks CalculateNumber to
 * reset the totals, then makes each Button-tagged object restore its gravity and position. In a
 * web player, Awake checks where the game was loaded from, and once isPirated is set
 * CalculateNumber does nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
[System.Serializable]
public class LevelData : UnityEngine.MonoBehaviour
{
	/// This is where we keep all the math info for the game object LevelData
	public int myAns;
	
	public UnityEngine.GUIStyle boxStyle;
	
	public UnityEngine.GUIStyle boxStyle2;
	
	/// <summary>
	/// Rebuilt on each accepted CalculateNumber call. Within this class it is only written to the
	/// log.
	/// </summary>
	public string fractions;
	
	/// <summary>
	/// Text for ouncesNum, empty at 0. For counts outside 0 to 11 no branch assigns it, so the
	/// earlier text is kept.
	/// </summary>
	public string ounces;
	
	/// <summary>
	/// Count of twelfths, changed only by the Add ounces and Subtract ounces operations.
	/// </summary>
	public int ouncesNum;
	
	public string halves;
	
	public string quarters;
	
	public string thirds;
	
	/// <summary>
	/// The three fraction totals are held in twelfths: halves12 = n*6, quarters12 = n*3 and
	/// thirds12 = n*4. Each operation replaces its total rather than adding to it.
	/// </summary>
	public int halves12;
	
	public int quarters12;
	
	public int thirds12;
	
	/// <summary>
	/// Built at the end of CalculateNumber and appended to the top label in OnGUI.
	/// </summary>
	public string phrase;
	
	/// <summary>
	/// Set only in Awake, and only on web player platforms. Blocks every CalculateNumber call and
	/// switches the OnGUI prefix.
	/// </summary>
	public bool isPirated;
	
	public UnityEngine.AudioClip tink;
	
	/// <summary>
	/// Sum of the three twelfth totals; CalculateFractions turns it into text.
	/// </summary>
	public int fr;
	
	public LevelData()
	{
		this.isPirated = false;
	}
	
	/// <summary>
	/// Zeroes the totals before any bead can report. The copy is flagged when either the loaded
	/// file name or the full page URL, compared case-insensitively, differs from the expected
	/// value.
	/// </summary>
	public void Awake()
	{
		this.myAns = ((int) 0);
		this.ouncesNum = ((int) 0);
		this.fr = ((int) 0);
		this.halves12 = ((int) 0);
		this.quarters12 = ((int) 0);
		this.thirds12 = ((int) 0);
		this.ounces = string.Empty;
		if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsWebPlayer || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXWebPlayer)
		{
			if (UnityEngine.Application.srcValue != "abacus_web.unity3d")
			{
				this.isPirated = true;
			}
			if (string.Compare(UnityEngine.Application.absoluteURL, "http://www.adrianmallonmultimedia.example/games/abacus_web.unity3d", true) != 0)
			{
				this.isPirated = true;
				return;
			}
			return;
		}
	}
	
	public bool IsPirated()
	{
		return this.isPirated;
	}
	
	/// <summary>
	/// Applies one operation to the totals and then rebuilds phrase, even for an unknown operation
	/// name, which changes nothing. For example, two Add calls with n = 5 give myAns = 10, form 1P,
	/// and number becomes the GetCardinal text followed by " (10)".
	/// </summary>
	public void CalculateNumber(int n, string operation)
	{
		if (this.isPirated)
		{
			return;
		}
		// Plays the attached audio source on every accepted call, Reset included.
		this.audio.Play();
		// Looked up by type name and called late-bound. It is used for every whole total below
		// 10,000,000 and for ounce counts 3 to 11.
		object lang = this.gameObject.GetComponent("languageLatin");
		UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("number = ", n), " operation = "), operation));
		if (operation == "Add")
		{
			this.myAns = checked(this.myAns + n);
		}
		else if (operation == "Subtract")
		{
			this.myAns = checked(this.myAns - n);
		}
		else if (operation == "Subtract")
		{
			this.myAns = checked(this.myAns - n);
		}
		else if (operation == "Halves")
		{
			// For example, Thirds with n = 2 sets thirds12 to 8, that is 8/12, whatever it held
			// before.
			this.halves12 = checked(n * 6);
		}
		else if (operation == "Quarters")
		{
			this.quarters12 = checked(n * 3);
		}
		else if (operation == "Thirds")
		{
			this.thirds12 = checked(n * 4);
		}
		else if (operation == "Add ounces" || operation == "Subtract ounces")
		{
			if (operation == "Add ounces")
			{
				this.ouncesNum = checked(this.ouncesNum + n);
			}
			else
			{
				this.ouncesNum = checked(this.ouncesNum - n);
			}
			// Counts 1 and 2 use fixed words. Counts 3 to 11 ask GetCardinal for a word using the
			// plural form code and "M", then append the count over 12 and a unit name.
			if (this.ouncesNum == 0)
			{
				this.ounces = string.Empty;
			}
			else
			{
				if (this.ouncesNum == 1)
				{
					this.ounces = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("uncia (", this.ouncesNum), "/12)");
				}
				else if (this.ouncesNum == 2)
				{
					this.ounces = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("duae unciae (", this.ouncesNum), "/12=sextans)");
				}
				else
				{
					if (this.ouncesNum == 3)
					{
						this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=quadrans)"), typeof(string)));
					}
					else
					{
						if (this.ouncesNum == 4)
						{
							this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=triens)"), typeof(string)));
						}
						else
						{
							if (this.ouncesNum == 5)
							{
								this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=quincunx)"), typeof(string)));
							}
							else
							{
								if (this.ouncesNum == 6)
								{
									this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=s‰mis)"), typeof(string)));
								}
								else
								{
									if (this.ouncesNum == 7)
									{
										this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=septunx)"), typeof(string)));
									}
									else
									{
										if (this.ouncesNum == 8)
										{
											this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=bes)"), typeof(string)));
										}
										else
										{
											if (this.ouncesNum == 9)
											{
												this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=dØdrans)"), typeof(string)));
											}
											else
											{
												if (this.ouncesNum == 10)
												{
													this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=dextans)"), typeof(string)));
												}
												else
												{
													if (this.ouncesNum == 11)
													{
														this.ounces = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.ouncesNum, "1P", "M"}), " unciae ("), this.ouncesNum), "/12=deunx)"), typeof(string)));
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		else if (operation == "Reset")
		{
			// Clears every total and the ounce text; phrase is then rebuilt from the zeroed
			// values.
			this.myAns = 0;
			this.ouncesNum = 0;
			this.halves12 = 0;
			this.quarters12 = 0;
			this.thirds12 = 0;
			this.ounces = string.Empty;
			this.fr = 0;
		}
		string form = null;
		string number = this.myAns.ToString();
		// "1S" goes with totals of 0 and 1, and "1P" with all others, negatives included.
		if (this.myAns == ((int) 1) || this.myAns == ((int) 0))
		{
			form = "1S";
		}
		else
		{
			form = "1P";
		}
		// At 10,000,000 or more, number stays the plain digits from ToString.
		if (this.myAns < ((int) 10000000))
		{
			number = ((string) Boo.Lang.Runtime.RuntimeServices.Coerce(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.Invoke(lang, "GetCardinal", new object[]{this.myAns, form, "M"}), " ("), this.myAns), ")"), typeof(string)));
		}
		// For example, halves12 = 6 plus quarters12 = 3 plus thirds12 = 0 gives fr = 9.
		this.fr = checked(this.halves12 + this.thirds12 + this.quarters12);
		// Only thirds12 varies in this string; the rest is fixed markup and text.
		this.fractions = string.Concat(new string[]{"<size=30>", "\u0001", " = 3/12 = \"</size> <size=45>", string.Empty, Convert.ToString("\u0003"), string.Empty, "</size>", "<size=30>\" </size>", "<size=30>", "\u0003", " = 4/12 = \"</size> <size=45>", string.Empty, Convert.ToString("\u0001"), string.Empty, "</size>", "<size=30>\"<size>", "<size=30>", "\u0002", " = 2/12</size> <size=45>", Convert.ToString("\u0002"), "</size><size=30>\n", "</size>\n", "\u0001", "/12 = (", "\u0001", " + ", "\u0003", " +", "\u0002", ")/12= [", Convert.ToString(this.thirds12), "/12]"});
		string fraction = this.CalculateFractions();
		UnityEngine.MonoBehaviour.print(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition("here now: fractions = ", this.fractions), " fr = "), this.fr), " halves = "), this.halves), " halves12 = "), this.halves12), " quarters = "), this.quarters));
		string beforeOunces = string.Empty;
		string beforeFraction = string.Empty;
		// " et " joins parts only when a part comes before it: before the ounces when whole units
		// exist, and before the fraction when whole units or ounces exist.
		if (this.ouncesNum > ((int) 0) && this.myAns > ((int) 0))
		{
			beforeOunces = " et ";
		}
		if (this.fr > ((int) 0))
		{
			if (this.ouncesNum > ((int) 0) || this.myAns > ((int) 0))
			{
				beforeFraction = " et ";
			}
		}
		string fractionAndOunces = Boo.Lang.Runtime.RuntimeServices.op_Addition(fraction, this.ounces);
		// A zero total is dropped when ounce or fraction text exists. For example, myAns 0,
		// ouncesNum 0 and fr 6 leave only the fraction text.
		if (number == "nullus (0)" && UnityScript.Lang.Extensions.get_length(fractionAndOunces) > 0)
		{
			number = string.Empty;
		}
		// Order is whole number, joiner, ounces, joiner, fraction.
		this.phrase = Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(Boo.Lang.Runtime.RuntimeServices.op_Addition(number, beforeOunces), this.ounces), beforeFraction), fraction);
		UnityEngine.MonoBehaviour.print(this.phrase);
	}
	
	/// <summary>
	/// Maps fr, counted in twelfths, to fixed text for 3, 4, 6, 7, 8, 9, 10, 11, 13, 14 and 17. Any
	/// other sum, including 0, 5 and 12, gives an empty string.
	/// </summary>
	public string CalculateFractions()
	{
		string result = string.Empty;
		int p = this.fr;
		if (p == ((int) 3))
		{
			result = "quarta pars (\uF001=quadrans)";
		}
		else if (p == ((int) 4))
		{
			result = "tertia pars (°=triens)";
		}
		else if (p == ((int) 6))
		{
			result = "dÈmidia pars (\uF002=s‰mis)";
		}
		else if (p == ((int) 7))
		{
			result = "septem duodecimae part‰s (7/12 = \uF001+°=septunx)";
		}
		else if (p == ((int) 8))
		{
			result = "duae part‰s (∙=bes)";
		}
		else if (p == ((int) 9))
		{
			result = "tr‰s part‰s (‡=\uF001+\uF002=dØdrans)";
		}
		else if (p == ((int) 10))
		{
			result = "decem duodecimae part‰s (10/12=°+\uF002=dextans)";
		}
		else if (p == ((int) 11))
		{
			result = "Ëndecim part‰s (11/12=\uF001+∙=deunx)";
		}
		else if (p == ((int) 13))
		{
			result = "tredecim duodecimae part‰s (13/12=\uF001+°+\uF002)";
		}
		else if (p == ((int) 14))
		{
			result = "quattuordecim duodecimae part‰s (14/12=\uF002+∙)";
		}
		else if (p == ((int) 17))
		{
			result = "septendecim duodecimae part‰s (17/12=\uF001+\uF002+∙)";
		}
		return result;
	}
	
	/// <summary>
	/// Resetting through CalculateNumber also rebuilds phrase, but while isPirated is set the
	/// totals stay as they are. The beads below are reset either way.
	/// </summary>
	public void ResetAbacus()
	{
		this.CalculateNumber(((int) 0), "Reset");
		UnityEngine.GameObject[] array = UnityEngine.GameObject.FindGameObjectsWithTag("Button");
		int i = (int) 0;
		
		UnityEngine.GameObject[] array2 = array;
		int len = ((int) array2.Length);
		while (i < len)
		{
			object script = array2[i].GetComponent("calculus");
			// Objects without a calculus component fall back to calculusOz. Both methods are then
			// called late-bound, gravity first and position second.
			if (!Boo.Lang.Runtime.RuntimeServices.ToBool(script))
			{
				script = array2[i].GetComponent("calculusOz");
			}
			UnityScript.Lang.UnityRuntimeServices.Invoke(script, "ResetGravity", new object[0], typeof(UnityEngine.MonoBehaviour));
			UnityScript.Lang.UnityRuntimeServices.Invoke(script, "ResetPosition", new object[0], typeof(UnityEngine.MonoBehaviour));
			i = checked(i + ((int) 1));
		}
	}
	
	/// <summary>
	/// The top label shows phrase after a prefix chosen by isPirated. The central bottom button has
	/// an empty caption, and the label drawn two pixels lower carries its text. On a 1024-wide
	/// screen the button spans x 472 to 552.
	/// </summary>
	public void OnGUI()
	{
		if (this.isPirated)
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(((int) 0), ((int) 18), ((int) UnityEngine.Screen.width), ((int) 200)), Boo.Lang.Runtime.RuntimeServices.op_Addition("Pirated copy. Exemplum ablÅtum. EÅs ad http://www.adrianmallonmultimedia.example/games/abacus_web.htm", this.phrase), boxStyle);
		}
		else
		{
			UnityEngine.GUI.Label(new UnityEngine.Rect(((int) 0), ((int) 18), ((int) UnityEngine.Screen.width), ((int) 200)), Boo.Lang.Runtime.RuntimeServices.op_Addition("Numerus est ", this.phrase), boxStyle);
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(((int) checked(UnityEngine.Screen.width / ((int) 2) - ((int) 40))), ((int) checked(UnityEngine.Screen.height - 32)), ((int) 80), ((int) 20)), string.Empty))
		{
			UnityEngine.MonoBehaviour.print("Button to reposition clicked");
			this.ResetAbacus();
		}
		UnityEngine.GUI.Label(new UnityEngine.Rect(((int) checked(UnityEngine.Screen.width / ((int) 2) - ((int) 40))), ((int) checked(UnityEngine.Screen.height - 30)), ((int) 80), ((int) 20)), "Reponere", boxStyle2);
	}
	
	public void Main()
	{
	}
}
