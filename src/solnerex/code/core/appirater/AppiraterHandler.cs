using solnerex.core.settings.playerPrefs.definitions;

namespace solnerex.core.appirater
{
	public class AppiraterHandler
	{
		#region MEMBERS

		/// <summary>
		/// Holds the packed text from the most recent SetupAppiraterText or UpdateAppiraterText
		/// call. It is static, so every caller shares whichever text was set last.
		/// </summary>
		private static string localizedMessageStrings = "";

		#endregion

		#region INTERFACE
		static private void _PopRateAppRequest(string locStrings)
		{
			Appirater.PopRateAppRequest();
		}

		static private void _ForcePopRateApp(string locStrings)
		{
			Appirater.ForcePopRateApp();
		}

		static private void _RemindUserLater()
		{
			Appirater.RemindUserLater();
		}

		static private void _ResetUserRateAppStatus()
		{
			Appirater.ResetUserRateAppStatus();
		}

		static private void _MarkSignificantEvent(string locStrings, IntPrefDefinition prefDefinition)
		{
			// Reads the pref's Value when this is called and passes that number, not the
			// definition itself. Later changes to the pref are not seen until this is called
			// again.
			Appirater.MarkSignificantEvent(prefDefinition.Value);
		}

		static private void _SetupAppiraterText(string header, string body, string rateTheAppButton, string remindMeLaterButton, string rejectButton)
		{
			Appirater.SetTexts(header, body, rateTheAppButton, remindMeLaterButton, rejectButton);
		}

		static private void _UpdateAppiraterText(string header, string body, string rateTheAppButton, string remindMeLaterButton, string rejectButton)
		{
			Appirater.SetTexts(header, body, rateTheAppButton, remindMeLaterButton, rejectButton);
		}
		#endregion

		#region SINGLETON WRAPPERS

		/// <summary>
		/// Pops the rate app dialog if our criteria have been met. Should be called when the app receives focus.
		/// </summary>
		public static void PopAppiraterMessage()
		{
			_PopRateAppRequest(getLocalizedMessageStrings());
		}

		/// <summary>
		/// Makes the rate app popup appear even if we haven't met the pop criteria. Should be called only by a menu item.
		/// </summary>
		public static void ForcePopAppiraterMessage()
		{
			_ForcePopRateApp(getLocalizedMessageStrings());
		}
		
		/// <summary>
		/// Sets up appirater text for both platforms before use.
		/// </summary>
		public static void SetupAppiraterText(string header, string body, string rateTheAppButton, string remindMeLaterButton, string rejectButton)
		{
			// Joins the five texts as key:value pairs separated by '$'. For example, header "Hi"
			// and body "Rate us" begin as "dialogHeader:Hi$dialogBody:Rate us$...". A '$' inside
			// any text would read as a separator to anything that splits on it.
			localizedMessageStrings = string.Format("dialogHeader:{0}$dialogBody:{1}$dialogRateNowButton:{2}$dialogRateLaterButton:{3}$dialogNoThanksButton:{4}", header, body, rateTheAppButton, remindMeLaterButton, rejectButton);

			_SetupAppiraterText(header, body, rateTheAppButton, remindMeLaterButton, rejectButton);
		}

		/// <summary>
		/// Updates appirater text for both platforms before use.
		/// </summary>
		public static void UpdateAppiraterText(string header, string body, string rateTheAppButton, string remindMeLaterButton, string rejectButton)
		{
			// Uses the same layout as SetupAppiraterText, so getLocalizedMessageStrings returns
			// one format whichever method ran last.
			localizedMessageStrings = string.Format("dialogHeader:{0}$dialogBody:{1}$dialogRateNowButton:{2}$dialogRateLaterButton:{3}$dialogNoThanksButton:{4}", header, body, rateTheAppButton, remindMeLaterButton, rejectButton);
			_UpdateAppiraterText(header, body, rateTheAppButton, remindMeLaterButton, rejectButton);
		}

		/// <summary>
		/// Call this to indicate that the user wants no action. Updates the reminder time and initiates a countdown until the next reminder.
		/// </summary>
		public static void RemindUserLaterToRate()
		{
			_RemindUserLater();
		}

		/// <summary>
		/// For debugging. Clears any info in appirater prefs so that user will return to the default state.
		/// </summary>
		public static void ResetUserRateAppSettings()
		{
			_ResetUserRateAppStatus();
		}

		/// <summary>
		/// Gives appirater a prefs object to look for that will indicate if the user has performed an action that we want them to rate the game after.
		/// </summary>
		public static void UpdateSignificantEventCount(IntPrefDefinition prefDefinition)
		{
			_MarkSignificantEvent(getLocalizedMessageStrings(), prefDefinition);
		}
		#endregion

		#region UTILITY
		public static string getLocalizedMessageStrings()
		{
			return localizedMessageStrings;
		}
		#endregion
	}
}
