/*
 * Converts a decimal to words. It truncates the value, returns the zero word directly, and sets
 * the sign aside. The magnitude is then split into three-digit groups from the lowest up.
 * PersianGroup or EnglishGroup words each group, and the scale word at the group's index is
 * appended. Persian joins both the words within a group and the groups themselves with " و ";
 * English joins with spaces and hyphenates tens with units.
 */
using System;
using System.Collections.Generic;

namespace CommonLib.NumberToWordsLib
{
    /// <summary>
    /// Writes a number out in Persian or English words, e.g. 321000 gives
    /// "سیصد و بیست و یک هزار" or "three hundred twenty-one thousand". The fraction is dropped.
    /// </summary>
    public static class NumberToWordsConverter
    {
        static readonly string[] PersianOnes = { "", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه" };
        static readonly string[] PersianTeens = { "ده", "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده" };
        static readonly string[] PersianTens = { "", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود" };
        static readonly string[] PersianHundreds = { "", "صد", "دویست", "سیصد", "چهارصد", "پانصد", "ششصد", "هفتصد", "هشتصد", "نهصد" };
        /// <summary>
        /// Scale words by group index: index 0 is empty for units and index 1 means thousands.
        /// decimal's maximum, about 7.9×10^28, has 29 digits and so at most ten groups, indexes 0
        /// to 9, which these ten entries cover.
        /// </summary>
        static readonly string[] PersianThousands = { "", "هزار", "میلیون", "میلیارد", "تریلیون", "تریلیارد", "کوادریلیون", "کوادریلیارد", "کوینتیلیون", "کوینتیلیارد" };
        static readonly string[] EnglishOnes = { "", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine" };
        static readonly string[] EnglishTeens = { "ten", "eleven", "twelve", "thirteen", "fourteen", "fifteen", "sixteen", "seventeen", "eighteen", "nineteen" };
        static readonly string[] EnglishTens = { "", "", "twenty", "thirty", "forty", "fifty", "sixty", "seventy", "eighty", "ninety" };
        static readonly string[] EnglishThousands = { "", "thousand", "million", "billion", "trillion", "quadrillion", "quintillion", "sextillion", "septillion", "octillion" };

        public static string ToWords(decimal number, Language language)
        {
            bool persian = language == Language.Persian;
            number = decimal.Truncate(number);
            if (number == 0)
                return persian ? "صفر" : "zero";
            // The sign is taken before Math.Abs, so -5 gives "minus five" or "منفی پنج".
            string sign = number < 0 ? (persian ? "منفی " : "minus ") : "";
            number = Math.Abs(number);

            // The number is cut into groups of three digits, lowest first; each non-zero group is
            // written with its scale word and the groups are joined highest first.
            var parts = new List<string>();
            for (int group = 0; number > 0; group++, number = decimal.Truncate(number / 1000))
            {
                // Worked example for 321000: group 0 has value 0 and is skipped; after dividing by
                // 1000, group 1 has value 321, which is worded and paired with "thousand".
                int value = (int)(number % 1000);
                if (value == 0)
                    continue;
                string words = persian ? PersianGroup(value) : EnglishGroup(value);
                string scale = persian ? PersianThousands[group] : EnglishThousands[group];
                // Inserting at the front puts higher groups first; 1001 gives "one thousand" then
                // "one", joined as "one thousand one".
                parts.Insert(0, scale == "" ? words : words + " " + scale);
            }
            return sign + string.Join(persian ? " و " : " ", parts);
        }

        static string PersianGroup(int value)
        {
            var words = new List<string>();
            if (value >= 100)
                words.Add(PersianHundreds[value / 100]);
            int rest = value % 100;
            // Values 10 to 19 take a single teens word. Otherwise tens and units are worded
            // separately, so 21 gives "بیست و یک" and 20 gives only "بیست".
            if (rest >= 10 && rest < 20)
                words.Add(PersianTeens[rest - 10]);
            else
            {
                if (rest >= 20)
                    words.Add(PersianTens[rest / 10]);
                if (rest % 10 != 0)
                    words.Add(PersianOnes[rest % 10]);
            }
            return string.Join(" و ", words);
        }

        static string EnglishGroup(int value)
        {
            var words = new List<string>();
            // value is below 1000, so value / 100 is between 1 and 9 here.
            if (value >= 100)
                words.Add(EnglishOnes[value / 100] + " hundred");
            int rest = value % 100;
            if (rest >= 10 && rest < 20)
                words.Add(EnglishTeens[rest - 10]);
            else if (rest >= 20)
                words.Add(EnglishTens[rest / 10] + (rest % 10 != 0 ? "-" + EnglishOnes[rest % 10] : ""));
            else if (rest > 0)
                words.Add(EnglishOnes[rest]);
            return string.Join(" ", words);
        }
    }
}
