/*
 * Bindable summary row for one HesabM, with contact strings, two decimal sums, a balance, a byte
 * code and a selection flag. Every setter compares the new value with the stored one and raises
 * PropertyChanged, named by nameof, only when they differ. Mandeh is stored as given and is not
 * computed here from SumBedehi and SumBestani.
 */
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class ViewKholaseHesabM : ViewModelBase
    {
        public ViewKholaseHesabM()
        {
            // Runs PublicMethods.SetDefaultValues on the new instance before any caller can use
            // it.
            PublicMethods.SetDefaultValues(this);
        }
        #region Properties
        private HesabM _Hesab;
        public HesabM Hesab
        {
            get { return _Hesab; }
            // Unless HesabM overloads !=, this is a reference check, so a distinct object with
            // equal contents still raises the event.
            set { if (_Hesab != value) { _Hesab = value; RaisePropertyChanged(nameof(Hesab)); } }
        }
        private string _Tel;
        public string Tel
        {
            get { return _Tel; }
            set { if (_Tel != value) { _Tel = value; RaisePropertyChanged(nameof(Tel)); } }
        }
        private string _Mob;
        public string Mob
        {
            get { return _Mob; }
            set { if (_Mob != value) { _Mob = value; RaisePropertyChanged(nameof(Mob)); } }
        }
        private decimal _SumBedehi;
        public decimal SumBedehi
        {
            get { return _SumBedehi; }
            // Decimal != ignores scale: with 1.0 stored, assigning 1.00 raises nothing and the
            // field keeps 1.0.
            set { if (_SumBedehi != value) { _SumBedehi = value; RaisePropertyChanged(nameof(SumBedehi)); } }
        }
        private decimal _SumBestani;
        public decimal SumBestani
        {
            get { return _SumBestani; }
            set { if (_SumBestani != value) { _SumBestani = value; RaisePropertyChanged(nameof(SumBestani)); } }
        }
        private decimal _Mandeh;
        public decimal Mandeh
        {
            get { return _Mandeh; }
            set { if (_Mandeh != value) { _Mandeh = value; RaisePropertyChanged(nameof(Mandeh)); } }
        }
        private byte _Tashkhis;
        public byte Tashkhis
        {
            get { return _Tashkhis; }
            set { if (_Tashkhis != value) { _Tashkhis = value; RaisePropertyChanged(nameof(Tashkhis)); } }
        }
        private bool _IsSelected;
        public bool IsSelected
        {
            get { return _IsSelected; }
            set { if (_IsSelected != value) { _IsSelected = value; RaisePropertyChanged(nameof(IsSelected)); } }
        }
        #endregion
    }
}
