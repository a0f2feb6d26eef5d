/*
 * Turns a birth-date text, or its UTF-8 bytes, into a DateTime. Both Parse overloads treat null as
 * empty input and pass it to ConvertStringToDateTime. That method strips everything except letters
 * and digits, then splits the rest into leading day digits, a month name looked up in
 * MonthNamesDictionary, and a final four-digit year; a bare year gives the first of January.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalbeVio.Wrapper.eIDReader
{
    public class DateOfBirthParser
    {
        public static DateTime? Parse(byte[] value)
        {
            return Parse(System.Text.Encoding.UTF8.GetString(value ?? new byte[0]));
        }

        public static DateTime? Parse(string value)
        {
            return ConvertStringToDateTime(value ?? string.Empty);
        }

        /// <summary>
        /// Keys are upper case and the default comparer is case-sensitive, so a lower-case month
        /// such as "jan" finds no entry and the parse returns null.
        /// </summary>
        private static readonly Dictionary<string, int> MonthNamesDictionary = new Dictionary<string, int>()
        {
            {"JAN", 01},
            {"FEV", 02},
            {"FEB", 02},
            {"MARS", 03},
            {"AVR", 04},
            {"APR", 04},
            {"MAI", 05},
            {"MEI", 05},
            {"JUIN", 06},
            {"JUN", 06},
            {"JUIL", 07},
            {"JUL", 07},
            {"AOUT", 08},
            {"AUG", 08},
            {"SEPT", 09},
            {"SEP", 09},
            {"OCT", 10},
            {"OKT", 10},
            {"NOV", 11},
            {"DEC", 12},
            {"DEZ", 12}
        };

        private static DateTime? ConvertStringToDateTime(string value)
        {
            var stringWithoutNonLetterAndDigits = new string(value.Where(char.IsLetterOrDigit).ToArray());

            // Four characters or fewer are read as a year alone: "1985" gives 1 January 1985,
            // while empty input fails TryParse and gives null.
            if (stringWithoutNonLetterAndDigits.Length <= 4)
            {
                // If there are only 4 characters left this should be the year part
                if (int.TryParse(stringWithoutNonLetterAndDigits, out var yearOnlyAsInt))
                {
                    return new DateTime(yearOnlyAsInt, 01, 01);
                }

                return null;
            }

            // Without a month name there is no day and month to split off.
            if (!stringWithoutNonLetterAndDigits.Any(char.IsLetter))
                return null;

            // The day is every digit before the first letter. Example: "01 JAN 1990" strips to
            // "01JAN1990"; its first letter is at index 2, so the day is "01", the year "1990",
            // and the middle 9 - 2 - 4 = 3 characters give "JAN".
            var lengthOfDayPart = stringWithoutNonLetterAndDigits.IndexOf(stringWithoutNonLetterAndDigits.ToCharArray().First(char.IsLetter));
            var dayPart = stringWithoutNonLetterAndDigits.Substring(0, lengthOfDayPart);
            var yearPart = stringWithoutNonLetterAndDigits.Substring(stringWithoutNonLetterAndDigits.Length - 4);

            var remainingPart = stringWithoutNonLetterAndDigits.Substring(lengthOfDayPart, stringWithoutNonLetterAndDigits.Length - dayPart.Length - yearPart.Length);

            if (remainingPart.StartsWith("M") && !remainingPart.EndsWith("I"))
            {
                // The M is also used for the month part. Manually correct invalid detection.
                remainingPart = "MARS";
            }

            if (MonthNamesDictionary.TryGetValue(remainingPart, out var monthPart) && int.TryParse(yearPart, out var yearAsInt) && int.TryParse(dayPart, out var dayAsInt))
            {
                return new DateTime(yearAsInt, monthPart, dayAsInt);
            }

            return null;
        }
    }
}
