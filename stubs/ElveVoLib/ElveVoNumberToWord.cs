// Stand-in for ElveVoLib's ElveVoNumberToWord (not served): an amount in English words with its
// currency, written from RptVoucher's call.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ElveVoLib
{
    public static class ElveVoNumberToWord
    {
        private static readonly string[] Ones =
        {
            "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven",
            "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen"
        };
        private static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
        // Enough groups for decimal.MaxValue.
        private static readonly string[] Scales =
        {
            "", "Thousand", "Million", "Billion", "Trillion", "Quadrillion", "Quintillion", "Sextillion", "Septillion", "Octillion"
        };

        /// <summary>
        /// E.g. ("1500.5", "USD", "and", "Cents", "Only") gives "One Thousand Five Hundred USD and
        /// Fifty Cents Only"; with no cents "One Thousand Five Hundred USD Only". The amount is
        /// read in the current culture (as the caller wrote it), rounded to cents; empty if it is
        /// not a number.
        /// </summary>
        public static string ChangeCurrencyToWords(string amount, string currency, string andWord, string centsWord, string onlyWord)
        {
            decimal value;
            if (!decimal.TryParse(amount, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value)) return "";
            var negative = value < 0;
            value = Math.Round(Math.Abs(value), 2, MidpointRounding.AwayFromZero);
            var whole = decimal.Truncate(value);
            var cents = (int)((value - whole) * 100);

            var parts = new List<string>();
            if (negative) parts.Add("Minus");
            parts.Add(Words(whole));
            parts.Add(currency);
            if (cents > 0)
            {
                parts.Add(andWord);
                parts.Add(Words(cents));
                parts.Add(centsWord);
            }
            parts.Add(onlyWord);
            return string.Join(" ", parts.FindAll(p => !string.IsNullOrWhiteSpace(p)));
        }

        private static string Words(decimal number)
        {
            if (number == 0) return Ones[0];
            var groups = new List<string>();
            for (var scale = 0; number > 0; scale++, number = decimal.Truncate(number / 1000))
            {
                var group = (int)(number % 1000);
                if (group == 0) continue;
                groups.Insert(0, (Hundreds(group) + " " + Scales[scale]).Trim());
            }
            return string.Join(" ", groups);
        }

        private static string Hundreds(int number)
        {
            var words = new List<string>();
            if (number >= 100) words.Add(Ones[number / 100] + " Hundred");
            number %= 100;
            if (number >= 20) words.Add(number % 10 == 0 ? Tens[number / 10] : Tens[number / 10] + " " + Ones[number % 10]);
            else if (number > 0) words.Add(Ones[number]);
            return string.Join(" ", words);
        }
    }
}
