/*
 * Drives the level browser's slideshow through simulated touches, direct SetIndex calls and
 * private fields set by name. It checks the slide index, the level name in the TextMesh under the
 * slide, the sounds printed to the console, and what Play and Done do. Each test begins with
 * LaterStart so the browser, not the splash page, is on screen. The private _index, _state,
 * _offset and _lastIndex fields are reached through reflection, so renaming them breaks these
 * tests only when they run.
 */
using System;
using UnityEngine;
using Xunit;

public class BrowserTests : GameTest
{
	static SlideshowContainer Slides()
	{
		return Find<SlideshowContainer>();
	}

	static int Index(SlideshowContainer slides)
	{
		return (int)Get(slides, "_index");
	}

	static string NameUnderSlide()
	{
		return Slides().GetComponent<TextMesh>().text;
	}

	static object SlideState(string name)
	{
		// Finds the non-public nested State enum so a test can force the slideshow into a named
		// state such as swiping or sliding; Enum.Parse throws if the name is not one of its
		// members.
		return Enum.Parse(typeof(SlideshowContainer).GetNestedType("State", System.Reflection.BindingFlags.NonPublic), name);
	}

	static string Tap(Rect arrow)
	{
		// Aims at the centre of the arrow's rectangle: for a rect at x 10 with width 40, the touch
		// lands at x 30.
		float x = arrow.x + arrow.width / 2, y = arrow.y + arrow.height / 2;
		return Printed(delegate
		{
			// The press and the release each get their own frame, so they are handled in separate
			// updates; the string returned is everything these two frames printed.
			Engine.PostTouch(TouchPhase.Began, x, y, 0, 0);
			Engine.Frame();
			Engine.PostTouch(TouchPhase.Ended, x, y, 0, 0);
			Engine.Frame();
		});
	}

	[Fact]
	public void TappingTheArrowsStepsThroughTheSlidesWithTheLevelNameAndASound()
	{
		LaterStart();
		Assert.Equal("Garden 1 - intro story", NameUnderSlide());

		Assert.Contains("ButtonSFX plays Slide", Tap(Scenes.BrowseRight));
		Assert.Equal(1, Index(Slides()));
		Assert.Equal("Garden 2 - master's potion", NameUnderSlide());
		Assert.True(IsDrawn("SlideShow_English_1"));

		Assert.Contains("ButtonSFX plays Slide", Tap(Scenes.BrowseLeft));
		Assert.Equal(0, Index(Slides()));
		Assert.Equal("Garden 1 - intro story", NameUnderSlide());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheArrowsWrapAtBothEnds()
	{
		LaterStart();
		Tap(Scenes.BrowseLeft);
		// Left from the first slide wraps to index 3, and right from there wraps back to 0, so
		// this table holds four slides.
		Assert.Equal(3, Index(Slides()));
		Assert.Equal("Final Hub", NameUnderSlide());

		Tap(Scenes.BrowseRight);
		Assert.Equal(0, Index(Slides()));
		Assert.Equal("Garden 1 - intro story", NameUnderSlide());
	}

	[Fact]
	public void ALevelMissingFromTheTableShowsNoName()
	{
		LaterStart();
		// The first level name is overwritten directly, and one frame lets the container refresh
		// its label; a name absent from the table must clear the label without raising an
		// exception.
		Slides()._levelNames[0] = "no_such_level";
		Engine.Frame();
		Assert.Equal("", NameUnderSlide());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SetIndexJumpsWhileStandingOrSwipingAndTheSlidesComeBackToRest()
	{
		LaterStart();
		SlideshowContainer slides = Slides();
		Assert.Contains("ButtonSFX plays Slide", Printed(() => slides.SetIndex(1)));
		Assert.Equal(1, Index(slides));

		Engine.Frame();
		// Forces a swipe that is 200 units along. SetIndex must still jump, and the next frame
		// must already have eased the offset partway toward zero, hence the range 1 to 199.
		Set(slides, "_state", SlideState("swiping"));
		Set(slides, "_offset", 200.0f);
		slides.SetIndex(2);
		Assert.Equal(2, Index(slides));
		Engine.Frame();
		Assert.InRange((float)Get(slides, "_offset"), 1.0f, 199.0f);

		// Six seconds is enough for the slides to settle: the state is back to stand, the offset
		// is exactly 0, and the index chosen mid-swipe is kept.
		Engine.Wait(6);
		Assert.Equal(SlideState("stand"), Get(slides, "_state"));
		Assert.Equal(0.0f, Get(slides, "_offset"));
		Assert.Equal(2, Index(slides));
		Assert.Equal("Garden 3 - 1st gomune", NameUnderSlide());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void WhileSlidingTheArrowStaysOnScreenAndFadesByTheOffsetsShareOfTheScreen()
	{
		LaterStart();
		// With the offset at -200, the previous arrow must stay within the screen, and its alpha
		// must fall by the offset's share of the width without dropping below 0.5.
		Set(Slides(), "_state", SlideState("sliding"));
		Set(Slides(), "_offset", -200.0f);
		Engine.Frame();
		DrawCall arrow = Drawn("ArrowPrevious");
		Assert.InRange(arrow.Rect.x, 0.0f, Screen.width - arrow.Rect.width);
		Assert.InRange(arrow.Alpha, 0.5f, 1.0f);
	}

	[Fact]
	public void SetIndexIsIgnoredWhileTheSlidesMove()
	{
		LaterStart();
		SlideshowContainer slides = Slides();
		// In each of the three moving states, SetIndex must do nothing, leaving both the index and
		// the state as they were.
		foreach (string moving in new[] { "sliding", "inertia", "scrolling" })
		{
			Set(slides, "_state", SlideState(moving));
			slides.SetIndex(2);
			Assert.Equal(0, Index(slides));
			Assert.Equal(SlideState(moving), Get(slides, "_state"));
		}
	}

	[Fact]
	public void PlayLoadsTheLevelOfTheSlideOnScreenAndStartsItsCounters()
	{
		// Clears the static current level first, so the assertion below proves that Play set it.
		SetStatic(typeof(ObjectCounterManager), "currentLevel", null);
		LaterStart();
		Tap(Scenes.BrowseRight);

		Click("play level");
		Assert.Equal("garden_2", Application.loadedLevelName);
		Assert.Equal("garden_2", GetStatic(typeof(ObjectCounterManager), "currentLevel"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheSlideshowDoneButtonPlaysItsSoundHidesItselfAndResetsTheLastIndex()
	{
		StartGame();
		Engine.Frame();
		// Show arrives by message to the Slideshow object, and the following frame draws it so
		// ButtonDone can be clicked.
		GameObject.Find("Slideshow").SendMessage("Show");
		Engine.Frame();

		Assert.Contains("DoneConfirmationSFX plays Done", Printed(() => Click("ButtonDone")));
		Engine.Frame();
		Assert.False(IsDrawn("ButtonDone"));
		// Done must set the last index to -1.
		Assert.Equal(-1, Get(Slides(), "_lastIndex"));
		Assert.Empty(Engine.Exceptions);
	}
}
