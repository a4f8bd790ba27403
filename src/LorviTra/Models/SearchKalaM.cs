/*
 * Holds one item row of a search result for data binding. The row carries identity and codes, a
 * storage location, related accounts, packaging and unit quantities, four fee values, and two
 * per-location stock maps. It derives from MvvmLight's ViewModelBase, and each property with a
 * backing field raises PropertyChanged through the expression overload. That overload reads the
 * property name from the lambda, so renaming a property stays checked by the compiler. These
 * setters raise on every assignment, even when the new value equals the old one. The plain
 * auto-properties raise nothing, so a bound view shows only the value it last read for them.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System;

namespace LorviTra.Models
{
    public class SearchKalaM : ViewModelBase
    {
        /// <summary>
        /// This is a plain auto-property with no change notification, so set it before the row is
        /// bound if a view reads it.
        /// </summary>
        public long KalaID { get; set; }

        string _Code;
        public string Code
        {
            get { return _Code; }
            set
            {
                _Code = value;
                // The event is raised unconditionally, so assigning the same code again still
                // refreshes every binding on Code.
                RaisePropertyChanged(() => Code);
            }
        }
        string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                RaisePropertyChanged(() => Name);
            }
        }
        AnbarM _Anbar;
        public AnbarM Anbar
        {
            get { return _Anbar; }
            set
            {
                _Anbar = value;
                RaisePropertyChanged(() => Anbar);
            }
        }
        /// <summary>
        /// AmerID sits next to Amer but is a plain auto-property. Changing AmerID alone raises no
        /// notification, and nothing in this class keeps it in step with Amer.
        /// </summary>
        public long AmerID { get; set; }
        string _Amer;
        public string Amer
        {
            get { return _Amer; }
            set
            {
                _Amer = value;
                RaisePropertyChanged(() => Amer);
            }
        }
        long _ShomarehBarnameh;
        public long ShomarehBarnameh
        {
            get { return _ShomarehBarnameh; }
            set
            {
                _ShomarehBarnameh = value;
                RaisePropertyChanged(() => ShomarehBarnameh);
            }
        }
        string _BarnamehSanadID;
        public string BarnamehSanadID
        {
            get { return _BarnamehSanadID; }
            set
            {
                _BarnamehSanadID = value;
                RaisePropertyChanged(() => BarnamehSanadID);
            }
        }
        string _DateBarnameh;
        public string DateBarnameh
        {
            get { return _DateBarnameh; }
            set
            {
                _DateBarnameh = value;
                RaisePropertyChanged(() => DateBarnameh);
            }
        }
        HesabM _Namayandeh;
        public HesabM Namayandeh
        {
            get { return _Namayandeh; }
            set
            {
                _Namayandeh = value;
                RaisePropertyChanged(() => Namayandeh);
            }
        }
        /// <summary>
        /// The setter stores any decimal, including zero or negative values, with no range check.
        /// The same holds for MojudiVahed_Simple below.
        /// </summary>
        decimal _MojudiBasteBandi_Simple;
        public decimal MojudiBasteBandi_Simple
        {
            get { return _MojudiBasteBandi_Simple; }
            set
            {
                _MojudiBasteBandi_Simple = value;
                RaisePropertyChanged(() => MojudiBasteBandi_Simple);
            }
        }
        BasteBandiM _BasteBandi;
        public BasteBandiM BasteBandi
        {
            get { return _BasteBandi; }
            set
            {
                _BasteBandi = value;
                RaisePropertyChanged(() => BasteBandi);
            }
        }
        decimal _MojudiVahed_Simple;
        public decimal MojudiVahed_Simple
        {
            get { return _MojudiVahed_Simple; }
            set
            {
                _MojudiVahed_Simple = value;
                RaisePropertyChanged(() => MojudiVahed_Simple);
            }
        }
        VahedM _Vahed;
        public VahedM Vahed
        {
            get { return _Vahed; }
            set
            {
                _Vahed = value;
                RaisePropertyChanged(() => Vahed);
            }
        }
        /// <summary>
        /// Like the other reference-typed properties, BasteBandi, Vahed and VahedTarkibi start
        /// null. Their setters accept null and raise the event for it too.
        /// </summary>
        VahedTarkibiM _VahedTarkibi;
        public VahedTarkibiM VahedTarkibi
        {
            get { return _VahedTarkibi; }
            set
            {
                _VahedTarkibi = value;
                RaisePropertyChanged(() => VahedTarkibi);
            }
        }
        long _SerialBarnameh;
        public long SerialBarnameh
        {
            get { return _SerialBarnameh; }
            set
            {
                _SerialBarnameh = value;
                RaisePropertyChanged(() => SerialBarnameh);
            }
        }
        HesabM _HagholAmalkar;
        public HesabM HagholAmalkar
        {
            get { return _HagholAmalkar; }
            set
            {
                _HagholAmalkar = value;
                RaisePropertyChanged(() => HagholAmalkar);
            }
        }
        /// <summary>
        /// The flag notifies like the other properties, but this class only stores it and does no
        /// filtering of its own.
        /// </summary>
        bool _HiddenInSearch;
        public bool HiddenInSearch
        {
            get { return _HiddenInSearch; }
            set
            {
                _HiddenInSearch = value;
                RaisePropertyChanged(() => HiddenInSearch);
            }
        }
        string _Tozihat;
        public string Tozihat
        {
            get { return _Tozihat; }
            set
            {
                _Tozihat = value;
                RaisePropertyChanged(() => Tozihat);
            }
        }


        /// <summary>
        /// The auto-properties from here through GroupOrderIndex raise no PropertyChanged. A view
        /// bound to them will not refresh when they change after binding.
        /// </summary>
        public decimal PoorsantNamayandeh { get; set; }
        public decimal PoorsantHagholAmalkar { get; set; }
        public long ID { get; set; }
        /// <summary>
        /// The property is nullable, so null is a valid state distinct from Guid.Empty.
        /// </summary>
        public Guid? _Identifier { get; set; }
        public KalaM Kala { get; set; }
        public long GroupID { get; set; }
        public int GroupOrderIndex { get; set; }

        /// <summary>
        /// The four fee values follow the same pattern, written one setter per line. They also
        /// raise on every assignment, including assignments of an equal value.
        /// </summary>
        decimal _Fee1;
        public decimal Fee1
        {
            get { return _Fee1; }
            set { _Fee1 = value; RaisePropertyChanged(() => Fee1); }
        }
        decimal _Fee2;
        public decimal Fee2
        {
            get { return _Fee2; }
            set { _Fee2 = value; RaisePropertyChanged(() => Fee2); }
        }
        decimal _Fee3;
        public decimal Fee3
        {
            get { return _Fee3; }
            set { _Fee3 = value; RaisePropertyChanged(() => Fee3); }
        }
        decimal _Fee4;
        public decimal Fee4
        {
            get { return _Fee4; }
            set { _Fee4 = value; RaisePropertyChanged(() => Fee4); }
        }

        string _CodeVazni;
        public string CodeVazni
        {
            get { return _CodeVazni; }
            set { _CodeVazni = value; RaisePropertyChanged(() => CodeVazni); }
        }
        string _BarCode;
        public string BarCode
        {
            get { return _BarCode; }
            set { _BarCode = value; RaisePropertyChanged(() => BarCode); }
        }
        
        /// <summary>
        /// The map is keyed by long, and each value bundles a decimal, a bool, two strings and a
        /// MojudiKalaInfoM. Only assigning a whole new dictionary raises MojudiAnbars here. Adding,
        /// removing or editing entries goes through MyDictionary and raises nothing in this class.
        /// </summary>
        MyDictionary<long, FiveColumnM<decimal, bool, string, string, MojudiKalaInfoM>> _MojudiAnbars;
        public MyDictionary<long, FiveColumnM<decimal, bool, string, string, MojudiKalaInfoM>> MojudiAnbars
        {
            get { return _MojudiAnbars; }
            set { _MojudiAnbars = value; RaisePropertyChanged(() => MojudiAnbars); }
        }
        /// <summary>
        /// This map has the same shape as MojudiAnbars but is a separate slot, so assigning one
        /// never touches the other. Both start null until they are set.
        /// </summary>
        MyDictionary<long, FiveColumnM<decimal, bool, string, string, MojudiKalaInfoM>> _MojudiBasteBandi;
        public MyDictionary<long, FiveColumnM<decimal, bool, string, string, MojudiKalaInfoM>> MojudiBasteBandi
        {
            get { return _MojudiBasteBandi; }
            set { _MojudiBasteBandi = value; RaisePropertyChanged(() => MojudiBasteBandi); }
        }

        /// <summary>
        /// Unlike GroupOrderIndex above, this ordering value raises PropertyChanged, so a bound
        /// view refreshes when it changes.
        /// </summary>
        int _OrderIndex;
        public int OrderIndex
        {
            get { return _OrderIndex; }
            set { _OrderIndex = value; RaisePropertyChanged(() => OrderIndex); }
        }

    }
}
