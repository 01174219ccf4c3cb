using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheStartRunsItsInputAndPrintsWhatTheTitleDrew()
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetIn(new StringReader("frames 2\nscreen\nquit\n"));
		Console.SetOut(output);
		try
		{
			Program.Main(new string[] { PrefsFile });
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("scene title", output.ToString());
		Assert.Contains("TextMesh SlideshowContainer: \"Garden 1 - intro story\"", output.ToString());
		Assert.Empty(Engine.Exceptions);
	}
}
