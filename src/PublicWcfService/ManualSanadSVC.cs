/*
 * Accepts a manual accounting voucher over the service. Each caller row names its account by code
 * and becomes a numbered row against a DataContext opened on the caller's connection string. The
 * list goes to the sanad Helper, whose result and out values come back unchanged. ManualSanadM is
 * the wire form of one row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using DataAccessLib;
using LorviTra.Models;
using Helper = LorviTra.BLL.Sanad.Helper;

namespace PublicWcfService
{
    public class ManualSanadSVC : IManualSanadSVC
    {
        /// <summary>
        /// Rows are numbered from 1 in the order received, so the third item becomes Radif 3. Each
        /// row costs one account lookup when ToList runs.
        /// </summary>
        public bool Insert(string _ConnectionString, string _DateShamsi, string _Tozihat, int _UserID, List<ManualSanadM> _Items, out long _SanadID, out string _shomarehSanad, out string _ErrorMessage)
        {
            DataContext ctx = new DataContext(_ConnectionString, false);
            using (Helper SanadHlp = new Helper(ctx))
            {
                // An unknown account code leaves Hesab null, which SaveNewManualSanad reports by row.
                var items = _Items.Select((x, i) => new NewAddEditManualSanadM
                {
                    Radif = i + 1,
                    Hesab = ctx.Hesabs.FirstOrDefault(h => h.Code == x.CodeHesab),
                    Sharh = x.Sharh,
                    Bedehkar = x.Bedehkar,
                    Bestankar = x.Bestankar,
                    Tozihat = x.Tozihat
                }).ToList();
                // An unknown _UserID reaches the save as a null user, since Find gives null when
                // no row has that key.
                return SanadHlp.SaveNewManualSanad(_DateShamsi, items, out _ErrorMessage, out _SanadID, out _shomarehSanad, _Tozihat, ctx.Users.Find(_UserID));
            }
        }
    }

    [DataContract()]
    public class ManualSanadM
    {
        [DataMember]
        public string CodeHesab { get; set; }

        [DataMember]
        public string Sharh { get; set; }

        [DataMember]
        public decimal Bedehkar { get; set; }

        [DataMember]
        public decimal Bestankar { get; set; }

        [DataMember]
        public string Tozihat { get; set; }
    }
}
