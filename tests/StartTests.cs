/*
 * Feeds scripted console commands to the program's entry point with the prefs file and checks the
 * printed title-scene slideshow text and no engine exceptions.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheStartRunsItsInputAndPrintsWhatTheTitleDrew()
	{
		Console.SetIn(new StringReader("frames 2\nscreen\nquit\n"));
		string output = Printed(() => Program.Main(new string[] { PrefsFile }));
		Assert.Contains("scene title", output);
		Assert.Contains("TextMesh SlideshowContainer: \"Garden 1 - intro story\"", output);
		Assert.Empty(Engine.Exceptions);
	}
}
