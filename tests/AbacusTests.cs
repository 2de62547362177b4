/*
 * Tests that run the abacus as the console loop in Abacus does: each test gets a freshly built
 * scene, types bead paths or label texts, runs frames, and checks the first label drawn or the
 * state of beads and Application. The scene and GUI are static, so tests must not run in parallel,
 * which the assembly attribute turns off.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the abacus as the start does and clicks it through the start's typed lines.
public class AbacusTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this initializer rebuilds the scene. Build
	/// clears GameObject.all first, so no bead or label carries over from an earlier test.
	/// </summary>
	private readonly GameObject levelData = Abacus.Build();

	/// <summary>
	/// Returns the text of the first label drawn in the last repaint, which the asserts treat as
	/// the count line. Frame clears labels before each repaint, so older frames don't show.
	/// </summary>
	private static string Screen(params string[] lines)
	{
		// Type matches label text only against GUI.labels, which only a repaint fills. Without
		// this frame, a first line such as "Reponere" would find no label.
		Abacus.Frame();
		foreach (string line in lines)
		{
			Abacus.Type(line);
			Abacus.Frame();
		}
		return GUI.labels[0].Key;
	}

	private static GameObject Bead(string rod, string name)
	{
		// Bead names repeat on every rod, so the parent rod's name is matched too. Rods themselves
		// have no parent and are skipped.
		return GameObject.all.Find(o => o.name == name && o.transform.parent != null && o.transform.parent.name == rod);
	}

	[Fact]
	public void WholeNumbersCountTheBeadsUnderAPushedBeadAndDropTheOnesAboveAPulledOne()
	{
		Assert.Equal("Numerus est tres (3)", Screen("Rod7/Calculus3"));
		// Rod6 adds ten to the three on Rod7. Each rod to the left is worth ten times more.
		Assert.Equal("Numerus est tredecim (13)", Screen("Rod6/Calculus1"));
		Assert.Equal("Numerus est undecim (11)", Screen("Rod7/Calculus2"));
		Assert.True(Bead("Rod7", "Calculus3").rigidbody.useGravity);
		Assert.False(Bead("Rod7", "Calculus1").rigidbody.useGravity);
	}

	[Fact]
	public void FivesAddAndTakeBackAndEachRodHasItsPlace()
	{
		Assert.Equal("Numerus est quinque (5)", Screen("Rod_short7/Calculus5"));
		Assert.Equal("Numerus est nullus (0)", Screen("Rod_short7/Calculus5"));
		// Rod1 is the millions place: 1,000,000 plus a five on Rod_short2 (500,000) gives
		// 1,500,000.
		Assert.Equal("Numerus est decies centena milia quingenta milia (1500000)", Screen("Rod1/Calculus1", "Rod_short2/Calculus5"));
	}

	[Fact]
	public void OuncesAreCountedInTwelfths()
	{
		Assert.Equal("Numerus est tres unciae (3/12=quadrans)", Screen("Rod8_ounces/Calculus3"));
		Assert.Equal("Numerus est novem unciae (9/12=dØdrans)", Screen("Rod_short8/Calculus6"));
		// Starting from nine ounces, Calculus2 lowers the ounce rod from 3 to 1. The second click
		// on Calculus6 then takes its 6 back, leaving 1.
		Assert.Equal("Numerus est uncia (1/12)", Screen("Rod8_ounces/Calculus2", "Rod_short8/Calculus6"));
	}

	[Fact]
	public void FractionsAreNamedAndJoinedToNumberAndOunces()
	{
		Assert.Equal("Numerus est dÈmidia pars (\uF002=s‰mis)", Screen("Rod_S/CalculusS"));
		Assert.Equal("Numerus est tr‰s part‰s (‡=\uF001+\uF002=dØdrans)", Screen("Rod_C/CalculusC"));
		Assert.Equal("Numerus est quarta pars (\uF001=quadrans)", Screen("Rod_S/CalculusS"));
		Assert.Equal("Numerus est Ëndecim part‰s (11/12=\uF001+∙=deunx)", Screen("Rod_2/CalculusW2"));
		Assert.Equal("Numerus est septem duodecimae part‰s (7/12 = \uF001+°=septunx)", Screen("Rod_2/CalculusW2"));
		Assert.Equal("Numerus est quarta pars (\uF001=quadrans)", Screen("Rod_2/CalculusW1"));
		Assert.Equal("Numerus est unus (1) et uncia (1/12) et quarta pars (\uF001=quadrans)", Screen("Rod7/Calculus1", "Rod8_ounces/Calculus1"));
	}

	[Fact]
	public void ReponereResetsTheCountAndEveryBead()
	{
		Screen("Rod7/Calculus4", "Rod_short7/Calculus5", "Rod8_ounces/Calculus5", "Rod_short8/Calculus6", "Rod_2/CalculusW2");
		// A bead is moved off y = 0 first, so the assert below shows that Reponere puts it back.
		Bead("Rod7", "Calculus4").transform.localPosition = new Vector3(0, -2, 0);
		Assert.Equal("Numerus est nullus (0)", Screen("Reponere"));
		// After the reset, beads on long rods fall and beads on short rods don't, matching the
		// fallen flag Build gave them.
		Assert.True(Bead("Rod7", "Calculus1").rigidbody.useGravity);
		Assert.True(Bead("Rod8_ounces", "Calculus5").rigidbody.useGravity);
		Assert.True(Bead("Rod_2", "CalculusW1").rigidbody.useGravity);
		Assert.False(Bead("Rod_short7", "Calculus5").rigidbody.useGravity);
		Assert.False(Bead("Rod_short8", "Calculus6").rigidbody.useGravity);
		Assert.Equal(0, Bead("Rod7", "Calculus4").transform.localPosition.y);
		Assert.Equal("Numerus est duo (2)", Screen("Rod7/Calculus2"));
	}

	[Fact]
	public void TheSiteLinkOpensTheSiteAndInAWebPlayerThroughThePage()
	{
		// Application.log is static and Build doesn't clear it, so earlier tests could leave lines
		// in it.
		Application.log.Clear();
		Screen("www.adrianmallonmultimedia.example");
		Application.platform = RuntimePlatform.OSXWebPlayer;
		try
		{
			Screen("www.adrianmallonmultimedia.example");
		}
		finally
		{
			// The platform is static too; restoring it keeps the web-player path out of later
			// tests.
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
		Assert.Equal(new[] { "OpenURL http://www.adrianmallonmultimedia.example", "ExternalEval window.open('http://www.adrianmallonmultimedia.example');" }, Application.log);
	}

	[Fact]
	public void AWebPlayerAwayFromTheHostSiteIsAPiratedCopyWhereNoBeadCounts()
	{
		// The platform is switched back before any frame runs, yet the label still reads as
		// pirated. So the outcome is fixed while Build sends Awake, and the clicks that follow
		// change no count.
		Application.platform = RuntimePlatform.WindowsWebPlayer;
		try
		{
			Abacus.Build();
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
		Assert.Equal("Pirated copy. Exemplum ablÅtum. EÅs ad http://www.adrianmallonmultimedia.example/games/abacus_web.htm", Screen("Rod7/Calculus2", "Rod8_ounces/Calculus1"));
	}

	[Fact]
	public void LateUpdateKeepsEachBeadOnItsRod()
	{
		// LateUpdate zeroes x and z and keeps y, on both the whole-number and the ounce beads.
		Bead("Rod3", "Calculus2").transform.localPosition = new Vector3(1, 2, 3);
		Bead("Rod8_ounces", "Calculus2").transform.localPosition = new Vector3(4, 5, 6);
		Abacus.Frame();
		Assert.Equal(new Vector3(0, 2, 0), Bead("Rod3", "Calculus2").transform.localPosition);
		Assert.Equal(new Vector3(0, 5, 0), Bead("Rod8_ounces", "Calculus2").transform.localPosition);
	}

	[Fact]
	public void BeadsMovedPastAGapAreCountedAsTheyMove()
	{
		Assert.Equal("Numerus est quattuor (4)", Screen("Rod7/Calculus2", "Rod7/Calculus4"));
		Assert.Equal("Numerus est quattuor (4) et quattuor unciae (4/12=triens)", Screen("Rod8_ounces/Calculus2", "Rod8_ounces/Calculus4"));
		Assert.Equal("Numerus est quattuor (4) et duae unciae (2/12=sextans)", Screen("Rod8_ounces/Calculus3"));
	}

	[Fact]
	public void LatinCardinals()
	{
		// The component is looked up by type name, as Build added it to LevelData.
		languageLatin latin = this.levelData.GetComponent("languageLatin") as languageLatin;
		Assert.Equal("nullus", latin.GetCardinal(0, "1S", "M"));
		Assert.Equal("unus", latin.GetCardinal(1, "1S", "M"));
		Assert.Equal("duodeviginti", latin.GetCardinal(18, "1P", "M"));
		Assert.Equal("undetriginta", latin.GetCardinal(29, "1P", "M"));
		Assert.Equal("nonaginta octo", latin.GetCardinal(98, "1P", "M"));
		Assert.Equal("ducenti quadraginta duo", latin.GetCardinal(242, "1P", "M"));
		Assert.Equal("mille", latin.GetCardinal(1000, "1P", "M"));
		Assert.Equal("viginti unum milia tria", latin.GetCardinal(21003, "1P", "N"));
		Assert.Equal("ducenta tria milia tres", latin.GetCardinal(203003, "1P", "M"));
		Assert.Equal("decies centena milia quingenta milia", latin.GetCardinal(1500000, "1P", "M"));
		Assert.Equal("nonagies centena milia nongenta nonaginta novem milia nongenti nonaginta novem", latin.GetCardinal(9999999, "1P", "M"));
	}
}
