/*
 * Models one received cheque row as a bindable item whose setters raise property-change
 * notifications for the form's fields. CopyNew and IsValuesEquals together support taking a
 * snapshot of a row and later testing whether its values were edited. The equality test compares
 * Bank and Check by ID and the strings after trimming.
 */
using System;
using System.Windows;
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace LorviTra.Models
{
    public class NewDaryaftCheckItemM : ViewModelBase
    {
        public NewDaryaftCheckItemM()
        {
            // Defaults are applied first and CanDelete is set after them, so the defaults cannot
            // leave it false.
            CommonLib.PublicMethods.SetDefaultValues(this, null);
            CanDelete = true;
        }
        private int radif;

        public int Radif
        {
            set
            {
                radif = value;
                this.RaisePropertyChanged(() => Radif);
            }
            get { return radif; }
        }

        private BankM bank;

        public BankM Bank
        {
            // Bank and Serial skip assignment and notification when the value is unchanged. The
            // other setters always notify.
            set
            {
                if (bank != value)
                {
                    bank = value;
                    this.RaisePropertyChanged(() => Bank);
                }
            }
            get { return bank; }
        }
        private string serial;

        public string Serial
        {
            set
            {
                if (serial != value)
                {
                    serial = value;
                    this.RaisePropertyChanged(() => Serial);
                }
            }
            get { return serial; }
        }
        private string shenasehSayyadi;

        public string ShenasehSayyadi
        {
            set
            {
                shenasehSayyadi = value;
                this.RaisePropertyChanged(() => ShenasehSayyadi);
            }
            get { return shenasehSayyadi; }
        }
        private string shomarehHesab;

        public string ShomarehHesab
        {
            set
            {
                shomarehHesab = value;
                this.RaisePropertyChanged(() => ShomarehHesab);
            }
            get { return shomarehHesab; }
        }
        private string shobe;

        public string Shobe
        {
            set
            {
                shobe = value;
                this.RaisePropertyChanged(() => Shobe);
            }
            get { return shobe; }
        }
        private string nameSahebHesab;

        public string NameSahebHesab
        {
            set
            {
                nameSahebHesab = value;
                this.RaisePropertyChanged(() => NameSahebHesab);
            }
            get { return nameSahebHesab; }
        }
        private string sarResid;

        public string SarResid
        {
            set
            {
                sarResid = value;
                this.RaisePropertyChanged(() => SarResid);
            }
            get { return sarResid; }
        }
        private decimal fee;

        public decimal Fee
        {
            set
            {
                fee = value;
                this.RaisePropertyChanged(() => Fee);
            }
            get { return fee; }
        }
        private string darVajh;

        public string DarVajh
        {
            set
            {
                darVajh = value;
                this.RaisePropertyChanged(() => DarVajh);
            }
            get { return darVajh; }
        }
        private string codeMeliYaEghtesadi;

        public string CodeMeliYaEghtesadi
        {
            set
            {
                codeMeliYaEghtesadi = value;
                this.RaisePropertyChanged(() => CodeMeliYaEghtesadi);
            }
            get { return codeMeliYaEghtesadi; }
        }
        private string tozihat;

        public string Tozihat
        {
            set
            {
                tozihat = value;
                this.RaisePropertyChanged(() => Tozihat);
            }
            get { return tozihat; }
        }
        private bool isReadOnly;

        public bool IsReadOnly
        {
            set
            {
                isReadOnly = value;
                this.RaisePropertyChanged(() => IsReadOnly);
            }
            get { return isReadOnly; }
        }
        private bool canDelete;

        public bool CanDelete
        {
            set
            {
                canDelete = value;
                this.RaisePropertyChanged(() => CanDelete);
            }
            get { return canDelete; }
        }
        private CheckM check;

        public CheckM Check
        {
            set
            {
                check = value;
                this.RaisePropertyChanged(() => Check);
            }
            get { return check; }
        }

        private bool itemsAddedToFilterableCombos;

        /// <summary>
        /// This flag raises no change notification and is only carried along by CopyNew.
        /// </summary>
        public bool ItemsAddedToFilterableCombos
        {
            set
            {
                itemsAddedToFilterableCombos = value;
            }
            get { return itemsAddedToFilterableCombos; }
        }

        /// <summary>
        /// The copy shares the same Bank and Check objects rather than cloning them. CanDelete is
        /// not copied, so the copy keeps the true value its constructor set.
        /// </summary>
        public NewDaryaftCheckItemM CopyNew()
        {
            var c = new NewDaryaftCheckItemM();
            c.Bank = Bank;
            c.Check = Check;
            c.DarVajh = DarVajh;
            c.ShenasehSayyadi = ShenasehSayyadi;
            c.CodeMeliYaEghtesadi = CodeMeliYaEghtesadi;
            c.Fee = Fee;
            c.IsReadOnly = IsReadOnly;
            c.ItemsAddedToFilterableCombos = ItemsAddedToFilterableCombos;
            c.NameSahebHesab = NameSahebHesab;
            c.Radif = Radif;
            c.SarResid = SarResid;
            c.Serial = Serial;
            c.Shobe = Shobe;
            c.ShomarehHesab = ShomarehHesab;
            c.Tozihat = Tozihat;
            return c;
        }

        public bool IsValuesEquals(NewDaryaftCheckItemM item)
        {
            // Radif, IsReadOnly, CanDelete and ItemsAddedToFilterableCombos are left out, so
            // renumbering or locking a row does not count as a change. Strings are trimmed, so "
            // 123 " equals "123", but null does not equal "". A null item always yields false:
            // item?.Fee is null, and it can never equal the non-nullable Fee.
            return item?.Bank?.ID == Bank?.ID &&
                item?.Check?.ID == Check?.ID &&
                item?.DarVajh?.Trim() == DarVajh?.Trim() &&
                item?.ShenasehSayyadi?.Trim() == ShenasehSayyadi?.Trim() &&
                item?.CodeMeliYaEghtesadi?.Trim() == CodeMeliYaEghtesadi?.Trim() &&
                item?.Fee == Fee &&
                item?.NameSahebHesab?.Trim() == NameSahebHesab?.Trim() &&
                item?.SarResid?.Trim() == SarResid?.Trim() &&
                item?.Serial?.Trim() == Serial?.Trim() &&
                item?.Shobe?.Trim() == Shobe?.Trim() &&
                item?.ShomarehHesab?.Trim() == ShomarehHesab?.Trim() &&
                item?.Tozihat?.Trim() == Tozihat?.Trim()
                ;
        }
    }
}
