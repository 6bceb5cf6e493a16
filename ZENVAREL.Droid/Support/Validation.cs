/*
 * Input checks for form fields; each EditText overload passes the field's Text to its string
 * version.
 */
using System.Text.RegularExpressions;
using Android.Widget;

namespace ZENVAREL.Droid.Support
{
	public static class Validation
	{
		public static bool IsMinLengthValid(string value, int length = 1)
		{
			// The default length of 1 means "not empty".
			return value.Length >= length;
		}

        public static bool IsMinLengthValid(EditText field, int length = 1)
        {
            return IsMinLengthValid(field.Text, length);
        }

		public static bool IsLengthInRange(string value, int min, int max)
		{
			// Both bounds are inclusive: with min 2 and max 5, "ab" and "abcde" pass.
			return value.Length >= min && value.Length <= max;
		}

        public static bool IsLengthInRange(EditText value, int min, int max )
        {
            return IsLengthInRange(value.Text, min, max);
        }

		public static bool IsEmailValid(string value)
		{
			Regex parse = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
			return parse.IsMatch(value);
		}

        public static bool IsEmailValid(EditText field)
        {
            return IsEmailValid(field.Text);
        }
	}
}
