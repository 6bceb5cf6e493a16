/*
 * Process-wide key/value store reached through Session.Current. Reading a missing key gives null
 * instead of throwing, setting a key adds or overwrites it, and Delete on a missing key does
 * nothing.
 */
using System.Collections.Generic;

namespace ZENVAREL.Droid.Support
{
	/// <summary>
	/// Shared Session object
	/// </summary>
	public class Session
	{
		public static Session Current = new Session();

		private Dictionary<string, object> Data = new Dictionary<string, object>();

		public object this[string key]
		{
			get
			{
				if (!Data.ContainsKey(key))
					return null;

				return Data[key];
			}
			set
			{
				if (!Data.ContainsKey(key)) 				
					Data.Add(key, null);

				Data[key] = value;
			}	
		}
		
		public void Delete(string key)
		{
			Data.Remove(key);	
		}		
	}
}
