/*
 * Holds one row of a cheque-payment entry as a bindable MVVM object, whose setters store a value
 * and raise PropertyChanged so bound views refresh. HesabBanki and Serial notify only on a real
 * change, the other notifying setters notify on every assignment, and ItemsAddedToFilterableCombos
 * notifies never. CopyNew builds a field-by-field duplicate of a row, and IsValuesEquals compares
 * two rows by their data fields only, leaving row number and UI flags out.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System;
using System.Linq.Expressions;

namespace LorviTra.Models
{
    public class NewPardakhtCheckItemM : ViewModelBase
    {
        #region Constructors
        /// <summary>
        /// SetDefaultValues runs first and CanDelete is assigned afterwards, so a new row always
        /// ends with CanDelete true, whatever the defaults step set.
        /// </summary>
        public NewPardakhtCheckItemM()
        {
            CommonLib.PublicMethods.SetDefaultValues(this);
            CanDelete = true;
        }
        #endregion
        #region Properties
        private int _Radif;
        public int Radif
        {
            get => _Radif;
            set
            {
                _Radif = value;
                RaisePropertyChanged(() => Radif);
            }
        }

        private HesabBankiM _HesabBanki;
        public HesabBankiM HesabBanki
        {
            get => _HesabBanki;
            set
            {
                // Assigning the same value again raises no notification here, unlike most setters
                // in this class.
                if (_HesabBanki != value)
                {
                    _HesabBanki = value;
                    RaisePropertyChanged(() => HesabBanki);
                }
            }
        }

        private string _Serial;
        public string Serial
        {
            get => _Serial;
            set
            {
                if (_Serial != value)
                {
                    _Serial = value;
                    RaisePropertyChanged(() => Serial);
                }
            }
        }

        private string _ShenasehSayyadi;
        public string ShenasehSayyadi
        {
            get => _ShenasehSayyadi;
            set
            {
                _ShenasehSayyadi = value;
                RaisePropertyChanged(() => ShenasehSayyadi);
            }
        }

        private string _SarResid;
        public string SarResid
        {
            get => _SarResid;
            set
            {
                _SarResid = value;
                RaisePropertyChanged(() => SarResid);
            }
        }

        private decimal _Fee;
        public decimal Fee
        {
            get => _Fee;
            set
            {
                _Fee = value;
                RaisePropertyChanged(() => Fee);
            }
        }

        private string _DarVajh;
        public string DarVajh
        {
            get => _DarVajh;
            set
            {
                _DarVajh = value;
                RaisePropertyChanged(() => DarVajh);
            }
        }

        private string _CodeMeliYaEghtesadi;
        public string CodeMeliYaEghtesadi
        {
            get => _CodeMeliYaEghtesadi;
            set
            {
                _CodeMeliYaEghtesadi = value;
                RaisePropertyChanged(() => CodeMeliYaEghtesadi);
            }
        }

        private string _Tozihat;
        public string Tozihat
        {
            get => _Tozihat;
            set
            {
                _Tozihat = value;
                RaisePropertyChanged(() => Tozihat);
            }
        }

        private bool _IsReadOnly;
        public bool IsReadOnly
        {
            get => _IsReadOnly;
            set
            {
                _IsReadOnly = value;
                RaisePropertyChanged(() => IsReadOnly);
            }
        }

        private bool _CanDelete;
        public bool CanDelete
        {
            get => _CanDelete;
            set
            {
                _CanDelete = value;
                RaisePropertyChanged(() => CanDelete);
            }
        }

        private bool _IsMySelf;
        public bool IsMySelf
        {
            get => _IsMySelf;
            set
            {
                _IsMySelf = value;
                RaisePropertyChanged(() => IsMySelf);
            }
        }

        private CheckM _Check;
        public CheckM Check
        {
            get => _Check;
            set
            {
                _Check = value;
                RaisePropertyChanged(() => Check);
            }
        }

        /// <summary>
        /// Raises no notification, so a binding to it will not see later changes; CopyNew still
        /// carries it over to the copy.
        /// </summary>
        private bool _ItemsAddedToFilterableCombos;
        public bool ItemsAddedToFilterableCombos
        {
            get => _ItemsAddedToFilterableCombos;
            set => _ItemsAddedToFilterableCombos = value;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The copy refers to the same HesabBankiM and CheckM instances as the source, so changes
        /// made through those objects show on both rows. CanDelete is not copied, so the copy keeps
        /// the true value its constructor set. Object initializers run after the constructor, so
        /// each setter here raises PropertyChanged on an object nothing listens to yet.
        /// </summary>
        public NewPardakhtCheckItemM CopyNew()
        {
            return new NewPardakhtCheckItemM
            {
                HesabBanki = this.HesabBanki,
                Check = this.Check,
                ShenasehSayyadi = this.ShenasehSayyadi,
                DarVajh = this.DarVajh,
                CodeMeliYaEghtesadi = this.CodeMeliYaEghtesadi,
                Fee = this.Fee,
                IsReadOnly = this.IsReadOnly,
                ItemsAddedToFilterableCombos = this.ItemsAddedToFilterableCombos,
                Radif = this.Radif,
                SarResid = this.SarResid,
                Serial = this.Serial,
                Tozihat = this.Tozihat,
                IsMySelf = this.IsMySelf,
            };
        }

        /// <summary>
        /// Rows count as equal when the HesabBanki and Check IDs, Fee and the trimmed text fields
        /// match; Radif, IsReadOnly, CanDelete, IsMySelf and ItemsAddedToFilterableCombos are
        /// ignored. Trimming makes " 123 " equal "123", but null and empty text differ because
        /// null?.Trim() stays null. Two null HesabBanki values count as equal. A null item gives
        /// false, since item?.Fee is then a null decimal? that never equals Fee.
        /// </summary>
        public bool IsValuesEquals(NewPardakhtCheckItemM item)
        {
            return item?.HesabBanki?.ID == HesabBanki?.ID &&
                   item?.Check?.ID == Check?.ID &&
                   item?.DarVajh?.Trim() == DarVajh?.Trim() &&
                   item?.ShenasehSayyadi?.Trim() == ShenasehSayyadi?.Trim() &&
                   item?.CodeMeliYaEghtesadi?.Trim() == CodeMeliYaEghtesadi?.Trim() &&
                   item?.Fee == Fee &&
                   item?.SarResid?.Trim() == SarResid?.Trim() &&
                   item?.Serial?.Trim() == Serial?.Trim() &&
                   item?.Tozihat?.Trim() == Tozihat?.Trim();
        }
        #endregion
    }
}
