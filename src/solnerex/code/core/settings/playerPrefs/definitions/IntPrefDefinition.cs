/*
 * Wraps one integer PlayerPrefs entry with no cached copy: reading Value gives the stored int, or
 * the default if the key is unset, and setting it overwrites that int.
 */
using UnityEngine;

namespace solnerex.core.settings.playerPrefs.definitions
{
	public class IntPrefDefinition
	{
		private string key;
		private int defaultValue;

		public IntPrefDefinition(string key, int defaultValue)
		{
			this.key = key;
			this.defaultValue = defaultValue;
		}

		public int Value
		{
			get { return PlayerPrefs.GetInt(key, defaultValue); }
			set { PlayerPrefs.SetInt(key, value); }
		}
	}
}
