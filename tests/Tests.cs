// They share the example's scene, so they stay in one class.
using UnityEngine;
using Xunit;

public class Tests
{
	/// <summary>
	/// Redirects Console output into a string, so assertions can search everything Example.Main
	/// printed.
	/// </summary>
	static string Run(params string[] args)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Example.Main(args);
		return output.ToString();
	}

	[Fact]
	public void HighScoreText() => Assert.Equal("HighScore: u1, p1: 7", new HighScore("u1", "p1", 7).ToString());

	[Fact]
	public void PartiesLeaveTheScene()
	{
		Run();
		// By the end of the five simulated seconds, the parties must have been marked destroyed
		// and removed from Roots by Tick.
		Assert.DoesNotContain(GameObject.Roots, r => r.name.StartsWith("Party"));
	}

	[Fact]
	public void TappedPartiesScore() => Assert.Contains("Score: 5", Run("Party0", "Party1"));

	[Fact]
	public void NewBestOnlyAboveTheOld()
	{
		// PlayerPrefs lives in static memory, so the first run raises the best from 0 to 10, while
		// the second run scores 10 again and does not beat it.
		PlayerPrefs.SetInt("HighScore", 0);
		Assert.Contains("Score: 10, a new best", Run("Party0"));
		Assert.DoesNotContain("a new best", Run("Party0"));
	}

	[Theory]
	[InlineData("Rate", "OpenURL https://play.google.com/store/apps/details?id=com.example.whackabom")]
	[InlineData("FacebookLike", "facebook.com/sharer/sharer.php?u=https%3A%2F%2Fplay.google.com%2Fstore%2Fapps%2Fdetails%3Fid%3Dcom.example.whackabom&quote=I%20scored%2010%21")]
	[InlineData("Retry", "LoadLevel WhackABom")]
	public void Buttons(string button, string line) => Assert.Contains(line, Run("Party0", button));
}
