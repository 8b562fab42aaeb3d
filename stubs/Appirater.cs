// Stand-in for the phone's native Appirater plugin: its state kept in memory, its dialog written to the console.
using System;

public static class Appirater
{
	private const int SignificantEventsUntilPrompt = 3;
	static private readonly TimeSpan TimeBeforeReminding = TimeSpan.FromDays(1);

	static private string[] texts = new string[5];
	static private int significantEvents;
	static private DateTime reminderRequestDate = DateTime.MinValue;

	public static void SetTexts(string header, string body, string rateButton, string laterButton, string rejectButton)
	{
		texts = new string[] { header, body, rateButton, laterButton, rejectButton };
	}

	public static void PopRateAppRequest()
	{
		if (significantEvents >= SignificantEventsUntilPrompt && DateTime.UtcNow - reminderRequestDate >= TimeBeforeReminding)
		{
			ForcePopRateApp();
		}
	}

	public static void ForcePopRateApp()
	{
		Console.WriteLine("{0}\n{1}\n[{2}] [{3}] [{4}]", texts);
	}

	public static void RemindUserLater()
	{
		reminderRequestDate = DateTime.UtcNow;
	}

	public static void ResetUserRateAppStatus()
	{
		significantEvents = 0;
		reminderRequestDate = DateTime.MinValue;
	}

	public static void MarkSignificantEvent(int count)
	{
		significantEvents = count;
		PopRateAppRequest();
	}
}
