/*
 * Check entity linked to a HesabBankiM and to SanadDetailM and CheckHistoryM rows. ID is a long
 * key, which EF6 by convention fills from the database on insert. Most setters skip notification
 * when the value is unchanged, but ShenasehSayyadi and CodeMeliYaEghtesadi always raise.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DataAccessLib.Common;

namespace DataAccessLib.Models
{
	[Table("a3f7a")]
    public class CheckM : BaseM
    {
	    private HesabBankiM _SahebHesab;
	    private long _SahebHesabID;
	    private string _Serial;
	    private string _ShenasehSayyadi;
	    private string _TarikhSarResid;
	    private decimal _Fee;
	    private string _DarVajh;
	    private string _CodeMeliYaEghtesadi;

	    [Column("f7afsdfsd")] public long ID { get; set; }
	    [Column("f01aa0lbf")] public long? OldID { get; set; }
	    /// <summary>
	    /// This setter does not change SahebHesabID; EF reconciles the navigation and the key when
	    /// it detects changes.
	    /// </summary>
	    [ForeignKey(@"SahebHesabID")] public HesabBankiM SahebHesab { get => _SahebHesab; set { if (_SahebHesab != value) { _SahebHesab = value; RaisePropertyChanged(); } } }
	    [Column("cli1")] [Index("IX_dsjfksajc", Order = 2, IsUnique = true)] public long SahebHesabID { get => _SahebHesabID; set { if (_SahebHesabID != value) { _SahebHesabID = value; RaisePropertyChanged(() => SahebHesabID); } } }
	    /// <summary>
	    /// With SahebHesabID this forms one unique index, Serial first. Serial "100" may appear
	    /// under SahebHesabID 1 and under 2, but a second "100" under 1 fails on save.
	    /// </summary>
	    [Column("f7anbmnvjch")] [Index("IX_dsjfksajc", Order = 1, IsUnique = true)] public string Serial { get => _Serial; set { if (_Serial != value) { _Serial = value; RaisePropertyChanged(); } } }
	    [Column("f8ambmnvjch")] [MaxLength(20)] [Index("IX_a3f7af8ambmnvjch", IsUnique = true)] public string ShenasehSayyadi { get => _ShenasehSayyadi; set { _ShenasehSayyadi = value; RaisePropertyChanged(() => ShenasehSayyadi); } }
	    [Column("f7aqwpornmvmcxn")] public string TarikhSarResid { get => _TarikhSarResid; set { if (_TarikhSarResid != value) { _TarikhSarResid = value; RaisePropertyChanged(); } } }
	    [Column("f7azzzzxsdc")] public decimal Fee { get => _Fee; set { if (_Fee != value) { _Fee = value; RaisePropertyChanged(); } } }
	    [Column("f7adpospfopdcx")] public string DarVajh { get => _DarVajh; set { if (_DarVajh != value) { _DarVajh = value; RaisePropertyChanged(); } } }
	    [Column("jhsdfghjs")] public string CodeMeliYaEghtesadi { get => _CodeMeliYaEghtesadi; set { _CodeMeliYaEghtesadi = value; RaisePropertyChanged(() => CodeMeliYaEghtesadi); } }
	    public virtual ObservableCollection<SanadDetailM> SanadDetails { get; set; }
		public virtual ObservableCollection<CheckHistoryM> Histories { get; set; }
	    public CheckM()
        {
            // BaseM's constructor has already made this call, so SetDefaultValues runs twice for
            // each new CheckM.
            Common.CommonMethods.SetDefaultValues(this);
        }
    }
}
