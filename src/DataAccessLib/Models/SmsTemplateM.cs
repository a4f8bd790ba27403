/*
 * Maps an Entity Framework entity that holds an SMS template text and a second template for the
 * numbers in AnotherMobs. It is stored alongside CodeHesabKol, MojudiatAmaliat and Amaliat values
 * and an IsActive flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace DataAccessLib.Models
{
    [Table("jdsffdjkssdgj")]//SmsTemplate
    public class SmsTemplateM : BaseM
    {
        /// <summary>
        /// Every new template gets a fresh Guid here, and loading a row from the database replaces
        /// it with the stored key.
        /// </summary>
        public SmsTemplateM()
        {
            ID = Guid.NewGuid();
        }

        [Column("jdsf")]
        public Guid ID { get; set; }

        [Column("flgjdijdsf")]
        public string CodeHesabKol { get; set; } //CodeHesabKol

        [Column("flgjdifgkhdkjjdsf")]
        public TypeMojudiat MojudiatAmaliat { get; set; }


        [Column("flgdkjjdsf")]
        public int Amaliat { get; set; } //CodeAmaliat


        [Column("flgdflkdkjjdsf")]
        public string SmsTemplate { get; set; } //SmSTemplate

        [Column("flgdflkdkojdsf")]
        public string AnotherMobs { get; set; } //AnotherMobs

        [Column("flgdflkdkjoidsf")]
        public string AnotherMobsSmsTemplate { get; set; } //AnotherMobsSmsTemplate

        [Column("fldgkdkjoidsf")]
        public bool IsActive { get; set; }



    }

   }
