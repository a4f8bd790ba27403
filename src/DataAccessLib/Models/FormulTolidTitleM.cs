/*
 * Maps a titled, orderable group of FormulTolidDetailM rows; each detail points back through its
 * FormulTolidTitleID Guid, which this constructor fills with a new value.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("poknbgtredcxzsadfghjk")]
    public class FormulTolidTitleM : BaseM
    {
        public FormulTolidTitleM()
        {
            ID= Guid.NewGuid();
        }

        [Column("uq1")]
        public Guid ID { get; set; }
        [Column("uq2")]
        public string Title { get; set; }
        [Column("uq3")]
        public int OrderID { get; set; }
        [Column("uq4")]
        public bool IsHidden { get; set; }

        public virtual ICollection<FormulTolidDetailM> FormulTolidDetails { get; set; }

    }
}
