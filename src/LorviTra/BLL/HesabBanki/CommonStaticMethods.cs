using DataAccessLib;
using DataAccessLib.Models;
using System.Data.Entity;
using System.Linq;

namespace LorviTra.BLL.HesabBanki
{
    public static class CommonStaticMethods
    {
        /// <summary>
        /// The bank account's own ledger account: the account linked to it under group "1", as
        /// InsertMyHesabBanki opens it. With _InLocal the accounts added to the context and not
        /// saved yet are searched first.
        /// </summary>
        public static HesabM FindHesabMoeinBank(HesabBankiM _HesabBanki, DataContext _db, bool _InLocal = false)
        {
            return FindRelatedHesab(_HesabBanki, _db, _InLocal, "1");
        }

        /// <summary>
        /// The account the bank's charges (such as card-terminal fees) are posted to: the account
        /// linked to the bank account under group "3".
        /// </summary>
        public static HesabM FindHesabKosuratBank(HesabBankiM _HesabBanki, DataContext _db, bool _InLocal = false)
        {
            return FindRelatedHesab(_HesabBanki, _db, _InLocal, "3");
        }

        private static HesabM FindRelatedHesab(HesabBankiM _HesabBanki, DataContext _db, bool _InLocal, string _GroupCode)
        {
            HesabM hesab = null;
            if (_InLocal)
                hesab = _db.Hesabs.Local.FirstOrDefault(h => h.RelatedHesabBanki == _HesabBanki && h.Parent?.Code == _GroupCode);
            return hesab ?? _db.Hesabs.Include(h => h.RelatedHesabBanki)
                .FirstOrDefault(h => h.RelatedHesabBankiID == _HesabBanki.ID && h.Parent.Code == _GroupCode);
        }
    }
}
