/*
 * Maps one header row of a production/invoice record to a database table through Entity Framework
 * attributes. Stored columns hold the header's document keys, serial, date, fee and percentage
 * amounts, four totals and optional links to accounts, a machine and a receiver. Child rows hang
 * off the Details and SanadDetails collections, and several unmapped properties carry working
 * values that are never saved.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DataAccessLib.Common;
using DataAccessLib.Interfaces;
using GalaSoft.MvvmLight;

namespace DataAccessLib.Models
{
    [Table("zxee14545f7aa0lb1f")]
    public class TolidTitleM : BaseM, IFactorTitle, ISanadID
    {
        #region عنوان فاکتور

        public TolidTitleM()
        {
            // This runs before any object initializer, so values a caller sets in an initializer
            // replace whatever these defaults assign.
            Common.CommonMethods.SetDefaultValues(this);
        }
        #region << پراپرتی ها >>

        /// <summary>
        /// Together with SanadID_2 this forms one unique two-column index, ordered 1 then 2, so
        /// each pair may occur only once. ConcurrencyCheck adds the original value to the WHERE
        /// clause of updates, so a row changed elsewhere makes the save fail with a concurrency
        /// exception.
        /// </summary>
        [ConcurrencyCheck]
        [Column("elicnycu1"), Index("IX_zxee14545f7aa0lb1f", 1, IsUnique = true)]
        public long SanadID_1 { get; set; }

        [Column("elicnycu2"), Index("IX_zxee14545f7aa0lb1f", 2, IsUnique = true)]
        [ConcurrencyCheck]
        public int SanadID_2 { get; set; }

        /// <summary>
        /// Computed means EF never writes this column on insert or update and reads it back after
        /// saving, so a value set in code is not stored. It also has its own unique index.
        /// </summary>
        [Column("elicnycu"), MaxLength(50), Index("IX_zxee14545f7aa0lb1fmelicnycu", IsUnique = true)]
        [ConcurrencyCheck]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Computed)]
        public string SanadID { get; set; }

        [MaxLength(50)]
        [ConcurrencyCheck]
        [Column("oelicnycu")]
        public string OldSanadID { get; set; }

        /// <summary>
        /// The foreign key is a nullable Guid, so a record may have no receiver.
        /// </summary>
        [ForeignKey("TahvilgirandehID")]
        public TahvilgirandehM Tahvilgirandeh { get; set; }

        [Column("xcdgbhxf")]
        public Guid? TahvilgirandehID { get; set; }


        [Column("sdfsdfiewiew")]
        public TypeMojudiat FormType { get; set; }

        #region برای حساب تقسیم سود درصد
        /// <summary>
        /// Unmapped properties in this region are not persisted, and a reloaded entity has their
        /// default values.
        /// </summary>
        [NotMapped]
        public long? HesabBedehkarOrBestankarKarayehHamlID { get; set; }
        [NotMapped]
        public HesabM HesabBedehkarOrBestankarKarayehHaml
        {
            get;
            set;

        }
        [NotMapped]
        public decimal FeeKarayehHaml { get; set; }
        [NotMapped]
        public decimal DarsadKarayehHaml { get; set; }
        #endregion
        #region فرار یا تبدیل یک فاکتور

        /// <summary>
        /// A property named ID is picked up as the key by EF convention unless other configuration
        /// overrides it.
        /// </summary>
        [Column("xccceee14545f7aa0lb1f")]
        public long ID { get; set; }

        [Column("f01aa0lbf")]
        public long? OldID { get; set; }

        [Column("f7aa0lbadf")]
        public long Serial { get; set; }

        [Column("xccceee14545f7aa0lb1f1")]
        public string DateShamsi { get; set; }
        #endregion

        [Column("xccceee14545f7aa0lb1f2")]
        public string Tozihat { get; set; }


        /// <summary>
        /// DefaultValue is component metadata; because decimal is non-nullable, an unset amount is
        /// stored as 0.
        /// </summary>
        [Column("Cl1"), DefaultValue(0)]
        public decimal FeeTakhfif { get; set; }

        [Column("Cl2"), DefaultValue(0)]
        public decimal FeeMaliat { get; set; }

        [Column("Cl3"), DefaultValue(0)]
        public decimal FeeAvarez { get; set; }

        [Column("Cl4"), DefaultValue(0)]
        public decimal DarsadTakhfif { get; set; }
        [Column("Cl5"), DefaultValue(0)]
        public decimal DarsadMaliat { get; set; }
        [Column("Cl6"), DefaultValue(0)]
        public decimal DarsadAvarez { get; set; }


        /// <summary>
        /// The four totals are plain stored decimals, and nothing in this class computes them from
        /// the fee or percentage fields.
        /// </summary>
        [Column("Axcrty")]
        public decimal Tot1 { get; set; }

        [Column("Axcrty2")]
        public decimal Tot2 { get; set; }

        [Column("Axcrty3")]
        public decimal Tot3 { get; set; }
        [Column("Axcrty4")]
        public decimal Tot4 { get; set; }

        /// <summary>
        /// Both collections start empty rather than null, so code can add children to a new
        /// instance at once. Being virtual, they can be replaced by EF lazy-loading proxies.
        /// </summary>
        public virtual ObservableCollection<TolidDetailM> Details { get; set; } = new ObservableCollection<TolidDetailM>();
        public virtual List<SanadDetailM> SanadDetails { get; set; }=new List<SanadDetailM>();

        /// <summary>
        /// Nullable, so the machine link in Mashin is optional.
        /// </summary>
        [Column("jhgrtyubv")]
        public Guid? MashinID { get; set; }

        [ForeignKey("MashinID")]
        public virtual MashinInfoM Mashin { get; set; }



        #endregion

        #region برای سند

        #region پورسانت افزایش بازاریاب
        /// <summary>
        /// پورسانت بازاریاب (فقط افزایش)
        /// </summary>
        [NotMapped]
        public decimal PoorsantAfzayeshiBazaryab { get; set; }

        [NotMapped]
        public long? BazaryabID { get; set; }

        [NotMapped]
        public HesabM Bazaryab
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        [NotMapped]
        public HesabM Hesab
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        [NotMapped]
        public long HesabID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Each special account in the following pairs is an optional navigation whose key sits in
        /// the nullable long column named by its ForeignKey attribute. A null ID leaves that
        /// account unlinked.
        /// </summary>
        [ForeignKey("SpacialHesabBedehkarTakhfifID")]
        public HesabM SpacialHesabBedehkarTakhfif
        {
            get;
            set;
        }

        [Column("calo1")]
        public long? SpacialHesabBedehkarTakhfifID { get; set; }

        [ForeignKey("SpacialHesabBestankarTakhfifID")]
        public HesabM SpacialHesabBestankarTakhfif
        {
            get ;
            set;
        }

        [Column("calo2")]
        
        public long? SpacialHesabBestankarTakhfifID { get; set; }

        [ForeignKey("SpacialHesabBedehkarMaliatID")]
        public HesabM SpacialHesabBedehkarMaliat
        {
            get;
            set;
        }

        [Column("calo3")]
        public long? SpacialHesabBedehkarMaliatID { get; set; }

        [ForeignKey("SpacialHesabBestankarMaliatID")]
        public HesabM SpacialHesabBestankarMaliat
        {
            get;
            set;
        }

        [Column("calo4")]
        
        public long? SpacialHesabBestankarMaliatID { get; set; }

        [ForeignKey("SpacialHesabBedehkarAvarezID")]
        public HesabM SpacialHesabBedehkarAvarez
        {
            get;
            set;

        }

        [Column("calo5")]
        
        public long? SpacialHesabBedehkarAvarezID { get; set; }

        [ForeignKey("SpacialHesabBestankarAvarezID")]
        public HesabM SpacialHesabBestankarAvarez
        {
            get ;
            set;
        }

        /// <summary>
        /// The last of six optional account keys, stored in columns calo1 through calo6.
        /// </summary>
        [Column("calo6")]
        public long? SpacialHesabBestankarAvarezID { get; set; }
        #endregion
    }
    #endregion
}
