/*
 * Describes two kinds of stored record that share one abstract base, each mapped to its own table.
 * The base holds identifiers, a date string, flags, a type, two totals, a text field, a form type,
 * validation data and a detail collection. The subclass MergedSanadM adds a merge date and user,
 * while SanadM adds nothing. Most setters call RaisePropertyChanged from BaseM so bound views can
 * refresh, but not in the same way: some fire only on a real change, some on every assignment and
 * some never. Many columns carry ConcurrencyCheck, and the totals and SanadID are computed by the
 * database.
 */
using DataAccessLib.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    public abstract class BaseSanadM : BaseM, ISanadID
    {
        /// <summary>
        /// Assigns through the setters, so FormType raises a notification while the other two
        /// compare against their field defaults first. SetDefaultValues runs last, so anything it
        /// assigns to these three properties replaces the values set here.
        /// </summary>
        public BaseSanadM()
        {
            FormType = FormTypeE.Unknown;
            IsMovazeneh = true;
            IsManual = false;

            Common.CommonMethods.SetDefaultValues(this);
        }
        /// <summary>
        /// Compares before assigning, so setting the same ID again raises no notification.
        /// </summary>
        [Column("xccceee14545f7aa0lb1fa")]
        public long ID
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(() => ID);
                }
            }
        }
        long _id;

        /// <summary>
        /// ConcurrencyCheck puts the original value into the update or delete condition, so if the
        /// stored row changed meanwhile, the save fails with a concurrency error instead of
        /// overwriting it.
        /// </summary>
        [ConcurrencyCheck]
        [Column("f01aa0lbf")]
        public long? OldID
        {
            get
            {
                return _oldId;
            }
            set
            {
                if (_oldId != value)
                {
                    _oldId = value;
                    RaisePropertyChanged(() => OldID);
                }
            }
        }
        long? _oldId;

        /// <summary>
        /// These setters assign and notify unconditionally, even when the value is unchanged,
        /// unlike ID or DateShamsi.
        /// </summary>
        [Column("elicnycu1")]
        [ConcurrencyCheck]
        public long SanadID_1 { get => _sanadID_1; set { _sanadID_1 = value; RaisePropertyChanged(() => SanadID_1); } }
        long _sanadID_1;
        [Column("elicnycu2")]
        [ConcurrencyCheck]
        public int SanadID_2 { get => _sanadID_2; set { _sanadID_2 = value; RaisePropertyChanged(() => SanadID_2); } }
        int _sanadID_2;
        /// <summary>
        /// Because it is Computed, the ORM does not send this value on insert or update and reads
        /// the database's value back after saving, so assigning it in code is not persisted.
        /// </summary>
        [Column("elicnycu")]
        [ConcurrencyCheck]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [MaxLength(50)]
        public string SanadID
        {
            get => _sanadID;
            set { _sanadID = value; RaisePropertyChanged(() => SanadID); }
        }
        string _sanadID;
        [Column("oelicnycu")]
        [ConcurrencyCheck]
        [MaxLength(50)]
        public string OldSanadID { get => _oldSanadID; set { _oldSanadID = value; RaisePropertyChanged(() => OldSanadID); } }
        string _oldSanadID;
        /// <summary>
        /// The private setter plus Computed mean outside code cannot set this total, and the value
        /// comes from the database on load or on refresh after save.
        /// </summary>
        [Column("sjdkfgusj")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public decimal TotalBedehkar
        {
            get
            {
                return _totalBedehkar;
            }
            private set
            {
                _totalBedehkar = value;
                RaisePropertyChanged(() => TotalBedehkar);
            }
        }
        decimal _totalBedehkar;
        /// <summary>
        /// Same rule as TotalBedehkar: read from the database, never written by callers.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [Column("sjdkfugsj")]
        public decimal TotalBestankar
        {
            get
            {
                return _totalBestankar;
            }
            private set
            {
                _totalBestankar = value;
                RaisePropertyChanged(() => TotalBestankar);
            }
        }
        decimal _totalBestankar;
        [Column("xccceee14545f7aa0lb1fb")]
        [ConcurrencyCheck]
        public string DateShamsi
        {
            get { return _dateShamsi; }
            set
            {
                if (_dateShamsi != value)
                {
                    _dateShamsi = value;
                    RaisePropertyChanged(() => DateShamsi);
                }
            }
        }
        string _dateShamsi;
        [Column("xccceee14545f7aa0lb1fc")]
        [ConcurrencyCheck]
        public bool IsManual
        {
            get { return _isManual; }
            set
            {
                if (_isManual != value)
                {
                    _isManual = value;
                    RaisePropertyChanged(() => IsManual);
                }
            }
        }
        bool _isManual;
        [Column("xccceee14545f7aa0lb1fs")]
        [ConcurrencyCheck]
        public bool IsMovazeneh
        {
            get { return _isMovazeneh; }
            set
            {
                if (_isMovazeneh != value)
                {
                    _isMovazeneh = value;
                    RaisePropertyChanged(() => IsMovazeneh);
                }
            }
        }
        bool _isMovazeneh;
        [Column("cl1")]
        [ConcurrencyCheck]
        public TypeMojudiat SanadType
        {
            get => _sanadType;
            set
            {
                if (_sanadType != value)
                {
                    _sanadType = value;
                    RaisePropertyChanged(() => SanadType);
                }
            }
        }
        TypeMojudiat _sanadType;
        /// <summary>
        /// Being virtual lets lazy-loading proxies override it. Replacing the whole collection
        /// raises no notification, though the ObservableCollection still reports its own item adds
        /// and removes.
        /// </summary>
        public virtual ObservableCollection<SanadDetailM> Details
        {
            get { return _details; }
            set
            {
                _details = value;
            }
        }
        ObservableCollection<SanadDetailM> _details;
        [Column("xccceee14545f7aa0lb1faa")]
        [ConcurrencyCheck]
        public string Tozihat
        {
            get { return _Tozihat; }
            set
            {
                if (_Tozihat != value)
                {
                    _Tozihat = value;
                    RaisePropertyChanged(() => Tozihat);
                }
            }
        }
        string _Tozihat;
        /// <summary>
        /// Unlike most flags here, FormType notifies on every assignment.
        /// </summary>
        [Column("agr")]
        [ConcurrencyCheck]
        public FormTypeE FormType
        {
            get => _formType;
            set
            {
                _formType = value;
                RaisePropertyChanged(() => FormType);
            }
        }
        FormTypeE _formType;
        /// <summary>
        /// IsValid and the Validate_ properties below only store the value and raise no
        /// notification, so bindings will not refresh when they change.
        /// </summary>
        [Column("dkwfgjwshgrlk")]
        [ConcurrencyCheck]
        public bool IsValid
        {
            get => _isValid;
            set
            {
                _isValid = value;
            }
        }
        bool _isValid;
        [Column("sjskdfjhsbvgsjh")]
        [ConcurrencyCheck]
        public string Validate_DateShamsi
        {
            get => _validateDateTime;
            set
            {
                _validateDateTime = value;
            }
        }
        string _validateDateTime;
        /// <summary>
        /// Names Validate_User as its navigation. Being nullable makes the link optional, and null
        /// means no validating user.
        /// </summary>
        [Column("sjskdfjhsbvsgjh")]
        [ConcurrencyCheck]
        [ForeignKey("Validate_User")]
        public int? Validate_UserID
        {
            get => _validateUserID;
            set
            {
                _validateUserID = value;
            }
        }
        int? _validateUserID;
        public UserM Validate_User
        {
            get => _validateUser;
            set
            {
                _validateUser = value;
            }
        }
        UserM _validateUser;
        /// <summary>
        /// NotMapped removes RowVersion from the mapping, so its Column name has no effect and it
        /// is neither loaded nor saved.
        /// </summary>
        [NotMapped]
        [Column("TYZ1")]
        public byte[] RowVersion { get; set; }


    }
    /// <summary>
    /// Adds no members, and only binds the base shape to its own table.
    /// </summary>
    [Table("xccceee1454144ws5f7aa0lb1f")]
    public class SanadM : BaseSanadM
    {
        public SanadM()
        {
        }
    }
    /// <summary>
    /// Extends the base shape with the date and user of a merge, stored in a separate table.
    /// </summary>
    [Table("sdfjhgsvhsdeyu")]
    public class MergedSanadM : BaseSanadM
    {
        [ConcurrencyCheck]
        [Column("fdkghjkdbvgsjh")]
        public string Merge_DateShamsi
        {
            get => _mergeDateShamsi;
            set
            {
                _mergeDateShamsi = value;
            }
        }
        string _mergeDateShamsi;
        /// <summary>
        /// A non-nullable int, so every merged record must point at a user, and an unset value
        /// stays 0. The ForeignKey on Merge_User names this property.
        /// </summary>
        [Column("defbjdh")]
        [ConcurrencyCheck]
        public int Merge_UserID
        {
            get => _mergeUserID;
            set
            {
                _mergeUserID = value;
            }
        }
        int _mergeUserID;
        [ForeignKey(nameof(Merge_UserID))]
        public UserM Merge_User
        {
            get => _mergeUser;
            set
            {
                _mergeUser = value;
            }
        }
        UserM _mergeUser;


        public MergedSanadM()
        {
        }
    }
}
