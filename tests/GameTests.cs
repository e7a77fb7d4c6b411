/*
 * Drives the example program with scripted input lines and checks what it prints: each test builds
 * a fresh scene, runs commands separated by semicolons, and asserts that each expected piece
 * appears in the captured console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	StringWriter output = new();

	/// <summary>
	/// xUnit creates a new instance for each test, so every test redirects the output and rebuilds
	/// the scene before it runs.
	/// </summary>
	public GameTests() { Console.SetOut(output); Program.Build(); }

	string Check(string lines, string seen = "")
	{
		foreach (var line in lines.Split(';')) Program.Do(line);
		var printed = output.ToString();
		// Clearing the buffer means each Check sees only the output of its own lines.
		output.GetStringBuilder().Clear();
		foreach (var part in seen.Split(';')) Assert.Contains(part, printed);
		return printed;
	}

	[Fact]
	public void BossPatrols() => Check("tap Play;wait 4.1;wait 6.2;wait 17.1", "BossLook shown;BossWalk2;BossAlert hidden;WorkingGirl shown");

	[Fact]
	public void BrushFollowsThePointerAndItsTask() => Check("tap Play;mouse 500 300;wait 0.05;look BrushFollower;tap Task2;look Brush;tap Task1", "(100, 55, 0);(20, -35, 0) task2 brush;Brush hidden");

	[Fact]
	public void OpenTaskGetsHerFired() => Check("tap Play;tap Task1;wait 6.2", "firedBoss;TaskButtons hidden;FiredGirl shown;You're fired!;GameOver shown");

	[Fact]
	public void RestartBeginsAgain() => Check("tap Play;tap Task1;wait 6.2;tap Restart;wait 6.2", "MainBoss shown;TaskButtons shown;BossWalk2");

	[Fact]
	public void MoreGamesOpensItsList()
	{
		Check("tap MoreGamesButton;wait 1;look Header;tap Row", "Header (0, 240, -0.2);RowTitle: Desk Tidy;Opening https://play.example/plane");
		Assert.NotNull(GameObject.Find("RowIcon").GetComponent<Renderer>().material.mainTexture);
	}

	[Fact]
	public void CloseReturnsToTheMenu() => Assert.DoesNotContain("Row", Check("tap MoreGamesButton;tap Close;wait 1", "click;MoreGames hidden;Menu shown"));

	[Fact]
	public void ClosingTheAdHidesItsFadeLayer()
	{
		Check("tap CloseInterstitial", "FadeLayer shown;FadeLayer hidden");
		Assert.Empty(Check("tap CloseInterstitial"));
	}
}
