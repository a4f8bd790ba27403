/*
 * Entity Framework model for a detail row that belongs to a title record through
 * ResidAnbar_AmaniKhadamatiTitleID and owns three child collections. Setting the title raises a
 * property-change notification only when the assigned reference differs from the current one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Core;

namespace DataAccessLib.Models
{
    [Table("fuia7aa0sdfsdlbf")]
    public class ResidAnbar_AmaniKhadamatiDetailM : BaseFactorDetailM
    {
        private ResidAnbar_AmaniKhadamatiTitleM _ResidAnbar_AmaniKhadamatiTitle;

        /// <summary>
        /// Starts both service lists empty so items can be added right away, and gives each new
        /// instance its own fresh Guid in _Identifier.
        /// </summary>
        public ResidAnbar_AmaniKhadamatiDetailM()
        {
            KhadamatDaryafties = new List<Anbar_Amani_KhadamatDaryaftiM>();
            KhadamatPardakhties = new List<Anbar_Amani_KhadamatPardakhtiM>();
            _Identifier = Guid.NewGuid();
        }
        /// <summary>
        /// Navigation property bound to ResidAnbar_AmaniKhadamatiTitleID through the ForeignKey
        /// attribute; assigning the same reference again raises no notification.
        /// </summary>
        [ForeignKey("ResidAnbar_AmaniKhadamatiTitleID")]
        public ResidAnbar_AmaniKhadamatiTitleM ResidAnbar_AmaniKhadamatiTitle
        {
            get => _ResidAnbar_AmaniKhadamatiTitle;
            set
            {
                if (_ResidAnbar_AmaniKhadamatiTitle != value)
                {
                    _ResidAnbar_AmaniKhadamatiTitle = value;
                    RaisePropertyChanged(nameof(ResidAnbar_AmaniKhadamatiTitle));
                }
            }
        }
        [Column("f7aa0lbzf")]
        public long ResidAnbar_AmaniKhadamatiTitleID { get; set; }
        [Column("ksdfgffqwek")]
        public Guid _Identifier { get; set; }
        /// <summary>
        /// Virtual, so Entity Framework can override these collections for lazy loading.
        /// </summary>
        public virtual List<Anbar_Amani_KhadamatDaryaftiM> KhadamatDaryafties { get; set; }
        public virtual List<Anbar_Amani_KhadamatPardakhtiM> KhadamatPardakhties { get; set; }
        public virtual List<HavalehAnbar_AmaniKhadamatiDetailM> HavalehAnbar_AmaniKhadamatiDetails { get; set; }

    }
}
