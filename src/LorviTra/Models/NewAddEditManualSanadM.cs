/*
 * Holds one line of a manual entry being added or edited, as a bindable object whose setters raise
 * PropertyChanged on every assignment, even an unchanged one. CopyNew builds a fresh line from the
 * current content. IsValuesEquals compares two lines by content, so a caller can tell whether one
 * differs from another.
 */
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System;

namespace LorviTra.Models
{
    public class NewAddEditManualSanadM : ViewModelBase
    {
        public NewAddEditManualSanadM()
        {
            PublicMethods.SetDefaultValues(this);
        }
        /// <summary>
        /// _Identifier raises no notification. CopyNew leaves both it and Radif out, so the copy
        /// keeps whatever its constructor set.
        /// </summary>
        public Guid _Identifier { get => identifier; set => identifier = value; }
        public int Radif { get => _Radif; set { _Radif = value; RaisePropertyChanged(); } }
        public HesabM Hesab { get => _Hesab; set { _Hesab = value; RaisePropertyChanged(); } }
        public string Sharh { get => _Sharh; set { _Sharh = value; RaisePropertyChanged(); } }
        public decimal Bedehkar { get => _Bedehkar; set { _Bedehkar = value; RaisePropertyChanged(); } }
        public decimal Bestankar { get => _Bestankar; set { _Bestankar = value; RaisePropertyChanged(); } }
        public bool IsShow { get => _IsShow; set { _IsShow = value; RaisePropertyChanged(); } }
        public string Tozihat { get => _Tozihat; set { _Tozihat = value; RaisePropertyChanged(); } }
        public NewAddEditManualSanadM CopyNew()
        {
            return new NewAddEditManualSanadM
            {
                Hesab = this.Hesab,
                Sharh = this.Sharh,
                Bedehkar = this.Bedehkar,
                Bestankar = this.Bestankar,
                Tozihat = this.Tozihat,
                IsShow = this.IsShow,
            };
        }
        public bool IsValuesEquals(NewAddEditManualSanadM item)
        {
            // Accounts are compared by Hesab.ID, not by reference, and Sharh and Tozihat ignore
            // outer spaces, so " abc" equals "abc" but a null text does not equal an empty one. A
            // null item always yields false, because a decimal never equals null in the Bedehkar
            // test.
            return (this.Hesab?.ID == item?.Hesab?.ID &&
                this.Sharh?.Trim() == item?.Sharh?.Trim() &&
                this.Bedehkar == item?.Bedehkar &&
                this.Bestankar == item?.Bestankar &&
                this.Tozihat?.Trim() == item?.Tozihat?.Trim() &&
                this.IsShow == item?.IsShow);
        }

        private Guid identifier;
        private int _Radif;
        private HesabM _Hesab;
        private string _Sharh;
        private decimal _Bedehkar;
        private decimal _Bestankar;
        private bool _IsShow;
        private string _Tozihat;
    }
}
