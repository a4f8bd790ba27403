/*
 * Entity Framework entity for one document header. Every stored property is mapped to an
 * explicitly named column of an explicitly named table. It carries the document's identifiers,
 * date, description, fee and percentage amounts and four totals. It also holds many optional links
 * to HesabM rows and child lists of BargashtAzForushDetailM and SanadDetailM rows. Most setters
 * write a private backing field and then call BaseM's RaisePropertyChanged with a lambda naming
 * the property. Some setters skip both steps when the value is unchanged, while others notify on
 * every assignment. The four identifier columns carry ConcurrencyCheck, so EF compares their
 * loaded values when saving.
 */
using DataAccessLib.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    /// <summary>
    /// The Table and Column attributes replace EF's default names, so raw SQL or reports against
    /// this table must use the attribute names rather than the property names.
    /// </summary>
    [Table("mfkvcnbvbn985475ui")]
    public class BargashtAzForushM : BaseM, IFactorTitle, ISanadID
    {
        /// <summary>
        /// A public parameterless constructor lets EF materialize rows. It sets nothing, so the
        /// lists start null, decimals start at 0 and nullable keys start null.
        /// </summary>
        public BargashtAzForushM()
        {



        }
        /// <summary>
        /// SanadID_1 (order 1) and SanadID_2 (order 2) share one index name, so EF builds a single
        /// composite unique index over the pair. For example, rows (100, 1) and (100, 2) can
        /// coexist, but a second (100, 1) is rejected by the database. ConcurrencyCheck puts the
        /// loaded value into the WHERE clause of UPDATE and DELETE. If the row changed meanwhile,
        /// zero rows match and EF throws DbUpdateConcurrencyException.
        /// </summary>
        [Index("IX_mfkvcnbvbn985475ui", 1, IsUnique = true)]
        [Column("elicnycu1")]
        [ConcurrencyCheck]
        public long SanadID_1 { get; set; }
        /// <summary>
        /// This is the second column of the composite unique index, and it is checked for
        /// concurrency the same way as SanadID_1.
        /// </summary>
        [ConcurrencyCheck]

        [Index("IX_mfkvcnbvbn985475ui", 2, IsUnique = true)]
        [Column("elicnycu2")]
        public int SanadID_2 { get; set; }

        /// <summary>
        /// Because this column is Computed, EF never writes SanadID in INSERT or UPDATE and reads
        /// it back after saving, so assigning it in code does not change the stored value. It also
        /// has its own single-column unique index, separate from the composite one above.
        /// </summary>
        [ConcurrencyCheck]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [Column("elicnycu")]
        [Index("IX_mfkvcnbvbn985475uimelicnycu", IsUnique = true)]
        [MaxLength(50)]
        public string SanadID { get; set; }
        /// <summary>
        /// OldSanadID is an ordinary writable column of up to 50 characters. Because it is a
        /// concurrency token, a change made elsewhere between load and save makes this save fail.
        /// </summary>
        [ConcurrencyCheck]
        [Column("oelicnycu")]
        [MaxLength(50)]
        public string OldSanadID { get; set; }

        /// <summary>
        /// This navigation is not virtual, so EF6 will not lazy-load it. It stays null unless it is
        /// included in the query or set by code, even when TahvilgirandehID has a value.
        /// </summary>
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh { get; set; }
        /// <summary>
        /// The nullable Guid makes the relationship optional; null means no related row.
        /// </summary>
        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID { get; set; }
        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType { get; set; }
        [Column("jhgrtyubv")]
        public Guid? MashinID { get; set; }
        /// <summary>
        /// Being virtual, Mashin can be lazy-loaded from MashinID when proxies are enabled.
        /// </summary>
        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin { get; set; }
        [Column("au4")]
        public long? HesabBedehkarOrBestankarKarayehHamlID { get; set; }
        /// <summary>
        /// This field backs the navigation whose key is HesabBedehkarOrBestankarKarayehHaml ID. The
        /// ForeignKey attribute is what ties the two together, because several navigations here
        /// point at HesabM.
        /// </summary>
        private HesabM _hesabkarayeh;
        [ForeignKey("HesabBedehkarOrBestankarKarayehHamlID")]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            // The setter raises a notification even when the same account is assigned again.
            get => _hesabkarayeh; set
            {
                _hesabkarayeh = value;
                RaisePropertyChanged(() => HesabBedehkarOrBestankarKarayehHaml);
            }
        }
        private decimal _feekarayehHaml;
        [Column("au3")]
        public decimal FeeKarayehHaml
        {
            // This setter has no equality guard, so every assignment notifies, including writing
            // back the same amount.
            get => _feekarayehHaml; set
            {

                _feekarayehHaml = value;
                RaisePropertyChanged(() => FeeKarayehHaml);

            }
        }
        private decimal _darsadKarayehHaml;
        [Column("au2")]
        public decimal DarsadKarayehHaml
        {
            // Like FeeKarayehHaml, this setter notifies on every assignment.
            get => _darsadKarayehHaml; set
            {

                _darsadKarayehHaml = value;
                RaisePropertyChanged(() => DarsadKarayehHaml);

            }
        }

        /// <summary>
        /// EF's naming convention treats a property called ID as the entity key unless
        /// configuration elsewhere overrides it.
        /// </summary>
        private long _id;
        [Column("fdklghdfk587878")]
        public long ID
        {
            get
            {
                return _id;
            }

            set
            {
                // The guard skips redundant notifications, so re-assigning the key while binding
                // does not fire change events.
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(() => ID);
                }
            }
        }
        private long? _oldid;
        [Column("f01aa0lbf")]
        public long? OldID
        {
            get
            {
                return _oldid;
            }

            set
            {
                // The lifted != on long? treats two nulls as equal: null to null does not notify,
                // while null to 5 or 5 to null does.
                if (_oldid != value)
                {
                    _oldid = value;

                    RaisePropertyChanged(() => OldID);
                }
            }
        }
        private long _serial;
        [Column("f7aa0lbadf")]
        public long Serial
        {
            get
            {
                return _serial;
            }

            // Serial notifies on every assignment, with no equality check.
            set
            {
                _serial = value;
                RaisePropertyChanged(() => Serial);
            }
        }
        private HesabM _hesab;
        [Column("fdklghdfk4587878")]
        public HesabM Hesab
        {
            get
            {
                return _hesab;
            }

            set
            {
                if (_hesab != value)
                {
                    _hesab = value;
                    RaisePropertyChanged(() => Hesab);
                }
            }
        }
        /// <summary>
        /// Because HesabID is a non-nullable long, a new instance starts at 0 rather than null, and
        /// saving it as 0 stores 0.
        /// </summary>
        private long _hesabid;
        [Column("fdklghdfk5878784")]
        public long HesabID
        {
            get
            {
                return _hesabid;
            }

            set
            {
                if (_hesabid != value)
                {
                    _hesabid = value;
                    RaisePropertyChanged(() => HesabID);
                }
            }
        }


        private decimal _poorsantAfzayeshiBazaryab;
        [Column("fd1kghbf17v5b")]
        public decimal PoorsantAfzayeshiBazaryab
        {
            // This setter notifies on every assignment, with no equality check.
            get => _poorsantAfzayeshiBazaryab; set
            {

                _poorsantAfzayeshiBazaryab = value;
                RaisePropertyChanged(() => PoorsantAfzayeshiBazaryab);

            }
        }

        private long? _bazaryabId;
        [Column("fdlkghdf5v4b")]
        public long? BazaryabID
        {
            // This setter only stores the key and raises no change notification. Listeners see a
            // change only through the Bazaryab navigation setter.
            get => _bazaryabId; set
            {
                _bazaryabId = value;
            }
        }
        private HesabM _bazaryab;
        /// <summary>
        /// ForeignKey ties this HesabM navigation to BazaryabID. The nullable key makes it
        /// optional.
        /// </summary>
        [ForeignKey("BazaryabID")]
        public HesabM Bazaryab
        {
            get => _bazaryab; set
            {
                if (_bazaryab != value)
                {
                    _bazaryab = value;
                    RaisePropertyChanged(() => Bazaryab);
                }
            }
        }

        private string _datesh;
        [Column("fdklghdfk5878778")]
        public string DateShamsi
        {
            get
            {
                return _datesh;
            }

            set
            {
                // String != compares contents ordinally, so assigning an equal string from another
                // source does not notify, while a change in letter case does.
                if (_datesh != value)
                {
                    _datesh = value;
                    RaisePropertyChanged(() => DateShamsi);
                }
            }
        }
        private string _toz;
        [Column("fdklghdfk5878788")]
        public string Tozihat
        {
            get
            {
                return _toz;
            }

            set
            {
                if (_toz != value)
                {
                    _toz = value;
                    RaisePropertyChanged(() => Tozihat);
                }
            }
        }

        private decimal _feetakhfif;
        /// <summary>
        /// DefaultValue is metadata only and does not assign the field. A new instance still reads
        /// 0 because 0m is the runtime default for decimal.
        /// </summary>
        [Column("Cl1")]
        [DefaultValue(0)]
        public decimal FeeTakhfif
        {
            get
            {
                return _feetakhfif;
            }

            set
            {
                // Decimal equality ignores scale: with the field at 5m, assigning 5.00m is equal,
                // so the old value and its scale are kept and nothing is raised.
                if (_feetakhfif != value)
                {
                    _feetakhfif = value;
                    RaisePropertyChanged(() => FeeTakhfif);
                }
            }
        }
        private decimal _feemaliat;
        [Column("Cl2")]
        [DefaultValue(0)]
        public decimal FeeMaliat
        {
            get
            {
                return _feemaliat;
            }

            set
            {
                if (_feemaliat != value)
                {
                    _feemaliat = value;
                    RaisePropertyChanged(() => FeeMaliat);
                }
            }
        }

        private decimal _feeavarez;
        [Column("Cl3")]
        [DefaultValue(0)]

        public decimal FeeAvarez
        {
            get
            {
                return _feeavarez;
            }

            set
            {
                if (_feeavarez != value)
                {
                    _feeavarez = value;
                    RaisePropertyChanged(() => FeeAvarez);
                }
            }
        }

        /// <summary>
        /// The three percentage columns follow the same pattern as the fee columns: zero at start
        /// and a notification only on a real change.
        /// </summary>
        private decimal _darsadtakhfif;
        [Column("Cl4")]
        [DefaultValue(0)]

        public decimal DarsadTakhfif
        {
            get
            {
                return _darsadtakhfif;
            }

            set
            {
                if (_darsadtakhfif != value)
                {
                    _darsadtakhfif = value;
                    RaisePropertyChanged(() => DarsadTakhfif);
                }
            }
        }
        private decimal _darsadmaliat;
        [Column("Cl5")]
        [DefaultValue(0)]
        public decimal DarsadMaliat
        {
            get
            {
                return _darsadmaliat;
            }

            set
            {
                if (_darsadmaliat != value)
                {
                    _darsadmaliat = value;
                    RaisePropertyChanged(() => DarsadMaliat);
                }
            }
        }
        private decimal _darsadavarez;
        [Column("Cl6")]
        [DefaultValue(0)]
        public decimal DarsadAvarez
        {
            get
            {
                return _darsadavarez;
            }

            set
            {
                if (_darsadavarez != value)
                {
                    _darsadavarez = value;
                    RaisePropertyChanged(() => DarsadAvarez);
                }
            }
        }

        private decimal _tot1;
        [Column("Axcrty")]
        public decimal Tot1
        {
            get
            {
                return _tot1;
            }

            set
            {
                // Of the four totals, only Tot1 has an equality guard.
                if (_tot1 != value)
                {
                    _tot1 = value;
                    RaisePropertyChanged(() => Tot1);
                }
            }
        }

        private decimal _tot2;
        [Column("Axcrty2")]
        public decimal Tot2
        {
            get
            {
                return _tot2;
            }

            // Tot2, Tot3 and Tot4 notify on every assignment, even when the value does not change.
            set
            {
                _tot2 = value;
                RaisePropertyChanged(() => Tot2);
            }
        }

        private decimal _tot3;
        [Column("Axcrty3")]
        public decimal Tot3
        {
            get
            {
                return _tot3;
            }

            set
            {
                _tot3 = value;
                RaisePropertyChanged(() => Tot3);
            }
        }

        private decimal _tot4;
        [Column("Axcrty4")]
        public decimal Tot4
        {
            get
            {
                return _tot4;
            }

            set
            {
                _tot4 = value;
                RaisePropertyChanged(() => Tot4);
            }
        }

        /// <summary>
        /// Nothing here creates the list, so the field stays null until EF loads it or code assigns
        /// one. Callers adding details to a new instance must assign a list first.
        /// </summary>
        private List<BargashtAzForushDetailM> _details;

        /// <summary>
        /// Being virtual, the list can be lazy-loaded. Assigning a new list raises no change
        /// notification.
        /// </summary>
        public virtual List<BargashtAzForushDetailM> Details
        {
            get
            {
                return _details;
            }

            set
            {
                _details = value;
            }
        }
        /// <summary>
        /// This backs the second child collection. It has the same null start and lazy-loading
        /// behaviour as Details.
        /// </summary>
        private List<SanadDetailM> _msanadDetails;

        public virtual List<SanadDetailM> SanadDetails
        {
            get
            {
                return _msanadDetails;
            }

            set
            {
                _msanadDetails = value;
            }
        }




        /// <summary>
        /// Six navigation and key pairs follow, mapped to columns calo1 through calo6: Bedehkar and
        /// Bestankar accounts for each of Takhfif, Maliat and Avarez. Each navigation's ForeignKey
        /// names its own nullable long property. This is needed because so many navigations target
        /// HesabM that EF could not pair them by convention.
        /// </summary>
        private HesabM _spTakDdId;
        [ForeignKey("SpacialHesabBedehkarTakhfifID")]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get
            {
                return _spTakDdId;
            }

            set
            {
                // When the same HesabM is assigned again, the != guard skips both the store and
                // the notification.
                if (_spTakDdId != value)
                {
                    _spTakDdId = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfif);
                }
            }
        }

        private long? _spTakDatdId;
        [Column("calo1")]
        public long? SpacialHesabBedehkarTakhfifID
        {
            get
            {
                return _spTakDatdId;
            }

            set
            {
                // The nullable comparison notifies only on a real change, including null to a
                // value and back.
                if (_spTakDatdId != value)
                {
                    _spTakDatdId = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarTakhfifID);
                }
            }
        }

        private HesabM _spTakAdId;
        [ForeignKey("SpacialHesabBestankarTakhfifID")]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get
            {
                return _spTakAdId;
            }

            set
            {
                if (_spTakAdId != value)
                {
                    _spTakAdId = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfif);
                }
            }
        }

        private long? _spTakAtdId;
        [Column("calo2")]
        public long? SpacialHesabBestankarTakhfifID
        {
            get
            {
                return _spTakAtdId;
            }

            set
            {
                if (_spTakAtdId != value)
                {
                    _spTakAtdId = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarTakhfifID);
                }
            }
        }


        /// <summary>
        /// This is the Maliat Bedehkar pair, keyed by calo3.
        /// </summary>
        private HesabM _spMalDdId;
        [ForeignKey("SpacialHesabBedehkarMaliatID")]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get
            {
                return _spMalDdId;
            }

            set
            {
                if (_spMalDdId != value)
                {
                    _spMalDdId = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliat);
                }
            }
        }
        private long? _spMalDatdId;
        [Column("calo3")]
        public long? SpacialHesabBedehkarMaliatID
        {
            get
            {
                return _spMalDatdId;
            }

            set
            {
                if (_spMalDatdId != value)
                {
                    _spMalDatdId = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarMaliatID);
                }
            }
        }

        /// <summary>
        /// This is the Maliat Bestankar pair, keyed by calo4.
        /// </summary>
        private HesabM _spMalAdId;
        [ForeignKey("SpacialHesabBestankarMaliatID")]
        public HesabM SpacialHesabBestankarMaliat
        {
            get
            {
                return _spMalAdId;
            }

            set
            {
                if (_spMalAdId != value)
                {
                    _spMalAdId = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliat);
                }
            }
        }
        private long? _spMalAtdId;
        [Column("calo4")]
        public long? SpacialHesabBestankarMaliatID
        {
            get
            {
                return _spMalAtdId;
            }

            set
            {
                if (_spMalAtdId != value)
                {
                    _spMalAtdId = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarMaliatID);
                }
            }
        }
        /// <summary>
        /// This is the Avarez Bedehkar pair, keyed by calo5.
        /// </summary>
        private HesabM _spAvaDdId;
        [ForeignKey("SpacialHesabBedehkarAvarezID")]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get
            {
                return _spAvaDdId;
            }

            set
            {
                if (_spAvaDdId != value)
                {
                    _spAvaDdId = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarez);
                }
            }
        }
        private long? _spAvaDatdId;
        [Column("calo5")]
        public long? SpacialHesabBedehkarAvarezID
        {
            get
            {
                return _spAvaDatdId;
            }

            set
            {
                if (_spAvaDatdId != value)
                {
                    _spAvaDatdId = value;
                    RaisePropertyChanged(() => SpacialHesabBedehkarAvarezID);
                }
            }
        }

        /// <summary>
        /// This is the Avarez Bestankar pair, keyed by calo6.
        /// </summary>
        private HesabM _spAvaAdId;
        [ForeignKey("SpacialHesabBestankarAvarezID")]
        public HesabM SpacialHesabBestankarAvarez
        {
            get
            {
                return _spAvaAdId;
            }

            set
            {
                if (_spAvaAdId != value)
                {
                    _spAvaAdId = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarez);
                }
            }
        }
        private long? _spAvaAtdId;
        [Column("calo6")]
        public long? SpacialHesabBestankarAvarezID
        {
            get
            {
                return _spAvaAtdId;
            }

            set
            {
                // As with the other nullable keys, setting this ID does not assign the navigation
                // property. The navigation stays as it was until EF fixes it up or code sets it.
                if (_spAvaAtdId != value)
                {
                    _spAvaAtdId = value;
                    RaisePropertyChanged(() => SpacialHesabBestankarAvarezID);
                }
            }
        }
    }
}
