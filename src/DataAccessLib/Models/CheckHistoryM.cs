/*
 * One history entry of a check, keyed by a Guid set in the constructor and linked to a CheckM
 * through CheckID and to a HesabM through HesabID. The notifying setters raise on every
 * assignment, even of an equal value. CheckID, SanadTitleID, OrderID and HesabID raise nothing.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
	[Table("a4f8a")]
    public class CheckHistoryM : BaseM
    {
        private string _DateShamsi;
        private bool _IsBedehkar;
        private HesabM _Hesab;
        private string _SanadID;

        [Column("a6")] public Guid ID { get; set; }
        /// <summary>
        /// ForeignKey ties this navigation to CheckID, so both describe the same column.
        /// </summary>
        [ForeignKey(@"CheckID")] public CheckM Check { get; set; }
        [Column("a7")] public long CheckID { get; set; }
        [Column("a8")] public long SanadTitleID { get; set; }
        [Column("a9")] public int OrderID { get; set; }
        [Column("a5")] public string DateShamsi { get => _DateShamsi; set { _DateShamsi = value; RaisePropertyChanged(() => DateShamsi); } }
        [Column("a3")] public bool IsBedehkar { get => _IsBedehkar; set { _IsBedehkar = value; RaisePropertyChanged(() => IsBedehkar); } }
        [Column("a1")] public long HesabID { get; set; }
        [ForeignKey(@"HesabID")] public HesabM Hesab { get => _Hesab; set { _Hesab = value; RaisePropertyChanged(() => Hesab); } }
        [Column("a2")] public string SanadID { get => _SanadID; set { _SanadID = value; RaisePropertyChanged(() => SanadID); } }

        public CheckHistoryM()
        {
            ID = Guid.NewGuid();
        }
    }
}
