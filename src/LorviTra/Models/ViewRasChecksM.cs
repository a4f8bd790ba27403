/*
 * Bindable row model built on MvvmLight ViewModelBase, holding identifiers, two date strings,
 * several decimal amounts, a text field and user-name strings. Every setter stores the value and
 * then raises PropertyChanged named by a lambda. There is no equality check, so assigning the same
 * value again still notifies. No property is computed from another; Total, TotalKasri, Karmozd and
 * MabNaghdi are all set from outside.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class ViewRasChecksM : ViewModelBase
    {
        public ViewRasChecksM()
        {
        }


        private long _Id;
        public long ID { get { return _Id; } set { _Id = value; RaisePropertyChanged(() => ID); } }
        private long? _OldID;
        /// <summary>
        /// Nullable: null is kept apart from zero and notifies like any other value.
        /// </summary>
        public long? OldID { get { return _OldID; } set { _OldID = value; RaisePropertyChanged(() => OldID); } }

        private string _DateShamsi;
        /// <summary>
        /// DateShamsi and DateShamsiMabna are plain strings; no parsing or validation happens on
        /// set, so any text, including empty or null, is stored.
        /// </summary>
        public string DateShamsi { get { return _DateShamsi; } set { _DateShamsi = value; RaisePropertyChanged(() => DateShamsi); } }

        private string _dateShamsiMabna;
        public string DateShamsiMabna { get { return _dateShamsiMabna; } set { _dateShamsiMabna = value; RaisePropertyChanged(() => DateShamsiMabna); } }

        private decimal _karmozd;
        public decimal Karmozd { get { return _karmozd; } set { _karmozd = value;RaisePropertyChanged(()=>Karmozd); } }

        private decimal _Total;
        /// <summary>
        /// Total is not derived from TotalKasri, Karmozd or MabNaghdi here; each amount holds only
        /// what the caller assigns.
        /// </summary>
        public decimal Total { get { return _Total; } set { _Total = value; RaisePropertyChanged(() => Total); } }
        private decimal _TotalKasri;
        public decimal TotalKasri { get { return _TotalKasri; } set { _TotalKasri = value; RaisePropertyChanged(() => TotalKasri); } }

        private string _Ras;
        public string Ras { get { return _Ras; } set { _Ras = value;  RaisePropertyChanged(() => Ras); } }

        private decimal _mabNaghdi;
        public decimal MabNaghdi { get { return _mabNaghdi; } set { _mabNaghdi = value; RaisePropertyChanged(() => MabNaghdi); } }
        private string _relatedHesab;
        public string RelatedHesab { get { return _relatedHesab; } set { _relatedHesab = value; RaisePropertyChanged(() => RelatedHesab); } }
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
            set
            {
                _editedBy = value;
                RaisePropertyChanged(() => EditedBy);
            }
        }
        private string _confirmedBy;
        public string ConfirmedBy
        {
            get { return _confirmedBy; }
            set
            {
                _confirmedBy = value;
                RaisePropertyChanged(() => ConfirmedBy);
            }
        }
    }
}
