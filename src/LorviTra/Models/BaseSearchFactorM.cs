/*
 * Plain bindable data holder. Each setter stores the value and raises PropertyChanged through
 * MvvmLight's expression overload on every assignment, even when the value is unchanged. No
 * property depends on another, and nothing is validated.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class BaseSearchFactorM : ViewModelBase
    {

        long id;

        /// <summary>
        /// ID and Serial read 0 and OldID reads null until they are set.
        /// </summary>
        public long ID
        {
            get { return id; }
            set { id = value;RaisePropertyChanged ( () => ID); }
        }

        long serial;

        public long Serial
        {
            get { return serial; }
            set { serial = value;RaisePropertyChanged ( () => Serial); }
        }

        long? hesabID_Points;
        /// <summary>
        /// OldID is kept in the field hesabID_Points, so the field name does not match the
        /// property.
        /// </summary>
        public long? OldID
        {
            get { return hesabID_Points; }
            set { hesabID_Points = value;RaisePropertyChanged ( () => OldID); }
        }

        decimal sanadPrice;

        /// <summary>
        /// Tot4 is kept in the field sanadPrice.
        /// </summary>
        public decimal Tot4
        {
            get { return sanadPrice; }
            set { sanadPrice = value;RaisePropertyChanged ( () => Tot4); }
        }

        string dateShamsi;

        public string DateShamsi
        {
            get { return dateShamsi; }
            set { dateShamsi = value;RaisePropertyChanged ( () => DateShamsi); }
        }

        string hesab;

        public string Hesab
        {
            get { return hesab; }
            set { hesab = value;RaisePropertyChanged ( () => Hesab); }
        }

        string insertedBy;

        public string InsertedBy
        {
            get { return insertedBy; }
            set { insertedBy = value;RaisePropertyChanged ( () => InsertedBy); }
        }

        string editedBy;

        public string EditedBy
        {
            get { return editedBy; }
            set { editedBy = value;RaisePropertyChanged ( () => EditedBy); }
        }

        string confirmedBy;

        public string ConfirmedBy
        {
            get { return confirmedBy; }
            set { confirmedBy = value;RaisePropertyChanged ( () => ConfirmedBy); }
        }

        long sanadId;

        /// <summary>
        /// SanadID is a long, while SanadTitleID below is held as a string.
        /// </summary>
        public long SanadID
        {
            get { return sanadId; }
            set { sanadId = value;RaisePropertyChanged ( () => SanadID); }
        }

        string sanadTitleId;

        public string SanadTitleID
        {
            get { return sanadTitleId; }
            set { sanadTitleId = value;RaisePropertyChanged ( () => SanadTitleID); }
        }
    }
}
