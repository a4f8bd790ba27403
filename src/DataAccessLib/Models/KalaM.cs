/*
 * Defines KalaM, an entity mapped to a database table through data-annotation attributes. Its
 * values sit in private backing fields behind properties that report changes through
 * RaisePropertyChanged, inherited from BaseM. Most setters compare the new value with the stored
 * one and return early, so a notification fires only on a real change; some setters skip that
 * check, and a few raise nothing at all. Reference properties come as a navigation object paired
 * with an ID column through ForeignKey, and eight Has… flags sit beside optional HesabM accounts.
 * Only two of those flags clear their account when toggled; the rest leave it in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using DataAccessLib.Interfaces;

namespace DataAccessLib.Models
{
    /// <summary>
    /// The Table attribute fixes the table name and each Column attribute below fixes a column
    /// name, so renaming a C# property leaves the column alone, while editing an attribute string
    /// changes the mapping and the database must match it.
    /// </summary>
    [Table("xcoclceee14545f7aa0lb1f")]
    public class KalaM : BaseM,IFeeForushs
    {
        /// <summary>
        /// Assigning through the property runs its setter, which has no equality check, so a
        /// PropertyChanged notification is raised from inside the constructor and every new
        /// instance starts with true. When a row is loaded, the stored column value is assigned
        /// afterwards and replaces this true.
        /// </summary>
        public KalaM()
        {
            this.CanIncreasePoorsantBazaryab = true;
        }

        private long _ID;

        [Column("xccceee14545f7aa0lb1f")]
        public long ID
        {
            get => _ID;
            set
            {
                // Returning early on an unchanged value keeps listeners and bound views from
                // reacting to assignments that change nothing. The same guard recurs in most
                // setters below, and each guarded setter writes the field before it raises, so
                // handlers read the new value.
                if (_ID == value)
                    return;
                _ID = value;
                RaisePropertyChanged(nameof(ID));
            }
        }

        private string _Code;

        /// <summary>
        /// The unique index makes the database reject a second row with the same Code. This setter
        /// does no duplicate check, so a clash appears only when changes are saved, not when the
        /// value is assigned.
        /// </summary>
        [Index("IX_dfbdsaj", IsUnique = true)]
        [Column("xccceee14545f7aa0lb1f1")]
        public string Code
        {
            get => _Code;
            set
            {
                // String == compares characters ordinally, so changing "abc" to "ABC" counts as a
                // change and raises a notification, while assigning an equal string built
                // elsewhere does not.
                if (_Code == value)
                    return;
                _Code = value;
                RaisePropertyChanged(nameof(Code));
            }
        }

        private VahedM _Vahed;

        /// <summary>
        /// Vahed is the navigation object and VahedID the column it is joined through. Neither
        /// setter touches the other, so the two stay in step only if callers assign both or the
        /// data context reconciles them.
        /// </summary>
        [ForeignKey(nameof(VahedID))]
        [Column("xccceee14545f7aa0lb1f2")]
        public VahedM Vahed
        {
            get => _Vahed;
            set
            {
                // For class types, == is reference equality unless the type overloads it, so
                // assigning a different VahedM object that holds the same data still raises a
                // notification.
                if (_Vahed == value)
                    return;
                _Vahed = value;
                RaisePropertyChanged(nameof(Vahed));
            }
        }

        /// <summary>
        /// Nullable, so the Vahed relation is optional, and its key range is that of a byte, 0 to
        /// 255.
        /// </summary>
        private byte? _VahedID;
        [Column("clxo12")]
        public byte? VahedID
        {
            get => _VahedID;
            set
            {
                // Lifted nullable comparison: null against null is equal and returns early, while
                // null against 0 differs and raises.
                if (_VahedID == value)
                    return;
                _VahedID = value;
                RaisePropertyChanged(() => VahedID);
            }
        }

        #region HiddenInSearch

        private bool _HiddenInSearch;
        [Column("jdafgsjhsfouasofcl")]
        public bool HiddenInSearch
        {
            get => _HiddenInSearch;
            set
            {
                // No equality check here: every assignment raises a notification, even one that
                // repeats the current value.
                _HiddenInSearch = value;
                RaisePropertyChanged(() => HiddenInSearch);

            }
        }

        #endregion

        private string _Name;
        [Column("xccceee14545f7aa0lb1f3")]
        public string Name
        {
            get => _Name;
            set
            {
                if (_Name == value)
                    return;
                _Name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        private decimal _NoghteyeSefaresh;
        [Column("xccceee14545f7aa0lb1f5")]
        public decimal NoghteyeSefaresh
        {
            get => _NoghteyeSefaresh;
            set
            {
                // Decimal == compares numerically, so 5.0m and 5.00m are equal. Changing only the
                // scale returns early, and the field keeps its old scale.
                if (_NoghteyeSefaresh == value)
                    return;
                _NoghteyeSefaresh = value;
                RaisePropertyChanged(nameof(NoghteyeSefaresh));
            }
        }

        /// <summary>
        /// FeeForush1 through FeeForush4 are four independent decimals with the same guarded
        /// setter. None of them is derived from another or checked against another here, and KalaM
        /// implements IFeeForushs alongside them.
        /// </summary>
        private decimal _FeeForush1;
        [Column("xccceee14545f7aa0lb1f4")]
        public decimal FeeForush1
        {
            get => _FeeForush1;
            set
            {
                if (_FeeForush1 == value)
                    return;
                _FeeForush1 = value;
                RaisePropertyChanged(nameof(FeeForush1));
            }
        }


        private decimal _FeeForush2;
        [Column("xccceee14545f7aa0lb1f8")]
        public decimal FeeForush2
        {
            get => _FeeForush2;
            set
            {
                if (_FeeForush2 == value)
                    return;
                _FeeForush2 = value;
                RaisePropertyChanged(nameof(FeeForush2));
            }
        }


        private decimal _FeeForush3;
        [Column("xccceee14545f7aa0lb1f6")]
        public decimal FeeForush3
        {
            get => _FeeForush3;
            set
            {
                if (_FeeForush3 == value)
                    return;
                _FeeForush3 = value;
                RaisePropertyChanged(nameof(FeeForush3));
            }
        }


        private decimal _FeeForush4;
        [Column("xccceee14545f7aa0lb1f7")]
        public decimal FeeForush4
        {
            get => _FeeForush4;
            set
            {
                if (_FeeForush4 == value)
                    return;
                _FeeForush4 = value;
                RaisePropertyChanged(nameof(FeeForush4));
            }
        }


        private string _Tozihat;
        [Column("xccceee14545f7aa0lb1f9")]
        public string Tozihat
        {
            get => _Tozihat;
            set
            {
                // An empty string and null are different values to ==, so switching between them
                // raises a notification.
                if (_Tozihat == value)
                    return;
                _Tozihat = value;
                RaisePropertyChanged(nameof(Tozihat));
            }
        }

        /// <summary>
        /// Mojudi is a stored column set by callers. No code in this class derives it from the
        /// detail collections further down.
        /// </summary>
        private decimal _Mojudi;
        [Column("xccceee14545f7aa0lb1f01")]
        public decimal Mojudi
        {
            get => _Mojudi;
            set
            {
                if (_Mojudi == value)
                    return;
                _Mojudi = value;
                RaisePropertyChanged(nameof(Mojudi));
            }
        }


        /// <summary>
        /// CodeKalaVazni is a separate string column from Code and is not covered by Code's unique
        /// index.
        /// </summary>
        private string _CodeKalaVazni;
        [Column("xccceee145ad45f7aa0lb1f01")]
        public string CodeKalaVazni

        {
            get => _CodeKalaVazni;
            set
            {
                if (_CodeKalaVazni == value)
                    return;
                _CodeKalaVazni = value;
                RaisePropertyChanged(nameof(CodeKalaVazni));
            }
        }


        private IVahed _DefaultVahed;

        /// <summary>
        /// NotMapped keeps DefaultVahed out of the table, so it lives only as long as the object
        /// and is empty again after a reload. Its setter has no equality check.
        /// </summary>
        [NotMapped]
        public IVahed DefaultVahed
        {
            get => _DefaultVahed;
            set
            {
                _DefaultVahed = value;
                RaisePropertyChanged(() => DefaultVahed);
            }
        }

        /// <summary>
        /// The item is a commission service.
        /// </summary>
        public bool IsKhadamatKarmozd { get; set; }

        private bool _CalcFeeInDarsadOfNormalKalas;

        /// <summary>
        /// No equality check, so repeating the current value still raises a notification.
        /// </summary>
        [Column("jrhfgjhfgkj")]
        public bool CalcFeeInDarsadOfNormalKalas
        {
            get => _CalcFeeInDarsadOfNormalKalas;
            set
            {
                _CalcFeeInDarsadOfNormalKalas = value;
                RaisePropertyChanged(() => CalcFeeInDarsadOfNormalKalas);
            }
        }

        private decimal _DefaultPoorsant;

        /// <summary>
        /// DefaultValueAttribute is metadata only and assigns nothing. The field starts at 0 anyway
        /// because a decimal defaults to 0.
        /// </summary>
        [DefaultValue(0)]
        [Column("aasasdads")]
        public decimal DefaultPoorsant
        {
            get => _DefaultPoorsant;
            set
            {
                _DefaultPoorsant = value;
                RaisePropertyChanged(() => DefaultPoorsant);
            }
        }


        /// <summary>
        /// Backing field for CanIncreasePoorsantBazaryab. The constructor, not the
        /// DefaultValue(true) attribute below, is what sets it to true on a new instance.
        /// </summary>
        private bool _CanIncreasePoorsantBazaryab;



        [Column("aaaasdads")]
        [DefaultValue(true)]
        public bool CanIncreasePoorsantBazaryab
        {
            get => _CanIncreasePoorsantBazaryab;
            set
            {
                // Unguarded, like the other flags in this part of the class, so every assignment
                // notifies, including the one made by the constructor.
                _CanIncreasePoorsantBazaryab = value;
                RaisePropertyChanged(() => CanIncreasePoorsantBazaryab);
            }
        }



        /// <summary>
        /// OrderIndex starts at 0. The setter imposes no range or uniqueness, so several rows may
        /// share a value.
        /// </summary>
        private int _OrderIndex;

        [Column("cxd")]
        public int OrderIndex
        {
            get => _OrderIndex;
            set
            {
                if (_OrderIndex == value)
                    return;
                _OrderIndex = value;
                RaisePropertyChanged(nameof(OrderIndex));
            }
        }


        /// <summary>
        /// Unlike Vahed, Group carries no ForeignKey attribute. GroupID beside it is a non-nullable
        /// long, so every row holds a group key, and an unassigned one is 0.
        /// </summary>
        private GroupKalaM _Group;
        [Column("xccceee14545f7aa0lb1f03")]
        public GroupKalaM Group
        {
            get => _Group;
            set
            {
                if (_Group == value)
                    return;
                _Group = value;
                RaisePropertyChanged(nameof(Group));
            }
        }


        private long _GroupID;

        [Column("xccceee14545f7aa0lb1f04")]
        public long GroupID
        {
            get => _GroupID;
            set
            {
                // Comparing long values: changing GroupID from 0 to 7 raises, and assigning 7
                // again returns early. Group is not updated by this setter.
                if (_GroupID == value)
                    return;
                _GroupID = value;
                RaisePropertyChanged(nameof(GroupID));
            }
        }


        private decimal _ArzeshRialiInMianginMouzun;

        /// <summary>
        /// Stored decimal with the same guarded setter. Nothing in this class computes it from
        /// other fields.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f05")]
        public decimal ArzeshRialiInMianginMouzun
        {
            get => _ArzeshRialiInMianginMouzun;
            set
            {
                if (_ArzeshRialiInMianginMouzun == value)
                    return;
                _ArzeshRialiInMianginMouzun = value;
                RaisePropertyChanged(nameof(ArzeshRialiInMianginMouzun));
            }
        }

        /// <summary>
        /// Not virtual and with no Column attribute. It stays null until a caller assigns a
        /// collection. The ObservableCollection reports its own adds and removes through
        /// CollectionChanged, while this setter reports only replacement of the whole collection.
        /// </summary>
        private ObservableCollection<KalaSpacialPropertyM> _SpacialProperties;
        public ObservableCollection<KalaSpacialPropertyM> SpacialProperties
        {
            get => _SpacialProperties;
            set
            {
                if (_SpacialProperties == value)
                    return;
                _SpacialProperties = value;
                RaisePropertyChanged(nameof(SpacialProperties));
            }
        }


        /// <summary>
        /// Three pairs follow, each pairing an OlguyeTakhfifMaliatAvarez with a Darsad decimal. The
        /// setters treat the two fields of a pair independently, so nothing here checks one against
        /// the other.
        /// </summary>
        private OlguyeTakhfifMaliatAvarez _OlguyeTakhfif;
        [Column("cl1")]
        public OlguyeTakhfifMaliatAvarez OlguyeTakhfif
        {
            get => _OlguyeTakhfif;
            set
            {
                if (_OlguyeTakhfif == value)
                    return;
                _OlguyeTakhfif = value;
                RaisePropertyChanged(() => OlguyeTakhfif);
            }
        }

        private decimal _DarsadTakhfif;
        [Column("cl2")]
        public decimal DarsadTakhfif
        {
            get => _DarsadTakhfif;
            set
            {
                // No range check: a negative decimal is stored as given, and validation, if any,
                // happens in callers.
                if (_DarsadTakhfif == value)
                    return;
                _DarsadTakhfif = value;
                RaisePropertyChanged(() => DarsadTakhfif);
            }
        }

        private OlguyeTakhfifMaliatAvarez _OlguyeMaliat;
        [Column("cl3")]
        public OlguyeTakhfifMaliatAvarez OlguyeMaliat
        {
            get => _OlguyeMaliat;
            set
            {
                if (_OlguyeMaliat == value)
                    return;
                _OlguyeMaliat = value;
                RaisePropertyChanged(() => OlguyeMaliat);
            }
        }

        private decimal _DarsadMaliat;
        [Column("cl4")]
        public decimal DarsadMaliat
        {
            get => _DarsadMaliat;
            set
            {
                if (_DarsadMaliat == value)
                    return;
                _DarsadMaliat = value;
                RaisePropertyChanged(() => DarsadMaliat);
            }
        }

        private OlguyeTakhfifMaliatAvarez _OlguyeAvarez;
        [Column("cl5")]
        public OlguyeTakhfifMaliatAvarez OlguyeAvarez
        {
            get => _OlguyeAvarez;
            set
            {
                if (_OlguyeAvarez == value)
                    return;
                _OlguyeAvarez = value;
                RaisePropertyChanged(() => OlguyeAvarez);
            }
        }



        private decimal _DarsadAvarez;
        [Column("cl6")]
        public decimal DarsadAvarez
        {
            get => _DarsadAvarez;
            set
            {
                if (_DarsadAvarez == value)
                    return;
                _DarsadAvarez = value;
                RaisePropertyChanged(() => DarsadAvarez);
            }
        }

        #region HasSpacialMarkazHazineh Property

        /// <summary>
        /// The MarkazHazineh and MarkazDaramad flags are the only two of the eight Has… flags whose
        /// setters reset their account.
        /// </summary>
        private bool _HasSpacialMarkazHazineh;

        /// <summary>
        ///  مشخص میکند که این کالا مرکز هزینه خاصی دارد یا خیر
        /// </summary>
        [Column("nmo4")]
        public bool HasSpacialMarkazHazineh
        {
            get => _HasSpacialMarkazHazineh;
            set
            {
                // Because of this guard, setting true when the flag is already true returns early
                // and keeps the current account. Only a real toggle reaches the reset below.
                if (_HasSpacialMarkazHazineh == value)
                    return;
                _HasSpacialMarkazHazineh = value;
                RaisePropertyChanged(() => HasSpacialMarkazHazineh);
                // The account is cleared on every real toggle in either direction, after the
                // flag's own notification. Going from true to false drops a stale account, and
                // going from false to true starts empty, so the account has to be assigned after
                // the flag or it is lost. Only the navigation is set to null;
                // SpacialMarkazHazinehID keeps its value.
                this.SpacialMarkazHazineh = null;
            }
        }

        #endregion

        #region SpacialMarkazHazineh Property

        private HesabM _SpacialMarkazHazineh;

        /// <summary>
        ///  مرکز هزینه خاص این کالا در صورتی که 
        /// <see cref="HasSpacialMarkazHazineh"/>برابر true باشد
        /// </summary>
        [ForeignKey(nameof(SpacialMarkazHazinehID))]
        public HesabM SpacialMarkazHazineh
        {
            // No equality check, so the null assigned by the flag setter raises a notification
            // even when the account was already null.
            get => _SpacialMarkazHazineh;
            set
            {
                _SpacialMarkazHazineh = value;
                RaisePropertyChanged(nameof(SpacialMarkazHazineh));

            }
        }

        #endregion

        #region SpacialMarkazHazinehID Property

        private long? _SpacialMarkazHazinehID;

        /// <summary>
        /// The ForeignKey on SpacialMarkazHazineh names this property, tying the navigation to this
        /// nullable column. A null value means no account is linked.
        /// </summary>
        [Column("nmo2")]
        public long? SpacialMarkazHazinehID
        {
            get => _SpacialMarkazHazinehID;
            set
            {
                if (_SpacialMarkazHazinehID == value)
                    return;
                _SpacialMarkazHazinehID = value;
                RaisePropertyChanged(() => SpacialMarkazHazinehID);
            }
        }

        #endregion

        #region HasSpacialMarkazDaramad Property

        private bool _HasSpacialMarkazDaramad;
        /// <summary>
        ///  مشخص میکند که این کالا درآمد خاصی دارد یا خیر
        /// </summary>
        [Column("nmo3")]
        public bool HasSpacialMarkazDaramad
        {
            get => _HasSpacialMarkazDaramad;
            set
            {
                if (_HasSpacialMarkazDaramad == value)
                    return;
                _HasSpacialMarkazDaramad = value;
                RaisePropertyChanged(() => HasSpacialMarkazDaramad);
                // Same reset as HasSpacialMarkazHazineh: after the flag notifies,
                // SpacialMarkazDaramad is set to null on any real toggle, and
                // SpacialMarkazDaramadID is left untouched.
                this.SpacialMarkazDaramad = null;
            }
        }

        #endregion

        #region SpacialMarkazDaramad Property

        private HesabM _SpacialMarkazDaramad;

        /// <summary>
        ///  درآمد خاص این کالا در صورتی که 
        /// <see cref="HasSpacialMarkazDaramad"/> برابر true باشد
        /// </summary>
        [ForeignKey(nameof(SpacialMarkazDaramadID))]
        public HesabM SpacialMarkazDaramad
        {
            get => _SpacialMarkazDaramad;
            set
            {
                // Unguarded, so assigning the same HesabM again, or null over null, still
                // notifies.
                _SpacialMarkazDaramad = value;
                RaisePropertyChanged(nameof(SpacialMarkazDaramad));

            }
        }

        #endregion

        #region SpacialMarkazDaramadID Property

        private long? _SpacialMarkazDaramadID;
        [Column("nmo1")]
        public long? SpacialMarkazDaramadID
        {
            get => _SpacialMarkazDaramadID;
            set
            {
                if (_SpacialMarkazDaramadID == value)
                    return;
                _SpacialMarkazDaramadID = value;
                RaisePropertyChanged(() => SpacialMarkazDaramadID);
            }
        }

        #endregion

        #region HasSpacialHesabBedehkarTakhfif Property

        /// <summary>
        /// Unlike the two flags above, this flag and its five counterparts for Bestankar, Maliat
        /// and Avarez do not clear their account. Turning one off leaves its HesabM and ID in
        /// place, so code reading the account has to check the flag first.
        /// </summary>
        private bool _HasSpacialHesabBedehkarTakhfif;

        /// <summary>
        ///  مشخص میکند که این کالا حساب بدهکار مجزای برای تخفیف دارد یا خیر
        /// </summary>
        [Column("tlo1")]
        public bool HasSpacialHesabBedehkarTakhfif
        {
            get => _HasSpacialHesabBedehkarTakhfif;
            set
            {
                if (_HasSpacialHesabBedehkarTakhfif == value)
                    return;
                _HasSpacialHesabBedehkarTakhfif = value;
                RaisePropertyChanged(() => HasSpacialHesabBedehkarTakhfif);
            }
        }

        #endregion

        #region SpacialHesabBedehkarTakhfif Property

        private HesabM _SpacialHesabBedehkarTakhfif;
        /// <summary>
        ///  حساب بدهکار مجزای برای این کالا تخفیف در صورتی که 
        /// <see cref="HasSpacialHesabBedehkarTakhfif"/> برابر true باشد
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarTakhfifID))]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get => _SpacialHesabBedehkarTakhfif;
            set
            {
                // This account setter has an equality guard, unlike the MarkazHazineh and
                // MarkazDaramad account setters, so reassigning the same HesabM object is silent.
                if (_SpacialHesabBedehkarTakhfif == value) return;
                _SpacialHesabBedehkarTakhfif = value;
                RaisePropertyChanged(nameof(SpacialHesabBedehkarTakhfif));
            }
        }

        #endregion

        #region SpacialHesabBedehkarTakhfifID Property

        private long? _SpacialHesabBedehkarTakhfifID;
        /// <summary>
        /// Joined to SpacialHesabBedehkarTakhfif through its ForeignKey attribute. Setting this ID
        /// does not load or replace the navigation object.
        /// </summary>
        [Column("calo1")]
        public long? SpacialHesabBedehkarTakhfifID
        {
            get => _SpacialHesabBedehkarTakhfifID;
            set
            {
                if (_SpacialHesabBedehkarTakhfifID == value)
                    return;
                _SpacialHesabBedehkarTakhfifID = value;
                RaisePropertyChanged(() => SpacialHesabBedehkarTakhfifID);
            }
        }

        #endregion

        #region HasSpacialHesabBestankarTakhfif Property

        private bool _HasSpacialHesabBestankarTakhfif;

        /// <summary>
        ///  مشخص میکند که این کالا حساب بستانکار مجزای برای تخفیف دارد یا خیر
        /// </summary>
        [Column("tlo2")]
        public bool HasSpacialHesabBestankarTakhfif
        {
            get => _HasSpacialHesabBestankarTakhfif;
            set
            {
                if (_HasSpacialHesabBestankarTakhfif == value)
                    return;
                _HasSpacialHesabBestankarTakhfif = value;
                RaisePropertyChanged(() => HasSpacialHesabBestankarTakhfif);
            }
        }

        #endregion

        #region SpacialHesabBestankarTakhfif Property

        private HesabM _SpacialHesabBestankarTakhfif;
        /// <summary>
        ///  حساب بستانکار مجزای برای تخفیف این کالا در صورتی که 
        /// <see cref="HasSpacialHesabBestankarTakhfif"/> برابر true باشد
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBestankarTakhfifID))]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get => _SpacialHesabBestankarTakhfif;
            set
            {
                // Same reference-equality guard as the Bedehkar Takhfif account: a different
                // HesabM instance with identical data still notifies.
                if (_SpacialHesabBestankarTakhfif == value) return;
                _SpacialHesabBestankarTakhfif = value;
                RaisePropertyChanged(nameof(SpacialHesabBestankarTakhfif));
            }
        }

        #endregion

        #region SpacialHesabBestankarTakhfifID Property

        private long? _SpacialHesabBestankarTakhfifID;
        [Column("calo2")]
        public long? SpacialHesabBestankarTakhfifID
        {
            get => _SpacialHesabBestankarTakhfifID;
            set
            {
                if (_SpacialHesabBestankarTakhfifID == value)
                    return;
                _SpacialHesabBestankarTakhfifID = value;
                RaisePropertyChanged(() => SpacialHesabBestankarTakhfifID);
            }
        }

        #endregion

        #region HasSpacialHesabBedehkarMaliat Property

        private bool _HasSpacialHesabBedehkarMaliat;

        /// <summary>
        ///  مشخص میکند که این کالا حساب بدهکار مجزای برای مالیات دارد یا خیر
        /// </summary>
        [Column("mlo1")]
        public bool HasSpacialHesabBedehkarMaliat
        {
            // Maliat flags follow the Takhfif pattern: a guarded flag, a guarded account, and a
            // nullable ID column, with no reset when the flag changes.
            get => _HasSpacialHesabBedehkarMaliat;
            set
            {
                if (_HasSpacialHesabBedehkarMaliat == value)
                    return;
                _HasSpacialHesabBedehkarMaliat = value;
                RaisePropertyChanged(() => HasSpacialHesabBedehkarMaliat);
            }
        }

        #endregion

        #region SpacialHesabBedehkarMaliat Property

        private HesabM _SpacialHesabBedehkarMaliat;
        /// <summary>
        ///  حساب بدهکار مجزای برای این کالا مالیات در صورتی که 
        /// <see cref="HasSpacialHesabBedehkarMaliat"/> برابر true باشد
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarMaliatID))]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get => _SpacialHesabBedehkarMaliat;
            set
            {
                if (_SpacialHesabBedehkarMaliat == value) return;
                _SpacialHesabBedehkarMaliat = value;
                RaisePropertyChanged(nameof(SpacialHesabBedehkarMaliat));
            }
        }

        #endregion

        #region SpacialHesabBedehkarMaliatID Property

        private long? _SpacialHesabBedehkarMaliatID;
        [Column("calo3")]
        public long? SpacialHesabBedehkarMaliatID
        {
            get => _SpacialHesabBedehkarMaliatID;
            // Nullable long comparison: null to 5 raises, 5 to 5 returns early, and 5 to null
            // raises.
            set
            {
                if (_SpacialHesabBedehkarMaliatID == value)
                    return;
                _SpacialHesabBedehkarMaliatID = value;
                RaisePropertyChanged(() => SpacialHesabBedehkarMaliatID);
            }
        }

        #endregion

        #region HasSpacialHesabBestankarMaliat Property

        private bool _HasSpacialHesabBestankarMaliat;

        /// <summary>
        ///  مشخص میکند که این کالا حساب بستانکار مجزای برای مالیات دارد یا خیر
        /// </summary>
        [Column("mlo2")]
        public bool HasSpacialHesabBestankarMaliat
        {
            get => _HasSpacialHesabBestankarMaliat;
            set
            {
                if (_HasSpacialHesabBestankarMaliat == value)
                    return;
                _HasSpacialHesabBestankarMaliat = value;
                RaisePropertyChanged(() => HasSpacialHesabBestankarMaliat);
            }
        }

        #endregion

        #region SpacialHesabBestankarMaliat Property

        private HesabM _SpacialHesabBestankarMaliat;
        /// <summary>
        ///  حساب بستانکار مجزای برای این کالا مالیات در صورتی که 
        /// <see cref="HasSpacialHesabBestankarMaliat"/> برابر true باشد
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBestankarMaliatID))]
        public HesabM SpacialHesabBestankarMaliat
        {
            get => _SpacialHesabBestankarMaliat;
            set
            {
                if (_SpacialHesabBestankarMaliat == value) return;
                _SpacialHesabBestankarMaliat = value;
                RaisePropertyChanged(nameof(SpacialHesabBestankarMaliat));
            }
        }

        #endregion

        #region SpacialHesabBestankarMaliatID Property

        private long? _SpacialHesabBestankarMaliatID;
        [Column("calo4")]
        public long? SpacialHesabBestankarMaliatID
        {
            get => _SpacialHesabBestankarMaliatID;
            set
            {
                if (_SpacialHesabBestankarMaliatID == value)
                    return;
                _SpacialHesabBestankarMaliatID = value;
                RaisePropertyChanged(() => SpacialHesabBestankarMaliatID);
            }
        }

        #endregion

        #region HasSpacialHesabBedehkarAvarez Property

        private bool _HasSpacialHesabBedehkarAvarez;

        /// <summary>
        ///  مشخص میکند که این کالا حساب بدهکار مجزای برای عوارض دارد یا خیر
        /// </summary>
        [Column("alo1")]
        public bool HasSpacialHesabBedehkarAvarez
        {
            // Avarez flags repeat the same pattern. Their Bedehkar and Bestankar accounts each
            // keep their own nullable ID column.
            get => _HasSpacialHesabBedehkarAvarez;
            set
            {
                if (_HasSpacialHesabBedehkarAvarez == value)
                    return;
                _HasSpacialHesabBedehkarAvarez = value;
                RaisePropertyChanged(() => HasSpacialHesabBedehkarAvarez);
            }
        }

        #endregion

        #region SpacialHesabBedehkarAvarez Property

        private HesabM _SpacialHesabBedehkarAvarez;
        /// <summary>
        ///  حساب بدهکار مجزای برای این کالا عوارض در صورتی که 
        /// <see cref="HasSpacialHesabBedehkarAvarez"/> برابر true باشد
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBedehkarAvarezID))]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get => _SpacialHesabBedehkarAvarez;
            set
            {
                if (_SpacialHesabBedehkarAvarez == value) return;
                _SpacialHesabBedehkarAvarez = value;
                RaisePropertyChanged(nameof(SpacialHesabBedehkarAvarez));
            }
        }

        #endregion

        #region SpacialHesabBedehkarAvarezID Property

        private long? _SpacialHesabBedehkarAvarezID;
        [Column("calo5")]
        public long? SpacialHesabBedehkarAvarezID
        {
            get => _SpacialHesabBedehkarAvarezID;
            set
            {
                if (_SpacialHesabBedehkarAvarezID == value)
                    return;
                _SpacialHesabBedehkarAvarezID = value;
                RaisePropertyChanged(() => SpacialHesabBedehkarAvarezID);
            }
        }

        #endregion

        #region HasSpacialHesabBestankarAvarez Property

        private bool _HasSpacialHesabBestankarAvarez;

        /// <summary>
        ///  مشخص میکند که این کالا حساب بستانکار مجزای برای عوارض دارد یا خیر
        /// </summary>
        [Column("alo2")]
        public bool HasSpacialHesabBestankarAvarez
        {
            get => _HasSpacialHesabBestankarAvarez;
            set
            {
                if (_HasSpacialHesabBestankarAvarez == value)
                    return;
                _HasSpacialHesabBestankarAvarez = value;
                RaisePropertyChanged(() => HasSpacialHesabBestankarAvarez);
            }
        }

        #endregion

        #region SpacialHesabBestankarAvarez Property

        private HesabM _SpacialHesabBestankarAvarez;
        /// <summary>
        ///  حساب بستانکار مجزای برای این عوارض مالیات در صورتی که 
        /// <see cref="HasSpacialHesabBestankarAvarez"/> برابر true باشد
        /// </summary>
        [ForeignKey(nameof(SpacialHesabBestankarAvarezID))]
        public HesabM SpacialHesabBestankarAvarez
        {
            get => _SpacialHesabBestankarAvarez;
            set
            {
                // Guarded by reference equality, like the other Bedehkar and Bestankar account
                // setters.
                if (_SpacialHesabBestankarAvarez == value) return;
                _SpacialHesabBestankarAvarez = value;
                RaisePropertyChanged(nameof(SpacialHesabBestankarAvarez));
            }
        }

        #endregion

        #region SpacialHesabBestankarAvarezID Property

        private long? _SpacialHesabBestankarAvarezID;
        [Column("calo6")]
        public long? SpacialHesabBestankarAvarezID
        {
            get => _SpacialHesabBestankarAvarezID;
            set
            {
                if (_SpacialHesabBestankarAvarezID == value)
                    return;
                _SpacialHesabBestankarAvarezID = value;
                RaisePropertyChanged(() => SpacialHesabBestankarAvarezID);
            }
        }

        #endregion

        #region DefaultAnbarID
        private long? _DefaultAnbarID;

        [Column("kjasdfgzjdg")]
        public long? DefaultAnbarID
        {
            // This setter raises no notification, unlike DefaultAnbar's, so a view bound to
            // DefaultAnbarID does not refresh when it changes through this property.
            get => _DefaultAnbarID;
            set
            {
                _DefaultAnbarID = value;
            }
        }


        private AnbarM _DefaultAnbar;

        [ForeignKey(nameof(DefaultAnbarID))]
        public AnbarM DefaultAnbar
        {
            // Navigation joined through DefaultAnbarID. Its setter notifies on every assignment
            // because it has no equality check.
            get => _DefaultAnbar;
            set
            {
                _DefaultAnbar = value;
                RaisePropertyChanged(() => DefaultAnbar);

            }
        }
        #endregion


        private long _RefreshAnbarID;

        /// <summary>
        /// RefreshAnbarID is a non-nullable long column whose setter stores the value without any
        /// notification.
        /// </summary>
        [Column("clsbjgh")]
        public long RefreshAnbarID
        {
            get => _RefreshAnbarID;
            set
            {
                _RefreshAnbarID = value;
            }
        }

        private Guid _RefreshVersion;

        /// <summary>
        /// RefreshVersion is a Guid column written without notification or comparison. Assigning a
        /// new Guid simply overwrites the old one.
        /// </summary>
        [Column("clsbgjh")]
        public Guid RefreshVersion
        {
            get => _RefreshVersion;
            set
            {
                _RefreshVersion = value;
            }
        }

        /// <summary>
        /// Whether the item is produced or consumed by production, and whether its daily stock
        /// snapshots wait for a rebuild from a changed date.
        /// </summary>
        public KalaTolidStateEnum IsTolid { get; set; }
        /// <summary>
        /// Like IsTolid above, an auto-property with no backing field logic, so changes to it never
        /// raise notifications.
        /// </summary>
        public bool IsChangedDateMojudi { get; set; }


        /// <summary>
        /// Virtual collection navigations to related detail entities. Being virtual lets
        /// lazy-loading proxies override them. Nothing in this class creates them, so they are null
        /// until loaded or assigned.
        /// </summary>
        public virtual ObservableCollection<FactorKharidDetailM> KharidDetails { get; set; }

        public virtual ObservableCollection<ResidAnbar_AmaniKhadamatiDetailM> ResidAnbar_AmaniKhadamatiDetails { get; set; }

        public virtual ObservableCollection<Anbar_Amani_KhadamatDaryaftiM> Anbar_Amani_KhadamatDaryaftis { get; set; }

        public virtual ObservableCollection<Anbar_Amani_KhadamatPardakhtiM> Anbar_Amani_KhadamatPardakhtis { get; set; }

        public virtual ObservableCollection<HavalehAnbar_AmaniKhadamatiDetailM> HavalehAnbar_AmaniKhadamatiDetails { get; set; }
        public virtual ObservableCollection<FactorForushDetailM> ForushDetails { get; set; }
        /// <summary>
        /// Declared as ICollection rather than ObservableCollection, so it exposes no
        /// CollectionChanged event of its own.
        /// </summary>
        public virtual ICollection<PishFactorForushDetailM> PishFactorForushDetails { get; set; }
        public virtual ObservableCollection<SamaneForushFactorForushDetailM> SamaneForushFactorForushDetails { get; set; }

        public virtual ObservableCollection<PishFactorKharidDetailM> PishFactorKharidDetails { get; set; }
        public virtual ObservableCollection<AnbarGardaniDetailM> AnbarGardaniDetails { get; set; }
        public virtual ObservableCollection<BargashtAzKharidDetailM> BargashtAzKharidDetails { get; set; }
        public virtual ObservableCollection<BargashtAzForushDetailM> BargashtAzForushDetails { get; set; }
        public virtual ObservableCollection<TolidDetailM> TolidDetails { get; set; }
        public virtual ObservableCollection<JabejaiDetailM> JabejaiDetails { get; set; }


        /// <summary>
        /// Not virtual, so proxies cannot lazy-load it, and its setter raises no notification when
        /// the whole collection is replaced.
        /// </summary>
        private ObservableCollection<VahedTarkibiM> _VahedhayeTarkibi;

        public ObservableCollection<VahedTarkibiM> VahedhayeTarkibi
        {
            get => _VahedhayeTarkibi;
            set
            {
                _VahedhayeTarkibi = value;
            }
        }

        /// <summary>
        /// These are List&lt;T&gt;, which raises no collection-change events, so bound views do not
        /// see items added to or removed from them.
        /// </summary>
        public virtual List<MojudiKalaInfoM> MojudiInfos { get; set; }
        public virtual List<AfzayeshPelleiiPoorsantKalaM> PoorsantAfzayeshies { get; set; }

        /// <summary>
        /// Typed as ICollection, so which concrete collection it holds depends on whoever assigns
        /// or loads it.
        /// </summary>
        public virtual ICollection<UserAccesableKalaM> ViewerUsers { get; set; }
        public virtual List<KalaBarcodeM> Barcodes { get; set; }

        /// <summary>
        /// DefaultBarcode is a separate string column. Nothing here keeps it consistent with the
        /// Barcodes list above.
        /// </summary>
        private string _DefaultBarcode;

        [Column("jksdgfsjd")]
        public string DefaultBarcode
        {
            get => _DefaultBarcode;
            set
            {
                // Stored without comparison or notification, so bound views miss changes made
                // through this setter.
                _DefaultBarcode = value;
            }
        }

        /// <summary>
        /// CountHasPendar is the item's per-unit quantity the invoice print shows in thousandths;
        /// CheckHasPrice marks an item sold by its price.
        /// </summary>
        public decimal CountHasPendar { get; set; }
        public bool CheckHasPrice { get; set; }

        /// <summary>
        /// Returns Name unchanged, so an instance with no Name set yields null wherever ToString is
        /// used for display.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
