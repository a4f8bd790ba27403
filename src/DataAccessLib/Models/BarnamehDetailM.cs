/*
 * Entity classes that map to database tables through the Table, Column and ForeignKey attributes,
 * all derived from BaseFactorDetailM. Each link to another entity is stored twice: as a navigation
 * reference and as a scalar key property, which ForeignKey names by property name. The
 * HavalehAnbar_AmaniKhadamatiDetailM class holds two lists, KhadamatDaryafties and
 * KhadamatPardakhties. The Anbar_Amani_KhadamatDaryaftiM and Anbar_Amani_KhadamatPardakhtiM rows
 * each carry nullable keys to a Resid detail and a Havaleh detail. Most setters for references and
 * decimals call RaisePropertyChanged only when the new value differs, while the key setters assign
 * without notifying.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using DataAccessLib.Interfaces;

namespace DataAccessLib.Models
{
    /// <summary>
    /// Table and column names are given as fixed strings, so renaming a property in C# does not
    /// change the stored column it reads or writes.
    /// </summary>
    [Table("fuhbgtfbf")]
    public class BarnamehDetailM : BaseFactorDetailM, IFeeForushs
    {
        /// <summary>
        /// The key is a non-nullable long, so it holds 0 until a value is assigned; assigning it
        /// raises no change notification.
        /// </summary>
        private long _BarnamehTitleID;
        [Column("f7aa0lbzf")]
        public long BarnamehTitleID
        {
            get => _BarnamehTitleID;
            set => _BarnamehTitleID = value;
        }
        /// <summary>
        /// ForeignKey names the BarnamehTitleID property above as the key for this reference, so
        /// the two should point at the same row when both are set.
        /// </summary>
        private BarnamehM _BarnamehTitle;
        [ForeignKey("BarnamehTitleID")]
        public BarnamehM BarnamehTitle
        {
            get => _BarnamehTitle;
            set
            {
                // The setter compares with != before storing, so assigning the same value again
                // neither writes the field nor notifies listeners.
                if (_BarnamehTitle != value)
                {
                    _BarnamehTitle = value;
                    RaisePropertyChanged();
                }
            }
        }
        /// <summary>
        /// The four FeeForush properties share one pattern: a decimal backing field, its own column
        /// name, and a notify-on-change setter.
        /// </summary>
        private decimal _FeeForush1;
        [Column("xccceee14545f7aa0lb1f4")]
        public decimal FeeForush1
        {
            get => _FeeForush1;
            set
            {
                // Decimal != compares by value, not scale: if FeeForush1 holds 10.0 and 10.00 is
                // assigned, they compare equal, so 10.0 stays stored and no event fires.
                if (_FeeForush1 != value)
                {
                    _FeeForush1 = value;
                    RaisePropertyChanged();
                }
            }
        }
        private decimal _FeeForush2;
        [Column("xccceee14545f7aa0lb1f8")]
        public decimal FeeForush2
        {
            get => _FeeForush2;
            set
            {
                if (_FeeForush2 != value)
                {
                    _FeeForush2 = value;
                    RaisePropertyChanged();
                }
            }
        }
        private decimal _FeeForush3;
        [Column("xccceee14545f7aa0lb1f6")]
        public decimal FeeForush3
        {
            get => _FeeForush3;
            set
            {
                if (_FeeForush3 != value)
                {
                    _FeeForush3 = value;
                    RaisePropertyChanged();
                }
            }
        }
        private decimal _FeeForush4;
        [Column("xccceee14545f7aa0lb1f7")]
        public decimal FeeForush4
        {
            get => _FeeForush4;
            set
            {
                if (_FeeForush4 != value)
                {
                    _FeeForush4 = value;
                    RaisePropertyChanged();
                }
            }
        }
        /// <summary>
        /// The public property is named _Identifier and its backing field is _IdentifierValue; the
        /// setter assigns directly and raises no change notification.
        /// </summary>
        private Guid _IdentifierValue;
        [Column("ksdfgffqwek")]
        public Guid _Identifier
        {
            get => _IdentifierValue;
            set => _IdentifierValue = value;
        }
        /// <summary>
        /// These four auto-properties have no Column attribute and no change notification, so
        /// setting them fires no event.
        /// </summary>
        public decimal Naviri { get; set; }
        public decimal HajmKol { get; set; }
        public decimal Vazn { get; set; }
        public string FaceSize { get; set; }
        /// <summary>
        /// The two lists have no attributes; each is an unannotated collection of related rows, and
        /// its setter replaces the whole list without notifying.
        /// </summary>
        private List<FactorForushDetailM> _FactorForushDetails;
        public virtual List<FactorForushDetailM> FactorForushDetails
        {
            get => _FactorForushDetails;
            set => _FactorForushDetails = value;
        }
        private List<ForushKhatiKalaTitleM> _ForushKhatiKalaTitles;
        public virtual List<ForushKhatiKalaTitleM> ForushKhatiKalaTitles
        {
            get => _ForushKhatiKalaTitles;
            set => _ForushKhatiKalaTitles = value;
        }
        /// <summary>
        /// The constructor creates both lists, so a new instance can have rows added right away
        /// without a null check.
        /// </summary>
        public BarnamehDetailM()
        {
            FactorForushDetails = new List<FactorForushDetailM>();
            ForushKhatiKalaTitles = new List<ForushKhatiKalaTitleM>();
            // Each new instance gets a fresh Guid. An object that is filled from storage after
            // construction has this value replaced by the stored one.
            _Identifier = Guid.NewGuid();
        }
    }

    /// <summary>
    /// Its structure is the same as Anbar_Amani_KhadamatDaryaftiM below, with the same column names
    /// for its two keys, but it maps to a different table.
    /// </summary>
    [Table("fuia7aa0s7jhdfsdjlbf")]
    public class Anbar_Amani_KhadamatPardakhtiM: BaseFactorDetailM
    {
        private ResidAnbar_AmaniKhadamatiDetailM _ResidAnbar_AmaniKhadamatiDetail;
        [ForeignKey("ResidAnbar_AmaniKhadamatiDetailID")]
        public ResidAnbar_AmaniKhadamatiDetailM ResidAnbar_AmaniKhadamatiDetail
        {
            get => _ResidAnbar_AmaniKhadamatiDetail;
            set
            {
                if (_ResidAnbar_AmaniKhadamatiDetail != value)
                {
                    _ResidAnbar_AmaniKhadamatiDetail = value;
                    RaisePropertyChanged();
                }
            }
        }
        /// <summary>
        /// Both key properties are nullable, so a row can link to a Resid detail, a Havaleh detail,
        /// both, or neither; nothing here requires either link.
        /// </summary>
        private long? _ResidAnbar_AmaniKhadamatiDetailID;
        [Column("f7aa0lbzddf")]
        public long? ResidAnbar_AmaniKhadamatiDetailID
        {
            get => _ResidAnbar_AmaniKhadamatiDetailID;
            set => _ResidAnbar_AmaniKhadamatiDetailID = value;
        }
        private HavalehAnbar_AmaniKhadamatiDetailM _HavalehAnbar_AmaniKhadamatiDetail;
        [ForeignKey("HavalehAnbar_AmaniKhadamatiDetailID")]
        public HavalehAnbar_AmaniKhadamatiDetailM HavalehAnbar_AmaniKhadamatiDetail
        {
            get => _HavalehAnbar_AmaniKhadamatiDetail;
            set
            {
                if (_HavalehAnbar_AmaniKhadamatiDetail != value)
                {
                    _HavalehAnbar_AmaniKhadamatiDetail = value;
                    RaisePropertyChanged();
                }
            }
        }
        private long? _HavalehAnbar_AmaniKhadamatiDetailID;
        [Column("j7aa0lbzddf")]
        public long? HavalehAnbar_AmaniKhadamatiDetailID
        {
            get => _HavalehAnbar_AmaniKhadamatiDetailID;
            set => _HavalehAnbar_AmaniKhadamatiDetailID = value;
        }
        /// <summary>
        /// The constructor is empty because this class owns no collections that need creating.
        /// </summary>
        public Anbar_Amani_KhadamatPardakhtiM()
        {
            
        }
    }

    /// <summary>
    /// Rows of this type appear in the KhadamatDaryafties list of
    /// HavalehAnbar_AmaniKhadamatiDetailM, and its nullable HavalehAnbar_AmaniKhadamatiDetailID key
    /// links back to one such detail.
    /// </summary>
    [Table("fuia7aa0s7jhdfsdlbf")]
    public class Anbar_Amani_KhadamatDaryaftiM : BaseFactorDetailM
    {
        private ResidAnbar_AmaniKhadamatiDetailM _ResidAnbar_AmaniKhadamatiDetail;
        [ForeignKey("ResidAnbar_AmaniKhadamatiDetailID")]
        public ResidAnbar_AmaniKhadamatiDetailM ResidAnbar_AmaniKhadamatiDetail
        {
            get => _ResidAnbar_AmaniKhadamatiDetail;
            set
            {
                if (_ResidAnbar_AmaniKhadamatiDetail != value)
                {
                    _ResidAnbar_AmaniKhadamatiDetail = value;
                    RaisePropertyChanged();
                }
            }
        }
        private long? _ResidAnbar_AmaniKhadamatiDetailID;
        [Column("f7aa0lbzddf")]
        public long? ResidAnbar_AmaniKhadamatiDetailID
        {
            get => _ResidAnbar_AmaniKhadamatiDetailID;
            set => _ResidAnbar_AmaniKhadamatiDetailID = value;
        }
        private HavalehAnbar_AmaniKhadamatiDetailM _HavalehAnbar_AmaniKhadamatiDetail;
        [ForeignKey("HavalehAnbar_AmaniKhadamatiDetailID")]
        public HavalehAnbar_AmaniKhadamatiDetailM HavalehAnbar_AmaniKhadamatiDetail
        {
            get => _HavalehAnbar_AmaniKhadamatiDetail;
            set
            {
                if (_HavalehAnbar_AmaniKhadamatiDetail != value)
                {
                    _HavalehAnbar_AmaniKhadamatiDetail = value;
                    RaisePropertyChanged();
                }
            }
        }
        private long? _HavalehAnbar_AmaniKhadamatiDetailID;
        [Column("j7aa0lbzddf")]
        public long? HavalehAnbar_AmaniKhadamatiDetailID
        {
            get => _HavalehAnbar_AmaniKhadamatiDetailID;
            set => _HavalehAnbar_AmaniKhadamatiDetailID = value;
        }
        public Anbar_Amani_KhadamatDaryaftiM()
        {
            
        }
    }

    /// <summary>
    /// The detail references one required title and has an optional link to a Resid detail. It also
    /// holds the received and paid service rows that point back to it.
    /// </summary>
    [Table("juia7aa0sdfsdlbf")]
    public class HavalehAnbar_AmaniKhadamatiDetailM : BaseFactorDetailM
    {
        private HavalehAnbar_AmaniKhadamatiTitleM _HavalehAnbar_AmaniKhadamatiTitle;
        [ForeignKey("HavalehAnbar_AmaniKhadamatiTitleID")]
        public HavalehAnbar_AmaniKhadamatiTitleM HavalehAnbar_AmaniKhadamatiTitle
        {
            get => _HavalehAnbar_AmaniKhadamatiTitle;
            set
            {
                if (_HavalehAnbar_AmaniKhadamatiTitle != value)
                {
                    _HavalehAnbar_AmaniKhadamatiTitle = value;
                    RaisePropertyChanged();
                }
            }
        }
        /// <summary>
        /// This title key is non-nullable, unlike the optional Resid link below, so every row is
        /// expected to belong to a title and the key defaults to 0 until assigned.
        /// </summary>
        private long _HavalehAnbar_AmaniKhadamatiTitleID;
        [Column("f7aa0lbzf")]
        public long HavalehAnbar_AmaniKhadamatiTitleID
        {
            get => _HavalehAnbar_AmaniKhadamatiTitleID;
            set => _HavalehAnbar_AmaniKhadamatiTitleID = value;
        }
        /// <summary>
        /// KhadamatDaryafties and KhadamatPardakhties are the two lists whose items carry
        /// HavalehAnbar_AmaniKhadamatiDetailID keys; their setters replace the whole list.
        /// </summary>
        private List<Anbar_Amani_KhadamatDaryaftiM> _KhadamatDaryafties;
        public virtual List<Anbar_Amani_KhadamatDaryaftiM> KhadamatDaryafties
        {
            get => _KhadamatDaryafties;
            set => _KhadamatDaryafties = value;
        }
        private List<Anbar_Amani_KhadamatPardakhtiM> _KhadamatPardakhties;
        public virtual List<Anbar_Amani_KhadamatPardakhtiM> KhadamatPardakhties
        {
            get => _KhadamatPardakhties;
            set => _KhadamatPardakhties = value;
        }
        /// <summary>
        /// ForeignKey ties this reference to RelatedResidAnbar_AmaniKhadamatiDetailID, which is
        /// nullable, so the link is optional.
        /// </summary>
        private ResidAnbar_AmaniKhadamatiDetailM _RelatedResidAnbar_AmaniKhadamatiDetail;
        [ForeignKey("RelatedResidAnbar_AmaniKhadamatiDetailID")]
        public ResidAnbar_AmaniKhadamatiDetailM RelatedResidAnbar_AmaniKhadamatiDetail
        {
            get => _RelatedResidAnbar_AmaniKhadamatiDetail;
            // Unlike the other navigation setters in this file, this one assigns directly and
            // never calls RaisePropertyChanged.
            set => _RelatedResidAnbar_AmaniKhadamatiDetail = value;
        }
        private long? _RelatedResidAnbar_AmaniKhadamatiDetailID;
        [Column("fdghsh")]
        public long? RelatedResidAnbar_AmaniKhadamatiDetailID
        {
            get => _RelatedResidAnbar_AmaniKhadamatiDetailID;
            set => _RelatedResidAnbar_AmaniKhadamatiDetailID = value;
        }
        /// <summary>
        /// The Guid is stored in its own column, separate from the numeric key above. Nothing in
        /// this class keeps the two in step, so code that sets one must set the other itself.
        /// </summary>
        private Guid? _RelatedResidAnbarDetailIdentifier;
        [Column("hjasdfgh")]
        public Guid? RelatedResidAnbarDetailIdentifier
        {
            get =>  _RelatedResidAnbarDetailIdentifier;
            set => _RelatedResidAnbarDetailIdentifier = value;
        }
        /// <summary>
        /// The constructor creates both service lists so they are never null on a new instance. The
        /// title and Resid link start unset.
        /// </summary>
        public HavalehAnbar_AmaniKhadamatiDetailM()
        {
            KhadamatDaryafties = new List<Anbar_Amani_KhadamatDaryaftiM>();
            KhadamatPardakhties = new List<Anbar_Amani_KhadamatPardakhtiM>();
        }
    }
}
