/*
 * Represents one editable line of a manual entry grid, holding an account, description text and
 * two amounts. Validation goes through IDataErrorInfo: the indexer checks Hesab and the
 * Bedehkar/Bestankar pair, and Error asks that indexer about every property. IEditableObject
 * support keeps a private backup copy from BeginEdit, so CancelEdit can restore the six values and
 * EndEdit drops the copy.
 */
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System.ComponentModel;

namespace LorviTra.Models
{
    public class ManualSanadDetailItemM : ViewModelBase, IDataErrorInfo, IEditableObject
    {
        public ManualSanadDetailItemM()
        {
            PublicMethods.SetDefaultValues(this);
        }
        public int Radif { get => radif; set { if (radif != value) { radif = value; RaisePropertyChanged(); } } }
        public HesabM Hesab { get => hesab; set { if (hesab != value) { hesab = value; RaisePropertyChanged(); } } }
        public string Sharh { get => sharh; set { if (sharh != value) { sharh = value; RaisePropertyChanged(); } } }
        public decimal Bedehkar { get => bedehkar; set { if (bedehkar != value) { bedehkar = value; RaisePropertyChanged(); } } }
        public decimal Bestankar { get => bestankar; set { if (bestankar != value) { bestankar = value; RaisePropertyChanged(); } } }
        public bool IsFavoriteSharh { get => isFavoriteSharh; set { if (isFavoriteSharh != value) { isFavoriteSharh = value; RaisePropertyChanged(); } } }

        public string Error
        {
            get
            {
                // Reflection covers every public property, including Error, the indexer and
                // inherited ones. The indexer's default case returns empty for those, so only
                // Hesab, Bedehkar or Bestankar can produce a message, and the first one
                // GetProperties lists wins.
                foreach (var prop in GetType().GetProperties())
                {
                    if (this[prop.Name] != string.Empty)
                    {
                        return this[prop.Name];
                    }
                }
                return string.Empty;
            }
        }
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case nameof(Hesab):
                        return Hesab == null ? "حساب تفصیلی را مشخص نمائید" : string.Empty;
                    case nameof(Bedehkar):
                    case nameof(Bestankar):
                        // Both amount columns share one rule, so both cells show the message at
                        // once. The line is invalid only when both amounts are zero: Bedehkar 0
                        // with Bestankar 500 passes, 0 with 0 fails, and negative amounts pass.
                        return Bedehkar == 0 && Bestankar == 0 ? "مبلغ ورودی نامعتبر است" : string.Empty;
                    default:
                        return string.Empty;
                }
            }
        }

        public void BeginEdit()
        {
            // A repeated BeginEdit keeps the existing snapshot rather than replacing it with the
            // current values.
            if (backup != null)
            {
                return;
            }
            // Building the backup runs the constructor's SetDefaultValues too. Hesab is copied as
            // the same instance, not cloned.
            backup = new ManualSanadDetailItemM()
            {
                Bedehkar = this.Bedehkar,
                Bestankar = this.Bestankar,
                Sharh = this.Sharh,
                IsFavoriteSharh = this.IsFavoriteSharh,
                Hesab = this.Hesab,
                Radif = this.Radif,
            };
        }
        public void EndEdit()
        {
            backup = null;
        }
        /// <summary>
        /// The restore goes through the setters, so PropertyChanged fires for each value that
        /// differs. backup is left in place here; only EndEdit sets it back to null.
        /// </summary>
        public void CancelEdit()
        {
            if (backup == null)
            {
                return;
            }
            this.Bedehkar = backup.Bedehkar;
            this.Bestankar = backup.Bestankar;
            this.Sharh = backup.Sharh;
            this.IsFavoriteSharh = backup.IsFavoriteSharh;
            this.Hesab = backup.Hesab;
            this.Radif = backup.Radif;
        }

        private int radif;
        private HesabM hesab;
        private string sharh;
        private decimal bedehkar;
        private decimal bestankar;
        private bool isFavoriteSharh;
        private ManualSanadDetailItemM backup;
    }
}
