/*
 * Entity Framework model for a person record with name, postal, phone and national code fields,
 * keyed by a Guid that the constructor generates so each new instance has an ID before it is
 * saved.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("xcdgbxhf")]
    public class TahvilgirandehM : BaseM
    {
        public TahvilgirandehM()
        {
            ID = Guid.NewGuid();
        }

        [Column("xcdgbhxf")]
        public Guid ID { get; set; }

        [Column("xcdghbxf")]
        public string FName { get; set; }

        [Column("xcdhgbxf")]
        public string LName { get; set; }

        [Column("xchdgbxf")]
        public string PostalCode { get; set; }

        [Column("xchgdbxf")]
        public string Address { get; set; }

        [Column("xchgbdxf")]
        public string Tel { get; set; }

        [Column("xchgbxdf")]
        public string Mob { get; set; }

        [Column("xcbghxdf")]
        public string CodeMeli { get; set; }

        /// <summary>
        /// Joins first and last name with one space; a null part becomes empty, so FName "X" with a
        /// null LName gives "X ".
        /// </summary>
        public override string ToString()
        {
            return FName + " " + LName;
        }
    }
}
