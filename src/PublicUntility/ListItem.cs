/*
 * Pairs a string key with a string value; ToString returns the key, so list controls that show
 * items through ToString display the key.
 */
using System;

namespace PublicUntility
{
	/// <summary>
	/// Description of PublicTypes.
	/// </summary>
	public class ListItem
	{
		private String key;
		private String value;
		public String Key
		{
			get { return key; }
			set { key = value; }
		}
		public String Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public ListItem(String pKey, String pValue)
		{
			Key = pKey;
			Value = pValue;
		}

		public override string ToString()
		{
			return Key;
		}
	}
}
