/*
 * Fills numbered placeholders {0}, {1}, and so on in a formula string with values taken in order,
 * either from a given list or from a row's numbered Property members, alongside small conversion
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorviTra.Models;
using LorviTra.CustomControls;
using DataAccessLib;

namespace LorviTra
{
    public static partial class PublicMethods
    {
        /// <summary>
        /// The models' defaults: strings become empty and numbers zero, as
        /// CommonLib.PublicMethods.SetDefaultValues sets them.
        /// </summary>
        public static void SetDefaultValues(this object _Object)
        {
            CommonLib.PublicMethods.SetDefaultValues(_Object);
        }

        /// <summary>
        /// A number stored as text in a setting; text that does not parse reads as 0.
        /// </summary>
        public static double ToDoubleEJ(this string _Value)
        {
            // TryParse uses the current culture; null or text such as abc gives 0.
            return double.TryParse(_Value, out double _Result) ? _Result : 0;
        }

        public static string ReplaceDynamicTags(DynamicHesabRowM currentRow, List<string> dynamicTags,object item=null,string formulMohasebeh=null)
        {
            int index = 0;
            // index grows once per tag, so with the tags a and b the formula {0}*{1} becomes a*b.
            dynamicTags.ForEach(d => formulMohasebeh = formulMohasebeh.Replace("{" + index++ + "}", d));

            return formulMohasebeh;
        }
        public static string ReplaceDynamicTags(DynamicHesabRowM currentRow, Dictionary<DataAccessLib.Models.PropertyTypeEnum, int> dynamicTags)
        {
            object DynamicItem;
            // FormulMohasebehDynamicHesabball is used whenever it is not null.
            string formulMohasebeh = currentRow.FormulMohasebehDynamicHesabball ?? currentRow.FormulMohasebehDynamicHesab;
            int index = 0;
            // The placeholder number is the entry's position in the dictionary's enumeration, not
            // its Value; the Value picks the member named Property plus that number. With entries
            // Number to 3 and ListOfStrings to 5, {0} gets Property3's text and {1} gets the Value
            // of Property5's list item.
            dynamicTags.Select(item =>
            {
                string replaceValue;
                if (item.Key == DataAccessLib.Models.PropertyTypeEnum.ListOfNumbers || item.Key == DataAccessLib.Models.PropertyTypeEnum.ListOfStrings)
                {
                    if (!currentRow.TryGetMember($@"Property{item.Value}", out DynamicItem))
                        return string.Empty;
                    // A member that is not a HesabListPropertyItemM, or whose Value is null,
                    // yields empty text.
                    replaceValue = (DynamicItem as DataAccessLib.Models.HesabListPropertyItemM)?.Value ?? string.Empty;
                }
                else if (item.Key == DataAccessLib.Models.PropertyTypeEnum.Number || item.Key == DataAccessLib.Models.PropertyTypeEnum.String)

                {
                    if (!currentRow.TryGetMember($@"Property{item.Value}", out DynamicItem))
                        return string.Empty;
                    replaceValue = DynamicItem?.ToString();
                    if (replaceValue == null)
                        return string.Empty;
                }
                else
                    replaceValue = string.Empty;

                return replaceValue;
            }).ToList().ForEach(replaceValue => formulMohasebeh = formulMohasebeh.Replace("{" + index++ + "}", replaceValue));

            return formulMohasebeh;
        }

    }


}
