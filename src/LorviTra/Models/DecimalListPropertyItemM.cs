/*
 * Holds one decimal entry whose constructor gives it a fresh Guid ID, so new items start out
 * distinct.
 */
using System;

namespace LorviTra.Models
{
    public class DecimalListPropertyItemM
    {
        private Guid _ID;
        private decimal _Value;
        public DecimalListPropertyItemM() {ID = Guid.NewGuid();}
        public Guid ID { get => _ID; set => _ID = value; }
        public decimal Value { get => _Value; set => _Value = value; }
    }
}
