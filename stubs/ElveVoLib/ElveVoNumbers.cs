// Stand-in for ElveVoLib's ElveVoNumbers (the maker's library, not available): numbers parsed
// from a value's text.
using System;
using System.Globalization;

namespace ElveVoLib
{
    public static class ElveVoNumbers
    {
        /// <summary>
        /// The value's text as a whole number (rounded); text that is no number gives 0, or throws
        /// a FormatException when throwOnError is set.
        /// </summary>
        public static int GetIntegerNumber(this object value, bool throwOnError = false)
        {
            return (int)Math.Round(Parse(value, throwOnError), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The value's text as a number rounded to the given decimals; text that is no number
        /// gives 0.
        /// </summary>
        public static double GetDoubleNumber(this object value, int decimals)
        {
            return Math.Round(Parse(value, false), decimals, MidpointRounding.AwayFromZero);
        }

        private static double Parse(object value, bool throwOnError)
        {
            var text = Convert.ToString(value, CultureInfo.InvariantCulture)?.Trim();
            if (double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out var number)) return number;
            if (throwOnError) throw new FormatException("Not a number: " + text);
            return 0;
        }
    }
}
