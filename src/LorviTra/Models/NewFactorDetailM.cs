/*
 * Holds one editable invoice row for a WPF grid: the chosen Kala with its list of units, the
 * warehouse, the quantity and a chain of money amounts that recompute each other. Setting Qty, Fee
 * or Tot1 refreshes the row total and then re-assigns each percentage to itself, and those setters
 * recompute the discount, tax, Avarez and commission amounts. Tot2, Tot3 and Tot4 are read-only
 * sums of these. The indexer supplies IDataErrorInfo messages, and the IEditableObject methods
 * keep a snapshot made by CopyFromThis and restore it through FillFromOrg. Two nested lists of
 * child rows are exposed through editable collection views.
 */
using DataAccessLib.Interfaces;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Data;

namespace LorviTra.Models
{
    /// <summary>
    /// Binding with validation calls the indexer for each bound property name. A grid that sees
    /// IEditableObject calls BeginEdit, EndEdit and CancelEdit around each row edit.
    /// </summary>
    public class NewFactorDetailM : ViewModelBase, IDataErrorInfo, IEditableObject
    {
        public NewFactorDetailM()
        {
            ID = -1;
            // Vaheds must exist before anything sets Kala or Vahed, because both setters add to or
            // clear this list.
            Vaheds = new ObservableCollection<IVahed>();
            _OrginalKhadamat_Daryafti = new ObservableCollection<NewFactorDetailM>();
            // GetDefaultView returns the shared default view for the collection, and edits made
            // through the view land in that collection. The as cast gives null if the view does
            // not implement IEditableCollectionView.
            Khadamat_Daryafti = CollectionViewSource.GetDefaultView(_OrginalKhadamat_Daryafti) as IEditableCollectionView;
            _OrginalKhadamat_Pardakhti = new ObservableCollection<NewFactorDetailM>();
            Khadamat_Pardakhti = CollectionViewSource.GetDefaultView(_OrginalKhadamat_Pardakhti) as IEditableCollectionView;
        }

        public long ID { get; set; }
        private int index;
        public int Index
        {
            get { return index; }
            set
            {
                if (index != value)
                {
                    index = value;
                    this.RaisePropertyChanged(() => Index);
                }
            }
        }
        private KalaM kala;
        public KalaM Kala
        {
            get { return kala; }
            set
            {
                // فقط در صورتی که کالا تغییر پیدا کرده باشد کاربر باید واحدهای کالا را تنظیم کند
                if (kala != value)
                {
                    kala = value;

                    // Rebuilds the unit list for the new Kala. The base unit always goes first, so
                    // Vaheds[0] is the base unit whenever the list is not empty.
                    Vaheds.Clear();
                    if (value?.Vahed != null)
                    {
                        Vaheds.Add(value.Vahed);
                        if (value.VahedhayeTarkibi != null)
                        {
                            // Vahed still holds the unit picked for the previous Kala at this
                            // point. The filter keeps a composite unit that is not hidden in
                            // search, is the default, or has the same ID as that current unit, so
                            // a matching selection stays in the list.
                            foreach (VahedTarkibiM v in value.VahedhayeTarkibi.Where(p => !p.HiddenInSearch || p.IsDefault ||
                                        (Vahed as VahedTarkibiM)?.ID == p.ID))
                            {
                                Vaheds.Add(v);
                            }
                        }
                    }


                    if (Vaheds.Count > 0)
                    {
                        if (Vahed == null)
                        {
                            // With nothing selected yet, the default composite unit is taken. If
                            // no composite unit is marked default, this gives null and the
                            // fallback below picks the base unit.
                            Vahed = Vaheds.Where(w1 => w1 is VahedTarkibiM).Cast<VahedTarkibiM>().FirstOrDefault(f1 => f1.IsDefault);
                        }
                        else if (Vahed is VahedM)
                        {
                            // A plain unit selection becomes the new Kala's base unit, which is
                            // the only VahedM in the list.
                            Vahed = Vaheds.Where(w1 => w1 is VahedM).Cast<VahedM>().FirstOrDefault();
                        }
                        else
                        {
                            // A composite selection is kept only if the new list has a composite
                            // unit with the same ID. For example, a selected unit with ID 7 that
                            // the new Kala lacks gives null here.
                            Vahed = Vaheds.Where(w1 => w1 is VahedTarkibiM).Cast<VahedTarkibiM>().FirstOrDefault(val => val.ID == (Vahed as VahedTarkibiM).ID);
                        }



                        // Each assignment to Vahed overwrites _OldVahed, so after this line
                        // _OldVahed holds the value from the branch above, not the unit from
                        // before the Kala change.
                        Vahed = Vahed ?? Vaheds[0];
                    }
                    else
                    {
                        // The list is empty when Kala is null or has no base unit. Qty becomes 0
                        // for a cleared Kala and 1 for a Kala without a unit.
                        Vahed = null;
                        this.Qty = Kala == null ? 0 : 1;
                    }

                    // Kala's change is raised only after Vaheds and Vahed are updated, so
                    // listeners see a consistent unit list.
                    this.RaisePropertyChanged(() => this.Kala);
                }
            }
        }

        private string sharh;
        public string Sharh
        {
            get { return sharh; }
            set
            {
                if (sharh != value)
                {
                    sharh = value;
                    this.RaisePropertyChanged(() => Sharh);
                }
            }
        }

        string myTozihat;
        public string MyTozihat
        {
            get { return myTozihat; }
            set
            {
                myTozihat = value;
                this.RaisePropertyChanged(() => MyTozihat);
            }
        }

        private long? anbarId;
        public long? AnbarID
        {
            get { return anbarId; }
            set
            {
                if (anbarId != value)
                {
                    anbarId = value;
                    this.RaisePropertyChanged(()=>AnbarID);
                }
            }
        }

        private AnbarM anbar;
        public AnbarM Anbar
        {
            get { return anbar; }
            set
            {
                if (anbar != value)
                {
                    anbar = value;
                    // Keeps AnbarID in step with Anbar; clearing Anbar clears AnbarID.
                    this.AnbarID = value?.ID;
                    this.RaisePropertyChanged(() => Anbar);
                }
            }
        }

        private decimal qty;
        public decimal Qty
        {
            get => qty;
            set
            {
                if (qty != value)
                {
                    qty = value;

                    this.RaisePropertyChanged(() => Qty);

                    // The tot1 field is written directly, not through Tot1, so Fee is not
                    // recomputed back from the total. Decimal.Round uses banker's rounding: Qty 3
                    // × Fee 1250.5 = 3751.5, which rounds to 3752.
                    tot1 = Decimal.Round(value * Fee, 0);
                    this.RaisePropertyChanged(() => Tot1);

                    // Each percentage setter has no equality check, so self-assignment reruns it
                    // against the new total. The discount goes first because tax and Avarez are
                    // based on Tot2, which subtracts the discount.
                    DarsadTakhfif = DarsadTakhfif;
                    DarsadMaliat = DarsadMaliat;
                    DarsadAvarez = DarsadAvarez;
                    DarsadPoorsant = DarsadPoorsant;
                }
            }
        }

        /// <summary>
        /// Set on every assignment to Vahed, even when the same unit is assigned again.
        /// </summary>
        public IVahed _OldVahed;


        IVahed vahed;
        public IVahed Vahed
        {
            get { return vahed; }
            set
            {
                if (value != null)
                {
                    // A composite unit not yet in Vaheds (matched by ID) is appended so a selector
                    // bound to Vaheds can show it. A plain unit is never added here.
                    if (value is VahedTarkibiM VahedValue)
                    {
                        if (Vaheds.Where(w1 => w1 is VahedTarkibiM).Cast<VahedTarkibiM>().Where(w1 => w1.ID == VahedValue.ID).Count() == 0)
                        {
                            this.Vaheds.Add(value);
                        }
                    }
                }
                // There is no equality check, so PropertyChanged for Vahed is raised on every
                // assignment.
                _OldVahed = vahed;
                vahed = value;
                this.RaisePropertyChanged(() => Vahed);
            }
        }

        ObservableCollection<IVahed> vaheds;
        public ObservableCollection<IVahed> Vaheds
        {
            get => vaheds;
            set
            {
                if (vaheds != value)
                {
                    vaheds = value;
                    this.RaisePropertyChanged(nameof(Vaheds));
                }
            }
        }

        private decimal qtyBasteBandi;
        public decimal QtyBasteBandi
        {
            get => qtyBasteBandi;
            set 
            { 
                qtyBasteBandi = value; 
                this.RaisePropertyChanged(() => QtyBasteBandi);
            }
        }

        private BasteBandiM basteBandi;
        public BasteBandiM BasteBandi
        {
            get => basteBandi;
            set
            {
                basteBandi = value;
                this.RaisePropertyChanged(() => BasteBandi);
            }
        }

        private decimal fee;
        /// <summary>
        /// فی فروش قبل از تخفیف قبل از مالیات
        /// </summary>
        public decimal Fee
        {
            get { return fee; }
            set
            {
                if (fee != value)
                {
                    fee = value;
                    this.RaisePropertyChanged(() => Fee);

                    // Mirrors the Qty setter: Fee 1000 with Qty 2.5 gives tot1 2500, and then the
                    // percentages are reapplied to the new total.
                    tot1 = Decimal.Round(value * Qty, 0);
                    this.RaisePropertyChanged(() => Tot1);

                    DarsadTakhfif = DarsadTakhfif;
                    DarsadMaliat = DarsadMaliat;
                    DarsadAvarez = DarsadAvarez;
                    DarsadPoorsant = DarsadPoorsant;
                }
            }
        }

        private decimal feeKardeksKala;
        public decimal FeeKardeksKala
        {
            get => feeKardeksKala;
            set
            {
                feeKardeksKala = value;
                this.RaisePropertyChanged(() => FeeKardeksKala);
            }
        }

       
        private decimal tot1;
        /// <summary>
        /// جمع برای محاسبه دقیق مالیات
        /// </summary>
        public decimal Tot1
        {
            get { return tot1; }
            set
            {
                if (tot1 != value)
                {
                    tot1 = value;
                    this.RaisePropertyChanged(() => Tot1);

                    // The unit fee is derived from the entered total and written to the field, so
                    // Tot1 keeps the typed value. For example, Tot1 1000 with Qty 3 gives Fee 333,
                    // while 333 × 3 = 999. A zero Qty gives Fee 0 instead of dividing.
                    fee = Qty == 0 ? 0 : decimal.Round(value / Qty, 0);
                    this.RaisePropertyChanged(() => Fee);

                    DarsadTakhfif = DarsadTakhfif;
                    DarsadMaliat = DarsadMaliat;
                    DarsadAvarez = DarsadAvarez;
                    DarsadPoorsant = DarsadPoorsant;
                }
            }
        }

        decimal darsadTakhfif;
        public decimal DarsadTakhfif
        {
            get { return darsadTakhfif; }
            set
            {
                darsadTakhfif = value;
                // The discount amount is the percentage of Tot1: 10 percent of 2500 gives 250.
                // FeeTakhfif is set before DarsadTakhfif's own notification is raised.
                FeeTakhfif = Decimal.Round(DarsadTakhfif / 100 * Tot1, 0);
                this.RaisePropertyChanged(() => DarsadTakhfif);
            }
        }


        decimal feeTakhfif;
        /// <summary>
        /// مبلغ تخفیف
        /// </summary>
        public decimal FeeTakhfif
        {
            get { return feeTakhfif; }
            set
            {
                if (feeTakhfif != value)
                {
                    feeTakhfif = value;
                    this.RaisePropertyChanged(() => FeeTakhfif);

                    // The percentage is back-computed to two decimals from Tot1 and written to the
                    // field, so DarsadTakhfif's setter does not run again. FeeTakhfif 333 on Tot1
                    // 1000 gives 33.3.
                    darsadTakhfif = Tot1 == 0 ? 0 : decimal.Round((value * 100 / Tot1), 2);
                    this.RaisePropertyChanged(() => DarsadTakhfif);

                    this.RaisePropertyChanged(() => Tot2);

                    // The discount changed Tot2, so tax and Avarez are recomputed from the new
                    // base.
                    DarsadMaliat = DarsadMaliat;
                    DarsadAvarez = DarsadAvarez;
                }
                // Raised even when the amount did not change. After a Qty change with no discount,
                // FeeTakhfif stays 0 but Tot1, and with it Tot2 to Tot4, has moved.
                this.RaisePropertyChanged(() => Tot2);
                this.RaisePropertyChanged(() => Tot3);
                this.RaisePropertyChanged(() => Tot4);

            }
        }

        /// <summary>
        /// مجموع برای بدست آوردن دقیق مالیات
        /// </summary>
        public decimal Tot2 => decimal.Round(Tot1 - FeeTakhfif,0);

        private decimal darsadMaliat;
        public decimal DarsadMaliat
        {
            get { return darsadMaliat; }
            set
            {
                darsadMaliat = value;
                this.RaisePropertyChanged(() => DarsadMaliat);

                // Tax is charged on Tot2, after the discount. For example, 9 percent of 2250 is
                // 202.5, which rounds to 202.
                FeeMaliat = decimal.Round(DarsadMaliat / 100 * Tot2,0);
            }
        }

        decimal feeMaliat;
        /// <summary>
        /// مبلغ مالیات بر اساس نرخ
        /// </summary>
        public decimal FeeMaliat
        {
            get { return feeMaliat; }
            set
            {
                if (feeMaliat != value)
                {
                    feeMaliat = value;
                    this.RaisePropertyChanged(() => FeeMaliat);
                    // Back-computes the tax rate from Tot2 into the field, avoiding a loop through
                    // DarsadMaliat's setter.
                    darsadMaliat = Tot2 == 0 ? 0 : decimal.Round((value * 100 / Tot2), 2);
                    this.RaisePropertyChanged(() => DarsadMaliat);
                }
                // Raised unconditionally for the same reason as in FeeTakhfif: Tot2 may have
                // changed while the tax amount did not.
                this.RaisePropertyChanged(() => Tot3);
                this.RaisePropertyChanged(() => Tot4);
            }
        }

        /// <summary>
        /// مجموع برای محاسبه دقیق عوارض
        /// </summary>
        public decimal Tot3 => decimal.Round(Tot2 + FeeMaliat, 0);

        private decimal darsadPoorsant;
        public decimal DarsadPoorsant
        {
            get { return darsadPoorsant; }
            set
            {
                darsadPoorsant = value;
                // Commission is based on Tot1, before the discount, and takes no part in Tot2,
                // Tot3 or Tot4.
                FeePoorsant = decimal.Round(DarsadPoorsant / 100 * Tot1,0);
                this.RaisePropertyChanged(() => DarsadPoorsant);
            }
        }

        /// <summary>
        /// FeeForush1 to FeeForush4 are stored and notified only; none of them feeds the row
        /// totals.
        /// </summary>
        decimal feeForush1;
        public decimal FeeForush1
        {
            get => feeForush1;
            set
            {
                if (feeForush1 != value)
                {
                    feeForush1 = value;
                    this.RaisePropertyChanged(() => FeeForush1);
                }
            }
        }

        decimal feeForush4;
        public decimal FeeForush4
        {
            get => feeForush4;
            set
            {
                if (feeForush4 != value)
                {
                    feeForush4 = value;
                    this.RaisePropertyChanged(() => FeeForush4);
                }
            }
        }

        decimal feeForush3;
        public decimal FeeForush3
        {
            get => feeForush3;
            set
            {
                if (feeForush3 != value)
                {
                    feeForush3 = value;
                    this.RaisePropertyChanged(() => FeeForush3);
                }
            }
        }

        decimal feeForush2;
        public decimal FeeForush2
        {
            get => feeForush2;
            set
            {
                if (feeForush2 != value)
                {
                    feeForush2 = value;
                    this.RaisePropertyChanged(() => FeeForush2);
                }
            }
        }

        decimal arzeshRialiInMianginMouzun;
        public decimal ArzeshRialiInMianginMouzun
        {
            get => arzeshRialiInMianginMouzun;
            set
            {
                if (arzeshRialiInMianginMouzun != value)
                {
                    arzeshRialiInMianginMouzun = value;
                    this.RaisePropertyChanged(() => ArzeshRialiInMianginMouzun);
                }
            }
        }

        public decimal ArzeshRialiZamaneForush { get; set; }

        decimal feePoorsant;
        /// <summary>
        /// مبلغ پورسانت بر اساس نرخ
        /// </summary>
        public decimal FeePoorsant
        {
            get { return feePoorsant; }
            set
            {
                if (feePoorsant != value)
                {
                    feePoorsant = value;
                    this.RaisePropertyChanged(() => FeePoorsant);
                    // Back-computes the commission rate from Tot1. Tot1 of 0 gives 0.
                    darsadPoorsant = Tot1 == 0 ? 0 : decimal.Round((value * 100 / Tot1), 2);
                    this.RaisePropertyChanged(() => DarsadPoorsant);
                }
            }
        }

        private decimal darsadAvarez;
        public decimal DarsadAvarez
        {
            get { return darsadAvarez; }
            set
            {
                darsadAvarez = value;
                this.RaisePropertyChanged(() => DarsadAvarez);

                // Avarez is based on Tot2 like tax, not on Tot3. Example chain: Tot1 2500, 10
                // percent discount gives 250 and Tot2 2250. Then 9 percent tax gives 202 and Tot3
                // 2452, and 3 percent Avarez gives 67.5, rounded to 68, so Tot4 is 2520.
                FeeAvarez = decimal.Round(DarsadAvarez / 100 * Tot2,0);
            }
        }

        //فقط برای محاسبه مبالغ

        decimal feeAvarez;
        public decimal FeeAvarez
        {
            get { return feeAvarez; }
            set
            {
                if (feeAvarez != value)
                {
                    feeAvarez = value;
                    this.RaisePropertyChanged(() => FeeAvarez);
                    // Back-computes the Avarez rate from Tot2 into the field.
                    darsadAvarez = Tot2 == 0 ? 0 : decimal.Round((value * 100 / Tot2), 2);
                    this.RaisePropertyChanged(() => DarsadAvarez);
                }
                // Tot4 is raised even when the amount is unchanged, since Tot3 may have moved.
                this.RaisePropertyChanged(() => Tot4);
            }
        }

        /// <summary>
        /// Reads the feeAvarez field directly; it adds to Tot3, which already includes tax.
        /// </summary>
        public decimal Tot4 => decimal.Round(Tot3 + feeAvarez, 0);

        /// <summary>
        /// A plain auto-property, so bound controls are not told when it changes. It is part of the
        /// edit snapshot, while MojudiBasteBandiDarAnbar is not.
        /// </summary>
        public decimal MojudiDarAnbar { get; set; }

        public decimal MojudiBasteBandiDarAnbar { get; set; }

        public BaseFactorDetailM LastBuyOrSale { get; set; }

        /// <summary>
        /// شماره ردیف برنامه این ردیف از برنامه خرید انتخاب شده است
        /// </summary>
        public long? RelatedBarnamehDetailID { get; set; }

        public Guid? RelatedBarnamehDetail_Identifier { get; set; }

        public Guid? _Identifier { get; set; }

        public decimal PoorsantHagholAmalkar { get; set; }

        public decimal PoorsantNamayandehHagholAmalkar { get; set; }

        /// <summary>
        /// The row is ticked in the grid.
        /// </summary>
        public bool CheckedTest { get; set; }

        /// <summary>
        /// Service-issue lines that pointed at this row's service-receipt lines before the edit.
        /// </summary>
        public List<HavalehAnbar_AmaniKhadamatiDetailM> OldRelationBetweenBarnamehAndSafiDetails { get; set; } = new List<HavalehAnbar_AmaniKhadamatiDetailM>();

        public List<HavalehAnbar_AmaniKhadamatiDetailM> OldRelations_Terminal_AndSafiDetails { get; set; } = new List<HavalehAnbar_AmaniKhadamatiDetailM>();

        public decimal Naviri { get; set; }

        public decimal HajmKol { get; set; }

        public decimal Vazn { get; set; }

        public string FaceSize { get; set; }

        /// <summary>
        /// آخرین فی خرید
        /// </summary> 
        public decimal LastBuy { get => fieldLastBuy; set { fieldLastBuy = value; this.RaisePropertyChanged(() => LastBuy); } }

        /// <summary>
        /// آخرین فی خروج به قیمت خرید
        /// </summary>
        public decimal AkharinKharidKhales { get => fAkharinKharidKhales; set { fAkharinKharidKhales = value; this.RaisePropertyChanged(() => AkharinKharidKhales); } }

        /// <summary>
        /// میانگین فی خرید
        /// </summary>
        public decimal MianginBuy { get => fieldMianginBuy; set { fieldMianginBuy = value; this.RaisePropertyChanged(() => MianginBuy); } }

        public decimal MaxBuy { get => fieldMaxBuy; set { fieldMaxBuy = value; this.RaisePropertyChanged(() => MaxBuy); } }

        /// <summary>
        /// آخرین فی فروش
        /// </summary>
        public decimal LastSale { get => fieldLastSale; set { fieldLastSale = value; this.RaisePropertyChanged(() => LastSale); } }

        int orderIndex;
        public int OrderIndex { get => orderIndex; set { orderIndex = value; this.RaisePropertyChanged(() => OrderIndex); } }


        /// <summary>
        /// The backing list for Khadamat_Daryafti's view. Assigning a new list to this property
        /// leaves the view wrapping the list created in the constructor.
        /// </summary>
        public ObservableCollection<NewFactorDetailM> _OrginalKhadamat_Daryafti { get; set; }
        public IEditableCollectionView Khadamat_Daryafti
        {
            get => _Khadamat_Daryafti;
            set
            {
                _Khadamat_Daryafti = value;
                this.RaisePropertyChanged(() => Khadamat_Daryafti);
            }
        }



        /// <summary>
        /// Built the same way as the Daryafti pair: the view over this list is created in the
        /// constructor.
        /// </summary>
        public ObservableCollection<NewFactorDetailM> _OrginalKhadamat_Pardakhti { get; set; }
        public IEditableCollectionView Khadamat_Pardakhti { get => _Khadamat_Pardakhti; set { _Khadamat_Pardakhti = value; this.RaisePropertyChanged(() => Khadamat_Pardakhti); } }

        public bool BarnamehHasSafi { get => barnamehHasSafi; set { barnamehHasSafi = value; this.RaisePropertyChanged(() => BarnamehHasSafi); } }
        public string AmersName { get => amersName; set { amersName = value; this.RaisePropertyChanged(() => AmersName); } }

        public HesabM RelatedHagholAmalkar
        {
            get => relatedHagholAmalkar;
            set
            {
                relatedHagholAmalkar = value;
                this.RaisePropertyChanged(nameof(RelatedHagholAmalkar));
            }
        }

        public HesabM RelatedNamayandehHagholAmalkar
        {
            get => relatedNamayandehHagholAmalkar;
            set
            {
                relatedNamayandehHagholAmalkar = value;
                this.RaisePropertyChanged(nameof(RelatedNamayandehHagholAmalkar));
            }
        }

        /// <summary>
        /// The Barnameh fields are plain notifying values that CopyFromThis copies and FillFromOrg
        /// restores.
        /// </summary>
        public long? SerialBarnameh { get => serialBarnameh; set { serialBarnameh = value; this.RaisePropertyChanged(()=>SerialBarnameh); } }
        public long? ShomarehBarnameh { get => shomarehBarnameh; set { shomarehBarnameh = value; this.RaisePropertyChanged(() => ShomarehBarnameh); } }
        public string BarnamehSanadID { get => barnamehSanadID; set { barnamehSanadID = value; this.RaisePropertyChanged(() => BarnamehSanadID); } }
        public string DateBarnameh { get => dateBarnameh; set { dateBarnameh = value; this.RaisePropertyChanged(() => DateBarnameh); } }

        public string this[string columnName]
        {
            get
            {
                // An empty string means valid. Kala is always required.
                if (columnName == nameof(Kala))
                {
                    if (Kala != null)
                        return String.Empty;
                    return "کالا انتخاب نشده است";
                }
                else if (columnName == nameof(Anbar))
                {
                    // Anbar, Qty and Vahed are checked only when the chosen Kala has a base unit.
                    // For example, Qty 0 with such a Kala returns the quantity message, while any
                    // Kala without a unit passes.
                    if (Kala?.Vahed == null || Anbar != null)
                        return String.Empty;
                    return "انبار انتخاب نشده است";
                }
                else if (columnName == nameof(Qty))
                {
                    if (Kala?.Vahed == null || Qty != 0)
                        return String.Empty;
                    return "تعداد انتخاب نشده است";
                }
                else if (columnName == nameof(Vahed))
                {
                    if (Kala?.Vahed == null || Vahed != null)
                        return String.Empty;
                    return "واحد انتخاب نشده است";
                }

                return String.Empty;
            }
        }

        public string Error
        {
            get
            {
                // Calls the indexer for every public property name, in the order reflection
                // returns them, and returns the first non-empty message. Names the indexer does
                // not handle give an empty string.
                foreach (PropertyInfo item in this.GetType().GetProperties())
                {
                    if (this[item.Name] != String.Empty)
                    {
                        return this[item.Name];
                    }
                }
                return String.Empty;
            }
        }


        NewFactorDetailM _OrginalObject;

        /// <summary>
        /// This takes a snapshot for CancelEdit. A second BeginEdit keeps the earlier snapshot.
        /// </summary>
        public void BeginEdit()
        {
            if (_OrginalObject == null)
                _OrginalObject = CopyFromThis();
        }

        public void EndEdit()
        {
            // Clearing the snapshot lets the next BeginEdit take a fresh one.
            _OrginalObject = null;
        }

        public void CancelEdit()
        {
            // With no snapshot, FillFromOrg returns at once. The snapshot is not cleared here, so
            // a later BeginEdit keeps the same one, and another cancel restores the same state.
            FillFromOrg(_OrginalObject);
        }

        /// <summary>
        /// The object initializer runs the setters in the listed order. Kala first rebuilds the new
        /// object's unit list, and then Vahed overrides the automatic pick. Qty comes before Fee so
        /// the total is computed, and each amount after its percentage back-computes the rate.
        /// Reference values such as Kala and Anbar are shared, not cloned. Members not listed, such
        /// as ID, OrderIndex, CheckedTest, Naviri, HajmKol, Vazn, FaceSize, the child lists and the
        /// relation lists, are not in the snapshot, so CancelEdit leaves them as edited.
        /// </summary>
        public NewFactorDetailM CopyFromThis()
        {
            return new NewFactorDetailM
            {
                Index = this.Index,
                Kala = this.Kala,
                Sharh = this.Sharh,
                Anbar = this.Anbar,
                Qty = this.Qty,
                AnbarID = this.AnbarID,
                MyTozihat = this.MyTozihat,
                MojudiDarAnbar = this.MojudiDarAnbar,
                LastBuyOrSale = this.LastBuyOrSale,
                Vahed = this.Vahed,
                Fee = this.Fee,
                Tot1 = this.Tot1,
                DarsadTakhfif = this.DarsadTakhfif,
                FeeTakhfif = this.FeeTakhfif,
                DarsadMaliat = this.DarsadMaliat,
                FeeMaliat = this.FeeMaliat,
                DarsadAvarez = this.DarsadAvarez,
                FeeAvarez = this.FeeAvarez,
                FeeForush1 = this.FeeForush1,
                FeeForush4 = this.FeeForush4,
                FeeForush3 = this.FeeForush3,
                FeeForush2 = this.FeeForush2,
                ArzeshRialiInMianginMouzun = this.ArzeshRialiInMianginMouzun,

                LastSale = this.LastSale,
                LastBuy = this.LastBuy,
                AkharinKharidKhales = this.AkharinKharidKhales,
                MianginBuy = this.MianginBuy,
                MaxBuy = this.MaxBuy,

                DarsadPoorsant = this.DarsadPoorsant,
                FeeKardeksKala = this.FeeKardeksKala,
                FeePoorsant = this.FeePoorsant,

                RelatedNamayandehHagholAmalkar = this.RelatedNamayandehHagholAmalkar,
                RelatedHagholAmalkar = this.RelatedHagholAmalkar,
                AmersName = this.AmersName,

                RelatedBarnamehDetailID = this.RelatedBarnamehDetailID,
                RelatedBarnamehDetail_Identifier = this.RelatedBarnamehDetail_Identifier,
                ShomarehBarnameh = this.ShomarehBarnameh,
                BarnamehSanadID = this.BarnamehSanadID,
                SerialBarnameh = this.SerialBarnameh,
                DateBarnameh = this.DateBarnameh,

                PoorsantNamayandehHagholAmalkar = this.PoorsantNamayandehHagholAmalkar,
                PoorsantHagholAmalkar = this.PoorsantHagholAmalkar,

                QtyBasteBandi = this.QtyBasteBandi,
                BasteBandi = this.BasteBandi,
                BarnamehHasSafi = this.BarnamehHasSafi,
                _Identifier = this._Identifier,
            };
        }

        public void FillFromOrg(NewFactorDetailM _Orginal)
        {
            if (_Orginal == null)
                return;
            this.Index = _Orginal.Index;
            // After this line both objects hold the same unit collection instance. If Kala
            // differs, the Kala setter then clears and refills that shared list.
            this.Vaheds = _Orginal.Vaheds;
            this.Kala = _Orginal.Kala;
            this.Sharh = _Orginal.Sharh;
            this.Anbar = _Orginal.Anbar;
            this.Qty = _Orginal.Qty;
            // Set after Kala so the stored unit replaces whatever the Kala setter picked.
            this.Vahed = _Orginal.Vahed;
            this.Fee = _Orginal.Fee;
            // If Tot1 equals the Fee × Qty just computed, the equality check makes this a no-op.
            // Otherwise it re-derives Fee from the stored total.
            this.Tot1 = _Orginal.Tot1;
            this.DarsadTakhfif = _Orginal.DarsadTakhfif;
            // Each amount is assigned after its percentage, so the stored amount wins and the rate
            // is back-computed from it.
            this.FeeTakhfif = _Orginal.FeeTakhfif;
            this.DarsadMaliat = _Orginal.DarsadMaliat;
            this.FeeMaliat = _Orginal.FeeMaliat;
            this.DarsadAvarez = _Orginal.DarsadAvarez;
            this.FeeAvarez = _Orginal.FeeAvarez;
            this.FeeForush1 = _Orginal.FeeForush1;
            this.FeeForush4 = _Orginal.FeeForush4;
            this.FeeForush3 = _Orginal.FeeForush3;
            this.FeeForush2 = _Orginal.FeeForush2;
            this.ArzeshRialiInMianginMouzun = _Orginal.ArzeshRialiInMianginMouzun;
            this.MianginBuy = _Orginal.MianginBuy;
            this.LastBuy = _Orginal.LastBuy;
            this.AkharinKharidKhales = _Orginal.AkharinKharidKhales;
            this.LastSale = _Orginal.LastSale;
            this.MaxBuy = _Orginal.MaxBuy;
            this.DarsadPoorsant = _Orginal.DarsadPoorsant;
            this.FeeKardeksKala = _Orginal.FeeKardeksKala;
            this.FeePoorsant = _Orginal.FeePoorsant;
            this.AnbarID = _Orginal.AnbarID;
            this.MyTozihat = _Orginal.MyTozihat;
            this.MojudiDarAnbar = _Orginal.MojudiDarAnbar;
            this.LastBuyOrSale = _Orginal.LastBuyOrSale;
            this.RelatedBarnamehDetailID = _Orginal.RelatedBarnamehDetailID;
            this.RelatedBarnamehDetail_Identifier = _Orginal.RelatedBarnamehDetail_Identifier;
            this.AmersName = _Orginal.AmersName;
            this.RelatedHagholAmalkar = _Orginal.RelatedHagholAmalkar;
            this.RelatedNamayandehHagholAmalkar = _Orginal.RelatedNamayandehHagholAmalkar;
            this.PoorsantHagholAmalkar = _Orginal.PoorsantHagholAmalkar;
            this.PoorsantNamayandehHagholAmalkar = _Orginal.PoorsantNamayandehHagholAmalkar;
            this.ShomarehBarnameh = _Orginal.ShomarehBarnameh;
            this.BarnamehSanadID = _Orginal.BarnamehSanadID;
            this.DateBarnameh = _Orginal.DateBarnameh;
            this.SerialBarnameh = _Orginal.SerialBarnameh;
            this.QtyBasteBandi = _Orginal.QtyBasteBandi;
            this.BasteBandi = _Orginal.BasteBandi;
            this.BarnamehHasSafi = _Orginal.BarnamehHasSafi;
            // Khadamat lists, OrderIndex and the other members left out of CopyFromThis are not
            // restored here.
            this._Identifier = _Orginal._Identifier;
        }



        HesabM relatedHagholAmalkar;
        HesabM relatedNamayandehHagholAmalkar;

        long? serialBarnameh;
        long? shomarehBarnameh;
        string barnamehSanadID;
        string dateBarnameh;
        decimal fieldLastBuy;
        decimal fAkharinKharidKhales;
        decimal fieldMianginBuy;
        decimal fieldMaxBuy;
        decimal fieldLastSale;
        bool barnamehHasSafi;
        string amersName;
        IEditableCollectionView _Khadamat_Daryafti;
        IEditableCollectionView _Khadamat_Pardakhti;
    }
}
