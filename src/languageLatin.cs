/*
 * Spells a whole number as Latin cardinal words by splitting it into millions, thousands and a
 * remainder below a thousand. Below1000 builds each group and Join glues the groups together.
 */
using System;
[System.Serializable]
public class languageLatin : UnityEngine.MonoBehaviour
{
	/// Latin cardinal numbers in the nominative, 0 to 9,999,999
	private string[] units = new string[]{"", "unus", "duo", "tres", "quattuor", "quinque", "sex", "septem", "octo", "novem"};
	
	private string[] teens = new string[]{"decem", "undecim", "duodecim", "tredecim", "quattuordecim", "quindecim", "sedecim", "septendecim", "duodeviginti", "undeviginti"};
	
	private string[] tens = new string[]{"", "decem", "viginti", "triginta", "quadraginta", "quinquaginta", "sexaginta", "septuaginta", "octoginta", "nonaginta"};
	
	private string[] hundreds = new string[]{"", "centum", "ducenti", "trecenti", "quadringenti", "quingenti", "sescenti", "septingenti", "octingenti", "nongenti"};
	
	private string[] timesTen = new string[]{"", "decies", "vicies", "tricies", "quadragies", "quinquagies", "sexagies", "septuagies", "octogies", "nonagies"};
	
	/// form: "1S" or "1P", the nominative singular or plural, which the number itself decides;
	/// gender: "M" masculine or "N" neuter
	public string GetCardinal(int n, string form, string gender)
	{
		if (n == 0)
		{
			return "nullus";
		}
		string millions = string.Empty;
		if (n >= 1000000)
		{
			millions = this.timesTen[n / 1000000] + " centena milia";
		}
		// The thousands group: for 2345, t is 2, giving "duo milia", and the 345 left over gives
		// "trecenti quadraginta quinque".
		int t = (n / 1000) % 1000;
		string thousands = string.Empty;
		if (t == 1)
		{
			thousands = "mille";
		}
		else if (t > 1)
		{
			// Thousands are always counted in the neuter to agree with milia, so 3000 gives "tria
			// milia".
			thousands = this.Below1000(t, "N") + " milia";
		}
		return this.Join(this.Join(millions, thousands), this.Below1000(n % 1000, gender));
	}
	
	private string Below1000(int n, string gender)
	{
		string hundred = this.hundreds[n / 100];
		if (gender == "N" && n >= 200)
		{
			// Neuter hundreds from 200 up swap the final i for a, so ducenti becomes ducenta.
			hundred = hundred.Substring(0, hundred.Length - 1) + "a";
		}
		int r = n % 100;
		string rest;
		if (r < 10)
		{
			rest = (gender == "N" && r == 1) ? "unum" : (gender == "N" && r == 3) ? "tria" : this.units[r];
		}
		else if (r < 20)
		{
			rest = this.teens[r - 10];
		}
		else if (r % 10 >= 8 && r < 90)
		{
			// Endings 8 and 9 from 28 to 89 count down from the next ten, so 38 becomes
			// duodequadraginta.
			rest = (r % 10 == 8 ? "duode" : "unde") + this.tens[r / 10 + 1];
		}
		else
		{
			rest = this.Join(this.tens[r / 10], this.Below1000(r % 10, gender));
		}
		return this.Join(hundred, rest);
	}
	
	private string Join(string a, string b)
	{
		// Empty parts are dropped, so there are no stray spaces.
		return a.Length == 0 ? b : b.Length == 0 ? a : a + " " + b;
	}
	
	public void Main()
	{
	}
}
