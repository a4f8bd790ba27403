/*
 * Base for the mapped models, holding the audit columns that all subclasses inherit. Deriving from
 * MvvmLight's ViewModelBase supplies the RaisePropertyChanged calls that their setters use.
 */
using DataAccessLib.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    public class BaseM : GalaSoft.MvvmLight.ViewModelBase
    {
        [Column("TYZ1")]
        public Byte[] RowVersion { get; set; }

        /// <summary>
        /// Computed means EF leaves this column out of inserts and updates and reads the database's
        /// value back after saving, so a value set in code is never stored. The same holds for
        /// CreateDateTime.
        /// </summary>
        [Required]
        [Column("CDT1")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public DateTime CreateUtcDateTime { get; set; }

        [Required]
        [Column("CDT2")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public DateTime CreateDateTime { get; set; }

        [Column("CDT4")]
        public DateTime? LastModifiedDateTime { get; set; }

        [Column("CDT3")]
        public DateTime? LastModifiedUtcDateTime { get; set; }

        [Column("CDT5")]
        public int CreateUserID { get; set; }

        [Column("CDT6")]
        public int? LastModifiedUserID { get; set; }

        [Column("CDT7")]
        public int? ConfirmedUserID { get; set; }

        [Column("AlC7F")]
        public string MyTozihat { get; set; }

        [Column("stsae")]
        public RecordStateEnum State { get; set; }

        public BaseM()
        {
            Common.CommonMethods.SetDefaultValues(this);
        }


    }
}
