/*
 * Maps a stored FactorForushDetailM line into a NewFactorDetailM, expressing it in the line's
 * composite unit when one is set, and wraps a number-to-words call.
 */
using LorviTra.Models;
using DataAccessLib.Models;

using System.Windows;

namespace LorviTra.Converters
{
    public class CommonConverters
    {
        public NewFactorDetailM FactorForushDetailToFactorDetailM(DataAccessLib.Models.FactorForushDetailM detail)
        {
            // Qty is divided by the composite unit's Nesbat, so Qty 24 with Nesbat 12 becomes 2.
            // Without a composite unit the divisor is 1 and Qty is unchanged.
            NewFactorDetailM Detail = new NewFactorDetailM()
            {
                Kala = detail.Kala,
                Anbar = detail.Anbar,
                Fee = detail.Fee,
                Qty = detail.Qty / (detail.VahedTarkibi == null ? 1 : detail.VahedTarkibi.Nesbat),
                Sharh = detail.Tozihat,
                DarsadAvarez = detail.DarsadAvarez,
                DarsadMaliat = detail.DarsadMaliat,
                DarsadTakhfif = detail.DarsadTakhfif,
                FeeAvarez = detail.FeeAvarez,
                FeeMaliat = detail.FeeMaliat,
                FeeTakhfif = detail.FeeTakhfif,
            };
            // The four sale prices come from the composite unit when there is one, and otherwise
            // from the item, so the prices match the unit that Qty is expressed in.
            Detail.FeeForush1 = detail.VahedTarkibi == null ? detail.Kala.FeeForush1 : detail.VahedTarkibi.FeeForush1;
            Detail.FeeForush4 = detail.VahedTarkibi == null ? detail.Kala.FeeForush4 : detail.VahedTarkibi.FeeForush4;
            Detail.FeeForush3 = detail.VahedTarkibi == null ? detail.Kala.FeeForush3 : detail.VahedTarkibi.FeeForush3;
            Detail.FeeForush2 = detail.VahedTarkibi == null ? detail.Kala.FeeForush2 : detail.VahedTarkibi.FeeForush2;
            Detail.Tot1 = detail.Tot1;
            DataAccessLib.Interfaces.IVahed vahedTarkibi = detail.VahedTarkibi;
            // Vahed follows the same rule, using the composite unit if set and otherwise the
            // item's own unit.
            Detail.Vahed = vahedTarkibi ?? detail.Kala.Vahed;
            return Detail;
        }

        /// <summary>
        /// The amount in words, e.g. for the amount-in-words field of a printed invoice.
        /// </summary>
        public string NumberToText(decimal _Number, CommonLib.NumberToWordsLib.Language _Language)
        {
            return CommonLib.NumberToWordsLib.NumberToWordsConverter.ToWords(_Number, _Language);
        }
    }
}
