/*
 * Tests when AppiraterHandler shows the rating dialog by sending the console to a string and
 * counting the button rows printed there. The constructor calls the handler's reset because the
 * rating state is static and would otherwise carry over from one test instance to the next.
 */
using System;
using System.IO;
using solnerex.core.appirater;
using solnerex.core.settings.playerPrefs.definitions;
using Xunit;

public class AppiraterHandlerTests
{
	private StringWriter console = new StringWriter();
	private IntPrefDefinition levelsWon = new IntPrefDefinition("levelsWon", 0);

	public AppiraterHandlerTests()
	{
		Console.SetOut(console);
		AppiraterHandler.ResetUserRateAppSettings();
		AppiraterHandler.SetupAppiraterText("Rate us", "Enjoying it?", "Rate", "Later", "No");
	}

	private void WinLevels(int count)
	{
		levelsWon.Value = count;
		AppiraterHandler.UpdateSignificantEventCount(levelsWon);
	}

	private int DialogsShown()
	{
		// Each dialog prints "[Rate]" once, so n dialogs split the output into n+1 pieces; one
		// dialog gives two pieces and a count of 1.
		return console.ToString().Split("[Rate]").Length - 1;
	}

	[Fact]
	public void UpdatedTextIsGivenAndShownByForcedPop()
	{
		AppiraterHandler.UpdateAppiraterText("Like it?", "Tell us", "Yes", "Soon", "Never");
		Assert.Equal("dialogHeader:Like it?$dialogBody:Tell us$dialogRateNowButton:Yes$dialogRateLaterButton:Soon$dialogNoThanksButton:Never", AppiraterHandler.getLocalizedMessageStrings());
		AppiraterHandler.ForcePopAppiraterMessage();
		Assert.Equal("Like it?\nTell us\n[Yes] [Soon] [Never]\n", console.ToString());
	}

	[Fact]
	public void DialogPopsOnceThePrefReachesTheThreshold()
	{
		WinLevels(2);
		AppiraterHandler.PopAppiraterMessage();
		Assert.Equal(0, DialogsShown());
		// The test expects the update that brings the count to 3 to pop a dialog by itself, and
		// the explicit pop that follows adds a second one.
		WinLevels(3);
		AppiraterHandler.PopAppiraterMessage();
		Assert.Equal(2, DialogsShown());
	}

	[Fact]
	public void RemindLaterHoldsPopButNotForcedPop()
	{
		WinLevels(3);
		AppiraterHandler.RemindUserLaterToRate();
		// The reminder holds the ordinary pop, so the count stays at the one dialog shown when the
		// third win was reported.
		AppiraterHandler.PopAppiraterMessage();
		Assert.Equal(1, DialogsShown());
		AppiraterHandler.ForcePopAppiraterMessage();
		Assert.Equal(2, DialogsShown());
	}

	[Fact]
	public void ResetStartsTheCountAgainAndForgetsTheReminder()
	{
		WinLevels(3);
		AppiraterHandler.RemindUserLaterToRate();
		AppiraterHandler.ResetUserRateAppSettings();
		AppiraterHandler.PopAppiraterMessage();
		Assert.Equal(1, DialogsShown());
		// The count is expected to pop at once, which shows that the reset cleared the earlier
		// reminder.
		WinLevels(3);
		Assert.Equal(2, DialogsShown());
	}
}
