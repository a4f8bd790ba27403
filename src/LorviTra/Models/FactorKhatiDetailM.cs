/*
 * Holds one row built around a Kala with its Vahed, Anbar, Qty and Fee, and keeps a chain of
 * amounts consistent whenever any of them is edited. Qty × Fee gives Tot1.
 * DarsadTakhfif/FeeTakhfif act on Tot1 to give Tot2, and DarsadMaliat/FeeMaliat and
 * DarsadAvarez/FeeAvarez act on Tot2 to give Tot3 and Tot4. DarsadPoorsant/FeePoorsant act on Tot1
 * outside that chain. Each percentage and its amount update one another by writing the other's
 * backing field directly, so the two setters never call each other in a loop. Setting Kala
 * rebuilds Vaheds and picks a Vahed; IDataErrorInfo supplies validation, and IEditableObject edits
 * are undone by restoring a CopyFromThis snapshot through FillFromOrg.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    /// <summary>
    /// RaisePropertyChanged comes from the MVVM Light ViewModelBase; its lambda form resolves the
    /// property name at compile time, so a rename keeps the notification in step.
    /// </summary>
    public class FactorKhatiDetailM : ViewModelBase, IDataErrorInfo, IEditableObject
    {
        #region Public Properties
        private long _ID;
        /// <summary>
        /// ID raises no notification, so a bound view does not refresh when it is set; the
        /// constructor starts it at -1 and CopyFromThis does not assign it.
        /// </summary>
        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _OrderIndex;
        public int OrderIndex
        {
            get { return _OrderIndex; }
            // Raises on every assignment, even with the same value, unlike Index, which checks for
            // a change first.
            set
            {
                _OrderIndex = value;
                RaisePropertyChanged(() => OrderIndex);
            }

        }

        private HesabM _Hesab;
        public HesabM Hesab
        {
            get
            {
                return _Hesab;
            }

            set
            {
                _Hesab = value;
                RaisePropertyChanged(() => Hesab);


            }
        }


        private int _Index;
        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                if (_Index != value)
                {
                    _Index = value;
                    RaisePropertyChanged(() => Index);

                }
            }
        }

        private KalaM _Kala;
        /// <summary>
        /// Choosing a Kala rebuilds Vaheds and picks a matching Vahed, so the list always belongs
        /// to the current Kala; the Kala notification is raised last, after Vahed and possibly Qty
        /// have changed.
        /// </summary>
        public KalaM Kala
        {
            get
            {
                return _Kala;
            }
            set
            {
                if (_Kala != value)
                {
                    _Kala = value;

                    // Vaheds must already exist here; the constructor creates it, so this call
                    // never sees null.
                    Vaheds.Clear();
                    // A Kala without its own Vahed gets an empty list and falls to the else branch
                    // below, as does a null Kala.
                    if (value?.Vahed != null)
                    {
                        // The Kala's own Vahed always goes first, so Vaheds[0] is the fallback
                        // choice further down.
                        Vaheds.Add(value.Vahed);

                        // A VahedTarkibiM entry is listed only if it is not HiddenInSearch, is
                        // IsDefault, or has the ID of the VahedTarkibiM currently selected.
                        // this.Vahed still holds the previous choice at this point, so a hidden
                        // entry that is already chosen stays available.
                        foreach (VahedTarkibiM _Vahed in value.VahedhayeTarkibi.Where(a => !a.HiddenInSearch || a.IsDefault || (this.Vahed as VahedTarkibiM)?.ID == a.ID))
                        {
                            Vaheds.Add(_Vahed);
                        }
                    }

                    if (Vaheds.Count > 0)
                    {
                        if (Vahed == null)
                        {
                            // No previous Vahed: take the VahedTarkibiM marked IsDefault, if there
                            // is one.
                            Vahed = Vaheds.Where(w1 => w1 is VahedTarkibiM).Cast<VahedTarkibiM>().FirstOrDefault(f1 => f1.IsDefault);
                        }
                        else if (Vahed is VahedM)
                        {
                            // The previous Vahed was a VahedM: switch to the first VahedM in the
                            // new list.
                            Vahed = Vaheds.Where(w1 => w1 is VahedM).Cast<VahedM>().FirstOrDefault();
                        }
                        else
                        {
                            // Otherwise keep the VahedTarkibiM with the same ID as before.
                            // Example: the previous choice has ID 5 and the new Kala lists entries
                            // 4 and 5, so ID 5 is kept; if only 4 is listed, the lookup gives null
                            // and the line below applies.
                            Vahed = Vaheds.Where(w1 => w1 is VahedTarkibiM).Cast<VahedTarkibiM>().FirstOrDefault(w1 => w1.ID == (this.Vahed as VahedTarkibiM).ID);
                        }
                        // Any lookup above that found nothing falls back to the first entry, the
                        // Kala's own Vahed.
                        Vahed = Vahed ?? Vaheds[0];
                    }
                    else
                    {
                        // With an empty list, Vahed is cleared and Qty is reset: to 0 when Kala is
                        // null, and to 1 for a Kala without its own Vahed. Setting Qty also
                        // recomputes Tot1 and every amount derived from it.
                        Vahed = null;
                        Qty = Kala == null ? 0 : 1;
                    }
                    RaisePropertyChanged(() => Kala);
                }
            }
        }
        private string _Sharh;
        public string Sharh
        {
            get { return _Sharh; }
            set
            {
                if (_Sharh != value)
                {
                    _Sharh = value;
                    RaisePropertyChanged(() => Sharh);

                }
            }
        }

 

        private string _MyTozihat;
        public string MyTozihat
        {
            get { return _MyTozihat; }
            set
            {
                _MyTozihat = value;
                RaisePropertyChanged(() => MyTozihat);
            }
        }


        private long? _AnbarID;
        public long? AnbarID
        {
            get { return _AnbarID; }
            set
            {
                if (_AnbarID != value)
                {
                    _AnbarID = value; RaisePropertyChanged(() => AnbarID);
                }
            }
        }

        private AnbarM _Anbar;
        public AnbarM Anbar
        {
            get
            {
                return _Anbar;
            }
            set
            {
                if (_Anbar != value)
                {
                    _Anbar = value;
                    // AnbarID follows the chosen Anbar and becomes null with it. AnbarID can still
                    // be set on its own, so the two agree only as of the last Anbar assignment.
                    AnbarID = value?.ID;
                    RaisePropertyChanged(() => Anbar);

                }
            }
        }


        private decimal _Qty;
        public decimal Qty
        {
            get
            {
                return _Qty;
            }
            set
            {
                // Only a real change triggers recalculation, so assigning the same quantity leaves
                // all amounts untouched.
                if (_Qty != value)
                {
                    _Qty = value;

                    RaisePropertyChanged(() => Qty);

                    // Writes the backing field rather than the Tot1 setter, because that setter
                    // would derive Fee back from Tot1. Example: Qty 3 with Fee 1250 gives Tot1
                    // 3750.
                    _Tot1 = Math.Round(value * Fee, 0); RaisePropertyChanged(() => Tot1);
                    // Each percentage is reassigned to itself so that its setter recomputes the
                    // amount from the new base. DarsadTakhfif goes first because Maliat and Avarez
                    // use Tot2, which depends on FeeTakhfif. Continuing with 10, 9, 3 and 2
                    // percent: FeeTakhfif 375, Tot2 3375, FeeMaliat round(303.75)=304, FeeAvarez
                    // round(101.25)=101, FeePoorsant 75.
                    DarsadTakhfif = DarsadTakhfif; DarsadMaliat = DarsadMaliat; DarsadAvarez = DarsadAvarez; DarsadPoorsant = DarsadPoorsant;
                }
            }
        }

        private BaseM _Vahed;
        public BaseM Vahed
        {
            get
            {
                return _Vahed;
            }
            set
            {
                var _Vahed = value;
                // A VahedTarkibiM that is not already in Vaheds, compared by ID, is appended so
                // the selection is always one of the list's entries; any other value, including
                // null, is stored without touching the list.
                if (_Vahed != null && _Vahed is VahedTarkibiM && Vaheds.Where(w1 => w1 is VahedTarkibiM).Cast<VahedTarkibiM>().Count(w1 => w1.ID == (_Vahed as VahedTarkibiM).ID) == 0)
                {
                    Vaheds.Add(_Vahed);
                }
                // There is no equality check, so every assignment raises the notification, even
                // with the same value.
                this._Vahed = _Vahed;
                RaisePropertyChanged(() => Vahed);
            }
        }

        private ObservableCollection<BaseM> _Vaheds;
        public ObservableCollection<BaseM> Vaheds
        {
            get { return _Vaheds; }
            set
            {
                // This setter raises by a string literal, so a rename must also change the
                // literal.
                if (_Vaheds != value)
                {
                    _Vaheds = value;
                    RaisePropertyChanged("Vaheds");
                }
            }
        }

        private decimal _QtyBasteBandi;
        public decimal QtyBasteBandi
        {
            get
            {
                return _QtyBasteBandi;
            }
            set
            {
                _QtyBasteBandi = value;
                RaisePropertyChanged(() => QtyBasteBandi);
            }
        }

        private BasteBandiM _BasteBandi;
        public BasteBandiM BasteBandi
        {
            get
            {
                return _BasteBandi;
            }

            set
            {
                _BasteBandi = value;
                RaisePropertyChanged(() => BasteBandi);
            }
        }



        private decimal _Fee;
        public decimal Fee
        {
            get
            {
                return _Fee;
            }
            set
            {
                // Mirrors Qty: Tot1 becomes round(Fee × Qty, 0) through the field, and then every
                // percentage recomputes its amount.
                if (_Fee != value)
                {
                    _Fee = value;

                    RaisePropertyChanged(() => Fee);

                    _Tot1 = Math.Round(value * Qty, 0); RaisePropertyChanged(() => Tot1);
                    DarsadTakhfif = DarsadTakhfif; DarsadMaliat = DarsadMaliat; DarsadAvarez = DarsadAvarez; DarsadPoorsant = DarsadPoorsant;
                }
            }
        }

        private decimal _FeeKardeksKala;
        public decimal FeeKardeksKala
        {
            get { return _FeeKardeksKala; }
            set
            {
                // FeeKardeksKala is only stored and copied; nothing here uses it in the totals.
                _FeeKardeksKala = value;
                RaisePropertyChanged(() => FeeKardeksKala);
            }
        }

        private decimal _Tot1;
        public decimal Tot1
        {
            get
            {
                return _Tot1;
            }
            set
            {
                if (_Tot1 != value)
                {
                    _Tot1 = value;
                    RaisePropertyChanged(() => Tot1);
                    // Entering a line total derives Fee, rounded to a whole number, or 0 when Qty
                    // is 0. Example: Tot1 1000 with Qty 3 gives Fee 333, so Fee × Qty (999) no
                    // longer equals Tot1, and Tot1 keeps the value that was entered.
                    _Fee = Qty == 0 ? 0 : Math.Round(value / Qty, 0); RaisePropertyChanged(() => Fee);
                    // Amounts follow the new Tot1 in the same order as in the Qty setter.
                    DarsadTakhfif = DarsadTakhfif; DarsadMaliat = DarsadMaliat; DarsadAvarez = DarsadAvarez; DarsadPoorsant = DarsadPoorsant;
                }
            }
        }

        private decimal _DarsadTakhfif;
        public decimal DarsadTakhfif
        {
            get
            {
                return _DarsadTakhfif;
            }
            set
            {
                _DarsadTakhfif = value;
                // The FeeTakhfif setter may overwrite _DarsadTakhfif with a percentage derived
                // back from the rounded amount, so the next line restores the given value.
                // Example: Tot1 333 at 7 percent gives FeeTakhfif round(23.31)=23, which derives
                // back to 6.91; the field is then set back to 7.
                FeeTakhfif = Math.Round(DarsadTakhfif / 100 * Tot1, 0);
                _DarsadTakhfif = value;
                RaisePropertyChanged(() => DarsadTakhfif);
            }
        }

        private decimal _FeeTakhfif;
        public decimal FeeTakhfif
        {
            get
            {
                return _FeeTakhfif;
            }
            set
            {
                // Only a changed amount re-derives the percentage and recomputes Maliat and
                // Avarez; the three Tot notifications below are raised either way.
                if (_FeeTakhfif != value)
                {
                    _FeeTakhfif = value;
                    RaisePropertyChanged(() => FeeTakhfif);
                    // The percentage is kept to two decimals, and is 0 when Tot1 is 0 so that
                    // nothing divides by zero.
                    _DarsadTakhfif = Tot1 == 0 ? 0 : Math.Round(value * 100 / Tot1, 2); RaisePropertyChanged(() => DarsadTakhfif);

                    RaisePropertyChanged(() => Tot2);


                    // Maliat and Avarez are based on Tot2, which this amount has just changed;
                    // DarsadPoorsant is based on Tot1 and is left alone.
                    DarsadMaliat = DarsadMaliat; DarsadAvarez = DarsadAvarez;
                }
                RaisePropertyChanged(() => Tot2);
                RaisePropertyChanged(() => Tot3);
                RaisePropertyChanged(() => Tot4);

            }
        }

        /// <summary>
        /// Computed from Tot1 and FeeTakhfif on each read; with no field of its own, it refreshes
        /// only when a setter raises its name.
        /// </summary>
        public decimal Tot2
        {
            get { return Math.Round(Tot1 - FeeTakhfif, 0); }
        }

        private decimal _DarsadMaliat;
        public decimal DarsadMaliat
        {
            get
            {
                return _DarsadMaliat;
            }
            set
            {
                _DarsadMaliat = value;
                RaisePropertyChanged(() => DarsadMaliat);
                // Based on Tot2, not Tot1. As with DarsadTakhfif, the FeeMaliat setter can replace
                // the field with a rounded back-derived value, so the field is written again and
                // the notification is raised a second time.
                FeeMaliat = Math.Round(DarsadMaliat / 100 * Tot2, 0);
                _DarsadMaliat = value;
                RaisePropertyChanged(() => DarsadMaliat);
            }
        }

        private decimal _FeeMaliat;
        public decimal FeeMaliat
        {
            get
            {
                return _FeeMaliat;
            }
            set
            {
                if (_FeeMaliat != value)
                {
                    _FeeMaliat = value;
                    RaisePropertyChanged(() => FeeMaliat);
                    // Derived against Tot2 to two decimals, and 0 when Tot2 is 0.
                    _DarsadMaliat = Tot2 == 0 ? 0 : Math.Round(value * 100 / Tot2, 2);
                    RaisePropertyChanged(() => DarsadMaliat);
                }
                // Tot3 and Tot4 include this amount and are refreshed even when the value did not
                // change.
                RaisePropertyChanged(() => Tot3);
                RaisePropertyChanged(() => Tot4);
            }
        }

        public decimal Tot3
        {
            // With the example above, 3375 + 304 gives 3679.
            get { return Math.Round(Tot2 + FeeMaliat, 0); }
        }

        private decimal _DarsadPoorsant;
        public decimal DarsadPoorsant
        {
            get
            {
                return _DarsadPoorsant;
            }
            set
            {
                _DarsadPoorsant = value;
                // Uses Tot1, as Takhfif does; FeePoorsant does not enter Tot2, Tot3 or Tot4.
                FeePoorsant = Math.Round(DarsadPoorsant / 100 * Tot1, 0);
                _DarsadPoorsant = value;
                RaisePropertyChanged(() => DarsadPoorsant);
            }
        }

        private decimal _FeePoorsant;
        public decimal FeePoorsant
        {
            get
            {
                return _FeePoorsant;
            }
            set
            {
                if (_FeePoorsant != value)
                {
                    _FeePoorsant = value;
                    RaisePropertyChanged(() => FeePoorsant);
                    // No Tot notification follows, because no total depends on FeePoorsant.
                    _DarsadPoorsant = Tot1 == 0 ? 0 : Math.Round(value * 100 / Tot1, 2); RaisePropertyChanged(() => DarsadPoorsant);

                }
            }
        }



        private decimal _DarsadAvarez;
        public decimal DarsadAvarez
        {
            get
            {
                return _DarsadAvarez;
            }
            set
            {
                _DarsadAvarez = value;
                RaisePropertyChanged(() => DarsadAvarez);
                // Also based on Tot2; the field is rewritten after FeeAvarez for the same reason
                // as in DarsadMaliat.
                FeeAvarez = Math.Round(DarsadAvarez / 100 * Tot2, 0); 
                _DarsadAvarez = value;
                RaisePropertyChanged(() => DarsadAvarez);
            }
        }

        private decimal _FeeAvarez;
        public decimal FeeAvarez
        {
            get
            {
                return _FeeAvarez;
            }
            set
            {
                if (_FeeAvarez != value)
                {
                    _FeeAvarez = value;
                    RaisePropertyChanged(() => FeeAvarez);
                    // Derived against Tot2 to two decimals, and 0 when Tot2 is 0.
                    _DarsadAvarez = Tot2 == 0 ? 0 : Math.Round(value * 100 / Tot2, 2);
                    RaisePropertyChanged(() => DarsadAvarez);
                }
                // Tot4 is the only total that depends on this amount.
                RaisePropertyChanged(() => Tot4);
            }
        }

        public decimal Tot4
        {
            // With the example above, 3679 + 101 gives 3780; FeePoorsant is not included.
            get { return Math.Round(Tot3 + FeeAvarez, 0); }
        }



        private decimal _FeeForush1;
        /// <summary>
        /// FeeForush1 to FeeForush4 are stored with a notification only; none of them feeds Fee or
        /// the totals.
        /// </summary>
        public decimal FeeForush1
        {
            get
            {
                return _FeeForush1;
            }
            set
            {
                if (_FeeForush1 != value)
                {
                    _FeeForush1 = value;
                    RaisePropertyChanged(() => FeeForush1);

                }
            }
        }


        private decimal _FeeForush4;
        public decimal FeeForush4
        {
            get
            {
                return _FeeForush4;
            }
            set
            {
                if (_FeeForush4 != value)
                {
                    _FeeForush4 = value;
                    RaisePropertyChanged(() => FeeForush4);

                }
            }
        }

        private decimal _FeeForush3;
        public decimal FeeForush3
        {
            get
            {
                return _FeeForush3;
            }
            set
            {
                if (_FeeForush3 != value)
                {
                    _FeeForush3 = value;
                    RaisePropertyChanged(() => FeeForush3);

                }
            }
        }

        private decimal _FeeForush2;
        public decimal FeeForush2
        {
            get
            {
                return _FeeForush2;
            }
            set
            {
                if (_FeeForush2 != value)
                {
                    _FeeForush2 = value;
                    RaisePropertyChanged(() => FeeForush2);

                }
            }
        }


        private decimal _ArzeshRialiInMianginMouzun;
        public decimal ArzeshRialiInMianginMouzun
        {
            get
            {
                return _ArzeshRialiInMianginMouzun;
            }
            set
            {
                if (_ArzeshRialiInMianginMouzun != value)
                {
                    _ArzeshRialiInMianginMouzun = value;
                    RaisePropertyChanged(() => ArzeshRialiInMianginMouzun);

                }
            }
        }
        private decimal _LastBuy;
        public decimal LastBuy
        {
            get { return _LastBuy; }
            set
            {
                _LastBuy = value;
                RaisePropertyChanged(() => LastBuy);

            }
        }


        private decimal _AkharinKharidKhales;
        public decimal AkharinKharidKhales
        {
            get { return _AkharinKharidKhales; }
            set
            {
                _AkharinKharidKhales = value;
                RaisePropertyChanged(() => AkharinKharidKhales);

            }
        }

        private decimal _MianginBuy;
        public decimal MianginBuy
        {
            get { return _MianginBuy; }
            set
            {
                _MianginBuy = value;
                RaisePropertyChanged(() => MianginBuy);

            }
        }

        private decimal _MaxBuy;
        public decimal MaxBuy
        {
            get { return _MaxBuy; }
            set
            {
                _MaxBuy = value;
                RaisePropertyChanged(() => MaxBuy);

            }
        }

        private decimal _LastSale;
        public decimal LastSale
        {
            get { return _LastSale; }
            set
            {
                _LastSale = value;
                RaisePropertyChanged(() => LastSale);

            }
        }


        /// <summary>
        /// MojudiDarAnbar and MojudiBasteBandiDarAnbar raise no notification, so a bound view shows
        /// a new value only when it reads the property again.
        /// </summary>
        private decimal _MojudiDarAnbar;
        public decimal MojudiDarAnbar
        {
            get { return _MojudiDarAnbar; }
            set
            {
                _MojudiDarAnbar = value;

            }
        }

        private decimal _MojudiBasteBandiDarAnbar;
        public decimal MojudiBasteBandiDarAnbar
        {
            get { return _MojudiBasteBandiDarAnbar; }
            set
            {
                _MojudiBasteBandiDarAnbar = value;

            }
        }

        /// <summary>
        /// The same object reference is passed along by CopyFromThis and FillFromOrg.
        /// </summary>
        private BaseFactorDetailM _LastBuyOrSale;
        public BaseFactorDetailM LastBuyOrSale
        {
            get { return _LastBuyOrSale; }
            set
            {
                _LastBuyOrSale = value;
            }
        }

        private long? _RelatedBarnamehDetailID;
        /// <summary>
        /// The relation fields from here on raise no notification up to AmersName.
        /// RelatedBarnamehDetail_Identifier is the only one that neither CopyFromThis nor
        /// FillFromOrg carries over.
        /// </summary>
        public long? RelatedBarnamehDetailID
            {
            get { return _RelatedBarnamehDetailID; }
            set { _RelatedBarnamehDetailID = value; }
        }

        private Guid? _RelatedBarnamehDetail_Identifier;
        public Guid? RelatedBarnamehDetail_Identifier
            {
            get { return _RelatedBarnamehDetail_Identifier; }
            set { _RelatedBarnamehDetail_Identifier = value; }
        }
                
        private decimal _PoorsantHagholAmalkar;
        public decimal PoorsantHagholAmalkar
            {
            get { return _PoorsantHagholAmalkar; }
            set { _PoorsantHagholAmalkar = value; }
        }


        private decimal _PoorsantNamayandehHagholAmalkar;
        public decimal PoorsantNamayandehHagholAmalkar
            {
            get { return _PoorsantNamayandehHagholAmalkar; }
            set { _PoorsantNamayandehHagholAmalkar = value; }
        }

        private string _AmersName;
        public string AmersName
        {
            get { return _AmersName; }
            set { _AmersName = value;

                RaisePropertyChanged(() => AmersName);
            }
        }


        private HesabM _RelatedHagholAmalkar;
        public HesabM RelatedHagholAmalkar
            {
            get { return _RelatedHagholAmalkar; }
            set { _RelatedHagholAmalkar = value;

                RaisePropertyChanged(() => RelatedHagholAmalkar);

            }
        }

        private HesabM _RelatedNamayandehHagholAmalkar;
        public HesabM RelatedNamayandehHagholAmalkar
            {
            get { return _RelatedNamayandehHagholAmalkar; }
            set { _RelatedNamayandehHagholAmalkar = value;

                RaisePropertyChanged(() => RelatedNamayandehHagholAmalkar);
            }
        }

        private long? _SerialBarnameh;
        public long? SerialBarnameh
            {
            get { return _SerialBarnameh; }
            set { _SerialBarnameh = value;

                RaisePropertyChanged(() => SerialBarnameh);

            }
        }

        private long? _ShomarehBarnameh;
        public long? ShomarehBarnameh
            {
            get { return _ShomarehBarnameh; }
            set { _ShomarehBarnameh = value;

                RaisePropertyChanged(() => ShomarehBarnameh);
            }
        }

        private string _DateBarnameh;
        public string DateBarnameh
            {
            get { return _DateBarnameh; }
            set { _DateBarnameh = value;

                RaisePropertyChanged(() => DateBarnameh);
            }
        }
        #endregion


        #region Extra Public Part

        public FactorKhatiDetailM()
        {
            // Vaheds is created here because the Kala and Vahed setters use it and would fail on
            // null.
            ID = -1;

            Vaheds = new ObservableCollection<BaseM>();
        }




        public string this[string columnName]
            {
            get
                {
                // IDataErrorInfo indexer read by the bound view: Kala is always required, while
                // Anbar, a non-zero Qty and Vahed are required only when the chosen Kala has its
                // own Vahed. Any other name, or a valid field, gives an empty string.
                if (columnName == "Kala")
                    {
                    if (Kala == null)
                        return "کالای مربوطه باید وارد شود";
                    }
                else if (columnName == "Anbar")
                    {
                    if (Kala?.Vahed != null)
                        if (Anbar == null)
                            return "انبار مربوطه باید انتخاب شود.";
                    }
                else if (columnName == "Qty")
                    {
                    if(Kala?.Vahed != null)
                        if (Qty == 0)
                            return "تعداد کالای مربوطه باید بزرگتر از 0 باشد.";
                    }
                else if (columnName == "Vahed")
                {
                    if (Kala?.Vahed != null)
                        if (Vahed == null)
                            return "واحد مربوطه باید انتخاب شود";
                }
                return string.Empty;
                }
            }

        public string Error
            {
            get
                {
                // Walks every public property of the runtime type, including the indexer under its
                // reflected name, and returns the first message found. Reflection promises no
                // order, so with several errors the message returned may vary. Only Kala, Anbar,
                // Qty and Vahed can produce one.
                foreach (System.Reflection.PropertyInfo info in GetType().GetProperties())
                    {
                    // A failing message is computed twice: once for the test and once for the
                    // return.
                    if (this[info.Name] != string.Empty)
                        {
                        return this[info.Name];
                        }
                    }
                return string.Empty;
                }
            }

        /// <summary>
        /// The snapshot taken by BeginEdit; it is null before the first edit and after EndEdit.
        /// </summary>
        FactorKhatiDetailM VirtualOrginal;
        public void BeginEdit()
            {
            // Data grids call these three methods through IEditableObject. The snapshot is a
            // separate row with its own Vaheds, so later edits to this row's properties do not
            // reach it.
            VirtualOrginal = CopyFromThis();
            }

        public void EndEdit()
            {
            // Keeps the edits and drops the snapshot, so a later CancelEdit does nothing.
            VirtualOrginal = null;

            }

        public void CancelEdit()
            {
            // Restores the snapshot through the setters, and does nothing when there is none. The
            // snapshot is not cleared, so a second CancelEdit restores the same values again.
            FillFromOrg(VirtualOrginal);
            }


        public FactorKhatiDetailM CopyFromThis()
            {

            // Values go through the setters in the order written, so the copy recomputes its own
            // derived amounts. Kala builds Vaheds before Vahed overrides the choice; Qty runs
            // while Fee is 0, then Fee sets Tot1, and Tot1 re-derives Fee only if it differs; each
            // percentage precedes its amount. ID, OrderIndex, MojudiBasteBandiDarAnbar and
            // RelatedBarnamehDetail_Identifier are not assigned, so the copy keeps -1 and
            // defaults. Kala, Anbar and Vahed references are shared.
            FactorKhatiDetailM _FactorKhatiDetailM = new FactorKhatiDetailM()
            {

                Index = this.Index
                ,
                Hesab = this.Hesab,
                Kala = this.Kala
                ,
                Sharh = this.Sharh
                ,
                Anbar = this.Anbar
                ,
                Qty = this.Qty
                ,
                AnbarID = this.AnbarID
                ,
                MyTozihat = this.MyTozihat
                ,
                MojudiDarAnbar = this.MojudiDarAnbar
                ,
                LastBuyOrSale = this.LastBuyOrSale
                ,
                Vahed = this.Vahed
                ,
                Fee = this.Fee
                ,
                Tot1 = this.Tot1
                ,
                DarsadTakhfif = this.DarsadTakhfif
                ,
                FeeTakhfif = this.FeeTakhfif,
                DarsadMaliat = this.DarsadMaliat,
                FeeMaliat = this.FeeMaliat
                ,
                DarsadAvarez = this.DarsadAvarez, FeeAvarez = this.FeeAvarez
                ,
                FeeForush1 = this.FeeForush1, FeeForush4 = this.FeeForush4, FeeForush3 = this.FeeForush3, FeeForush2 = this.FeeForush2, ArzeshRialiInMianginMouzun = this.ArzeshRialiInMianginMouzun
                ,
                LastSale = this.LastSale, LastBuy = this.LastBuy, AkharinKharidKhales = this.AkharinKharidKhales
                ,
                MianginBuy = this.MianginBuy, MaxBuy = this.MaxBuy, DarsadPoorsant = this.DarsadPoorsant,
                FeeKardeksKala = this.FeeKardeksKala,
                FeePoorsant = this.FeePoorsant
                ,
                RelatedNamayandehHagholAmalkar = this.RelatedNamayandehHagholAmalkar, RelatedHagholAmalkar = this.RelatedHagholAmalkar, AmersName = this.AmersName

                ,
                RelatedBarnamehDetailID = this.RelatedBarnamehDetailID, ShomarehBarnameh = this.ShomarehBarnameh,
                SerialBarnameh = this.SerialBarnameh, DateBarnameh = this.DateBarnameh, PoorsantNamayandehHagholAmalkar = this.PoorsantNamayandehHagholAmalkar, PoorsantHagholAmalkar = this.PoorsantHagholAmalkar

               ,QtyBasteBandi=this.QtyBasteBandi,BasteBandi=this.BasteBandi
            };
            return _FactorKhatiDetailM;
            }

        public void FillFromOrg(FactorKhatiDetailM _Orginal)
        {
            // A null source, as when CancelEdit runs without BeginEdit, leaves the row unchanged.
            if (_Orginal == null)
                return;
            Index = _Orginal.Index;
            Hesab = _Orginal.Hesab;
            // This takes the source's collection object itself rather than a copy, so when Kala
            // then differs, its setter clears and refills the collection the two rows now share.
            Vaheds = _Orginal.Vaheds;

            // Order matters as in CopyFromThis: Kala rebuilds the list before Vahed is restored,
            // Qty and Fee come before Tot1, and each percentage comes before its amount.
            Kala = _Orginal.Kala;
            Sharh = _Orginal.Sharh;
            Anbar = _Orginal.Anbar;
            // Restoring Qty first computes Tot1 with the current Fee; the Fee and Tot1 lines that
            // follow then correct it.
            Qty = _Orginal.Qty;
            Vahed = _Orginal.Vahed;
            Fee = _Orginal.Fee;
            Tot1 = _Orginal.Tot1;
            DarsadTakhfif = _Orginal.DarsadTakhfif;
            FeeTakhfif = _Orginal.FeeTakhfif;
            DarsadMaliat = _Orginal.DarsadMaliat;
            FeeMaliat = _Orginal.FeeMaliat;
            DarsadAvarez = _Orginal.DarsadAvarez;
            FeeAvarez = _Orginal.FeeAvarez;
            FeeForush1 = _Orginal.FeeForush1;
            FeeForush4 = _Orginal.FeeForush4;
            FeeForush3 = _Orginal.FeeForush3;
            FeeForush2 = _Orginal.FeeForush2;
            ArzeshRialiInMianginMouzun = _Orginal.ArzeshRialiInMianginMouzun;
            MianginBuy = _Orginal.MianginBuy;
            LastBuy = _Orginal.LastBuy;
            AkharinKharidKhales = _Orginal.AkharinKharidKhales;
            LastSale = _Orginal.LastSale;
            MaxBuy = _Orginal.MaxBuy;
            // DarsadPoorsant is restored after the totals, so FeePoorsant is first computed from
            // the restored Tot1 and is then set to the source's value.
            DarsadPoorsant = _Orginal.DarsadPoorsant;
            FeeKardeksKala = _Orginal.FeeKardeksKala;
            FeePoorsant = _Orginal.FeePoorsant;
            AnbarID = _Orginal.AnbarID;
            MyTozihat = _Orginal.MyTozihat;
            MojudiDarAnbar = _Orginal.MojudiDarAnbar;
            LastBuyOrSale = _Orginal.LastBuyOrSale;
            RelatedBarnamehDetailID = _Orginal.RelatedBarnamehDetailID;
            AmersName = _Orginal.AmersName;
            RelatedHagholAmalkar = _Orginal.RelatedHagholAmalkar;
            RelatedNamayandehHagholAmalkar = _Orginal.RelatedNamayandehHagholAmalkar;
            PoorsantHagholAmalkar = _Orginal.PoorsantHagholAmalkar;
            PoorsantNamayandehHagholAmalkar = _Orginal.PoorsantNamayandehHagholAmalkar;
            ShomarehBarnameh = _Orginal.ShomarehBarnameh;
            DateBarnameh = _Orginal.DateBarnameh;
            SerialBarnameh = _Orginal.SerialBarnameh;
            QtyBasteBandi = _Orginal.QtyBasteBandi;
            BasteBandi = _Orginal.BasteBandi;

        }

        #endregion

    }
}
