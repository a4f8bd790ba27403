/*
 * Holds one row of data as a bindable MvvmLight view model: numeric and string identifiers,
 * several text fields, two decimal totals and a FormTypeE value. Every string, decimal and
 * FormType setter stores the value first and then raises PropertyChanged, taking the property name
 * from the lambda. It fires on every assignment, even when the value is unchanged. ID, SanadID_1
 * and SanadID_2 only store their value and notify no one. No property depends on another, and the
 * totals hold whatever the caller assigns rather than being computed here.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class ViewAsnadHesabdariM : ViewModelBase
    {
        private long _id;
        /// <summary>
        /// This setter raises no change notification, so a view already bound to ID shows a new
        /// value only when it reads the property again.
        /// </summary>
        public long ID { get { return _id; } set { _id = value; } }
        private long _sanadID_1;
        /// <summary>
        /// SanadID_1 (long) and SanadID_2 (int) are stored apart from the string SanadID; nothing
        /// in this class keeps them in step, and neither raises PropertyChanged.
        /// </summary>
        public long SanadID_1 { get { return _sanadID_1; } set { _sanadID_1 = value; } }
        private int _sanadID_2;
        public int SanadID_2 { get { return _sanadID_2; } set { _sanadID_2 = value; } }

        private string _sanadID;
        public string SanadID
        {
            get { return _sanadID; }
            set {
                _sanadID = value;
                RaisePropertyChanged(() => SanadID);
            }
        }
        private string _oldSanadID;
        public string OldSanadID
        {
            get { return _oldSanadID; }
            set {
                _oldSanadID = value;
                RaisePropertyChanged(() => OldSanadID);
            }
        }
        private string _dateShamsi;
        public string DateShamsi
        {
            get { return _dateShamsi; }
            set {
                _dateShamsi = value;
                RaisePropertyChanged(() => DateShamsi);
            }
        }
        private string _tozihat;
        public string Tozihat
        {
            get { return _tozihat; }
            set {
                _tozihat = value;
                RaisePropertyChanged(() => Tozihat);
            } 
        }
        private string _myTozihat;
        public string MyTozihat
        {
            get { return _myTozihat; }
            set
            {
                _myTozihat = value;
                RaisePropertyChanged(() => MyTozihat);
            }
        }
        private string _insertedBy;
        public string InsertedBy
        {
            get { return _insertedBy; }
            set
            {
                _insertedBy = value;
                RaisePropertyChanged(() => InsertedBy);
            }
        }
        private string _editedBy;
        public string EditedBy
        {
            get { return _editedBy; }
            set {
                _editedBy = value;
                RaisePropertyChanged(() => EditedBy);
            }
        }
        private string _confirmedBy;
        public string ConfirmedBy
        {
            get { return _confirmedBy; }
            set {
                _confirmedBy = value;
                RaisePropertyChanged(() => ConfirmedBy);
            }
        }
        private decimal _totalBedehkar;
        /// <summary>
        /// Nothing here ties TotalBedehkar to TotalBestankar, so unequal totals are stored exactly
        /// as given.
        /// </summary>
        public decimal TotalBedehkar
        {
            get { return _totalBedehkar; }
            set {
                _totalBedehkar = value;
                RaisePropertyChanged(() => TotalBedehkar);
            }
        }
        private decimal _totalBestankar;
        public decimal TotalBestankar
        {
            get { return _totalBestankar; }
            set {
                _totalBestankar = value;
                RaisePropertyChanged(() => TotalBestankar);
            }
        }

        private FormTypeE _formType;
        public FormTypeE FormType
        {
            get { return _formType; }
            set { _formType = value;RaisePropertyChanged(()=>FormType); }
        }
    }
}
