/*
 * Maps one header row of a database table as an Entity Framework entity. It holds scalar columns,
 * several optional foreign keys paired with navigation properties, and a list of detail rows. Most
 * setters store the value in a backing field and then call RaisePropertyChanged from BaseM so
 * bound views can refresh. Some setters skip that call when the new value equals the old one, some
 * always make it, and some never do. Key columns carry concurrency checks and unique indexes, so a
 * save depends on their loaded values still matching the database, while SanadDetails lives only
 * in memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using DataAccessLib.Interfaces;

namespace DataAccessLib.Models;

/// <summary>
/// Every mapped property below names its column explicitly, so renaming a C# property leaves the
/// schema alone, but editing a Column string changes which column is read and written.
/// </summary>
[Table("colafuefdhvdfgelbf")]
public class ResidAnbar_AmaniKhadamatiTitleM : BaseM, IFactorTitle, ISanadID
{
	/// <summary>
	/// No field is initialized here, so Details and SanadDetails start null and every number starts
	/// at zero until the caller or the data context fills them.
	/// </summary>
	public ResidAnbar_AmaniKhadamatiTitleM()
	{
	}
	private long _SanadID_1;
	/// <summary>
	/// SanadID_1 and SanadID_2 form one composite unique index, in order 1 then 2. For example,
	/// rows (5, 1) and (5, 2) may coexist, but the database rejects a second (5, 1). As a
	/// concurrency token, the loaded value is added to the update's WHERE clause. If another writer
	/// changed it in the meantime, the save matches no row and Entity Framework throws a
	/// concurrency exception.
	/// </summary>
	[ConcurrencyCheck, Column("elicnycu1"), Index("IX_colafuefdhvdfgelbf", 1, IsUnique = true)]
	public long SanadID_1
	{
		get => _SanadID_1;
		set
		{
			this._SanadID_1 = value;
			RaisePropertyChanged(() => this.SanadID_1);
		}
	}
	private int _SanadID_2;
	/// <summary>
	/// This is the second part of the composite unique index above. It is an int while the first
	/// part is a long.
	/// </summary>
	[Column("elicnycu2"), ConcurrencyCheck, Index("IX_colafuefdhvdfgelbf", 2, IsUnique = true)]
	public int SanadID_2
	{
		get => _SanadID_2;
		set
		{
			this._SanadID_2 = value;
			RaisePropertyChanged(() => this.SanadID_2);
		}
	}

	private string? _SanadID;
	/// <summary>
	/// The database computes this value, so Entity Framework leaves it out of inserts and updates
	/// and reads it back after saving; a value assigned here is not written. It has its own unique
	/// index, separate from the composite one, and MaxLength caps it at 50 characters.
	/// </summary>
	[Column("elicnycu"), ConcurrencyCheck, Index("IX_colafuefdhvdfgelbfmelicnycu", IsUnique = true), MaxLength(50)]
	[DatabaseGenerated(DatabaseGeneratedOption.Computed)]
	public string? SanadID
	{
		get => _SanadID;
		set
		{
			this._SanadID = value;
			RaisePropertyChanged(() => this.SanadID);
		}
	}

	private string? _OldSanadID;
	/// <summary>
	/// This is also a concurrency token, so if another context changes it between this entity's
	/// load and save, that save fails.
	/// </summary>
	[Column("oelicnycu"), ConcurrencyCheck, MaxLength(50)]
	public string? OldSanadID
	{
		get => _OldSanadID;
		set
		{
			this._OldSanadID = value;
			RaisePropertyChanged(() => this.OldSanadID);
		}
	}







	/// <summary>
	/// The navigation and its key are set independently; neither setter touches the other or raises
	/// a change notification.
	/// </summary>
	private TahvilgirandehM? _Tahvilgirandeh;
	[ForeignKey(nameof(TahvilgirandehID))]
	public TahvilgirandehM? Tahvilgirandeh
	{
		get => _Tahvilgirandeh;
		set
		{
			this._Tahvilgirandeh = value;
		}
	}


	/// <summary>
	/// Null here means no related row. Note that this key is a Guid, while the keys for the HesabM
	/// relations are longs.
	/// </summary>
	private Guid? _TahvilgirandehID;
	[Column("xcdgbhxf")]
	public Guid? TahvilgirandehID
	{
		get => _TahvilgirandehID;
		set
		{
			this._TahvilgirandehID = value;
		}
	}




	/// <summary>
	/// Entity Framework stores this enum as its underlying numeric value. Its setter raises no
	/// notification.
	/// </summary>
	private TypeMojudiat _FormType;
	[Column("sdfsdfiewiew")]
	public TypeMojudiat FormType
	{
		get => _FormType;
		set
		{
			this._FormType = value;
		}
	}


	private Guid? _MashinID;
	[Column("jhgrtyubv")]
	public Guid? MashinID
	{
		get => _MashinID;
		set
		{
			this._MashinID = value;
		}
	}


	/// <summary>
	/// Because this navigation is virtual, Entity Framework can lazy-load it through a proxy when
	/// proxies are enabled. Among the other navigations, only Details is virtual as well.
	/// </summary>
	private MashinInfoM? _Mashin;
	[ForeignKey(nameof(MashinID))]
	public virtual MashinInfoM? Mashin
	{
		get => _Mashin;
		set
		{
			this._Mashin = value;
		}
	}







	private VaziatResidAnbarEnum _Vaziat;
	[Column("uytghnbvsaq")]
	public VaziatResidAnbarEnum Vaziat
	{
		get => _Vaziat;
		set
		{
			this._Vaziat = value;
		}
	}






















	/// <summary>
	/// Nullable key for the navigation below, so a row may have no related account here.
	/// </summary>
	private long? _HesabBedehkarOrBestankarKarayehHamlID;
	[Column("au4")]
	public long? HesabBedehkarOrBestankarKarayehHamlID
	{
		get => _HesabBedehkarOrBestankarKarayehHamlID;
		set
		{
			this._HesabBedehkarOrBestankarKarayehHamlID = value;
		}
	}

	private HesabM? _HesabBedehkarOrBestankarKarayehHaml;
	/// <summary>
	/// هزینه حمل
	/// </summary>
	[ForeignKey(nameof(HesabBedehkarOrBestankarKarayehHamlID))]
	public HesabM? HesabBedehkarOrBestankarKarayehHaml
	{
		get => _HesabBedehkarOrBestankarKarayehHaml;
		set
		{
			this._HesabBedehkarOrBestankarKarayehHaml = value;
			RaisePropertyChanged(() => HesabBedehkarOrBestankarKarayehHaml);
		}
	}


	/// <summary>
	/// FeeKarayehHaml and DarsadKarayehHaml are stored independently; nothing in this class derives
	/// one from the other.
	/// </summary>
	private decimal _FeeKarayehHaml;
	[Column("au3")]
	public decimal FeeKarayehHaml
	{
		get => _FeeKarayehHaml;
		set
		{
			this._FeeKarayehHaml = value;
			RaisePropertyChanged(() => FeeKarayehHaml);
		}
	}

	private decimal _DarsadKarayehHaml;

	[Column("au2")]
	public decimal DarsadKarayehHaml
	{
		get => _DarsadKarayehHaml;
		set
		{
			this._DarsadKarayehHaml = value;
			RaisePropertyChanged(() => DarsadKarayehHaml);
		}
	}



	/// <summary>
	/// By Entity Framework's naming convention, a property called ID is the key unless it is
	/// configured otherwise. Its setter returns early on an unchanged value, so reassigning the
	/// same number raises no notification.
	/// </summary>
	private long _ID;
	[Column("f7aa0lbf")]
	public long ID
	{
		get => _ID;
		set
		{
			if (_ID == value)
				return;

			this._ID = value;
			RaisePropertyChanged();
		}
	}





	/// <summary>
	/// Nullable, so a row may have no earlier identifier; unchanged values are ignored the same way
	/// as for ID.
	/// </summary>
	private long? _OldID;
	[Column("f01aa0lbf")]
	public long? OldID
	{
		get => _OldID;
		set
		{
			if (_OldID == value)
				return;

			this._OldID = value;
			RaisePropertyChanged();
		}
	}



	/// <summary>
	/// Serial raises a notification on every assignment, even when the value is unchanged.
	/// </summary>
	private long _Serial;
	[Column("f7aa0lbadf")]
	public long Serial
	{
		get => _Serial;
		set
		{
			this._Serial = value;
			RaisePropertyChanged(() => this.Serial);
		}
	}









	private HesabM? _Hesab;
	[Column("f7aa0lbf1")]
	public HesabM? Hesab
	{
		get => _Hesab;
		set
		{
			if (_Hesab == value)
				return;

			this._Hesab = value;
			RaisePropertyChanged();
		}
	}

	/// <summary>
	/// This key is non-nullable, so every row carries a value; an entity that never had it set is
	/// saved with 0.
	/// </summary>
	private long _HesabID;
	[Column("f7aa0lbf4")]
	public long HesabID
	{
		get => _HesabID;
		set
		{
			if (_HesabID == value)
				return;

			this._HesabID = value;
			RaisePropertyChanged();
		}
	}







	private decimal _PoorsantAfzayeshiBazaryab;
	[Column("fdlkghdf17v4b")]
	public decimal PoorsantAfzayeshiBazaryab
	{
		get => _PoorsantAfzayeshiBazaryab;
		set
		{
			this._PoorsantAfzayeshiBazaryab = value;
			RaisePropertyChanged(() => PoorsantAfzayeshiBazaryab);
		}
	}



	/// <summary>
	/// This key's setter raises no notification, while the Bazaryab navigation below does notify on
	/// change.
	/// </summary>
	private long? _BazaryabID;
	[Column("fdlkghdf7v5b")]
	public long? BazaryabID
	{
		get => _BazaryabID;
		set
		{
			this._BazaryabID = value;
		}
	}

	private HesabM? _Bazaryab;
	[ForeignKey(nameof(BazaryabID))]
	public HesabM? Bazaryab
	{
		get => _Bazaryab;
		set
		{
			if (_Bazaryab == value)
				return;

			this._Bazaryab = value;
			RaisePropertyChanged();
		}
	}





	/// <summary>
	/// The date is kept as a plain string; nothing here parses or checks its format.
	/// </summary>
	private string? _DateShamsi;
	[Column("f7aa0lbfa")]
	public string? DateShamsi
	{
		get => _DateShamsi;
		set
		{
			if (_DateShamsi == value)
				return;

			this._DateShamsi = value;
			RaisePropertyChanged();
		}
	}


	private string? _Tozihat;
	[Column("f7aa0lbfafb")]
	public string? Tozihat
	{
		get => _Tozihat;
		set
		{
			if (_Tozihat == value)
				return;

			this._Tozihat = value;
			RaisePropertyChanged();
		}
	}

	/// <summary>
	/// DefaultValue only describes a default to code that reads attributes; it does not set the
	/// field. The field starts at zero because decimal fields default to zero.
	/// </summary>
	private decimal _FeeTakhfif;
	[Column("Cl1"), DefaultValue(0)]
	public decimal FeeTakhfif
	{
		get => _FeeTakhfif;
		set
		{
			// The != guard means reassigning the same amount, for example 0 to 0, raises no
			// notification.
			if (_FeeTakhfif != value)
			{
				this._FeeTakhfif = value;
				RaisePropertyChanged(() => FeeTakhfif);
			}
		}
	}

	private decimal _FeeMaliat;
	[Column("Cl2"), DefaultValue(0)]
	public decimal FeeMaliat
	{
		get => _FeeMaliat;
		set
		{
			if (_FeeMaliat != value)
			{
				this._FeeMaliat = value;
				RaisePropertyChanged(() => FeeMaliat);
			}
		}
	}

	private decimal _FeeAvarez;
	[Column("Cl3"), DefaultValue(0)]
	public decimal FeeAvarez
	{
		get => _FeeAvarez;
		set
		{
			if (_FeeAvarez != value)
			{
				this._FeeAvarez = value;
				RaisePropertyChanged(() => FeeAvarez);
			}
		}
	}

	/// <summary>
	/// The percentages are stored beside the Fee amounts, and nothing here keeps the two
	/// consistent, so callers set each one themselves.
	/// </summary>
	private decimal _DarsadTakhfif;
	[Column("Cl4"), DefaultValue(0)]
	public decimal DarsadTakhfif
	{
		get => _DarsadTakhfif;
		set
		{
			if (_DarsadTakhfif != value)
			{
				this._DarsadTakhfif = value;
				RaisePropertyChanged(() => DarsadTakhfif);
			}
		}
	}

	private decimal _DarsadMaliat;
	[Column("Cl5"), DefaultValue(0)]
	public decimal DarsadMaliat
	{
		get => _DarsadMaliat;
		set
		{
			if (_DarsadMaliat != value)
			{
				this._DarsadMaliat = value;
				RaisePropertyChanged(() => DarsadMaliat);
			}
		}
	}

	private decimal _DarsadAvarez;
	[Column("Cl6"), DefaultValue(0)]
	public decimal DarsadAvarez
	{
		get => _DarsadAvarez;
		set
		{
			if (_DarsadAvarez != value)
			{
				this._DarsadAvarez = value;
				RaisePropertyChanged(() => DarsadAvarez);
			}
		}
	}

	/// <summary>
	/// Tot1 skips unchanged values, whereas Tot2 through Tot4 raise a notification on every
	/// assignment.
	/// </summary>
	private decimal _Tot1;
	[Column("Axcrty")]
	public decimal Tot1
	{
		get => _Tot1;
		set
		{
			if (_Tot1 != value)
			{
				this._Tot1 = value;
				RaisePropertyChanged(() => Tot1);
			}
		}
	}

	private decimal _Tot2;
	[Column("Axcrty2")]
	public decimal Tot2
	{
		get => _Tot2;
		set
		{
			this._Tot2 = value;
			RaisePropertyChanged(() => Tot2);
		}
	}


	private decimal _Tot3;
	[Column("Axcrty3")]
	public decimal Tot3
	{
		get => _Tot3;
		set
		{
			this._Tot3 = value;
			RaisePropertyChanged(() => Tot3);
		}
	}


	private decimal _Tot4;
	[Column("Axcrty4")]
	public decimal Tot4
	{
		get => _Tot4;
		set
		{
			this._Tot4 = value;
			RaisePropertyChanged(() => Tot4);
		}
	}




	/// <summary>
	/// The virtual list of detail rows has no notification and stays null until it is loaded or
	/// assigned. Adding items to it raises nothing on this object.
	/// </summary>
	private List<ResidAnbar_AmaniKhadamatiDetailM>? _Details;
	public virtual List<ResidAnbar_AmaniKhadamatiDetailM>? Details
	{
		get => _Details;
		set
		{
			this._Details = value;
		}
	}


	/// <summary>
	/// Each of the six Spacial accounts pairs a navigation with a nullable long key. Both members
	/// skip unchanged values and notify only on change.
	/// </summary>
	private HesabM? _SpacialHesabBedehkarTakhfif;
	[ForeignKey(nameof(SpacialHesabBedehkarTakhfifID))]
	public HesabM? SpacialHesabBedehkarTakhfif
	{
		get => _SpacialHesabBedehkarTakhfif;
		set
		{
			if (_SpacialHesabBedehkarTakhfif == value)
				return;

			this._SpacialHesabBedehkarTakhfif = value;
			RaisePropertyChanged(() => SpacialHesabBedehkarTakhfif);
		}
	}

	private long? _SpacialHesabBedehkarTakhfifID;
	[Column("calo1")]
	public long? SpacialHesabBedehkarTakhfifID
	{
		get => _SpacialHesabBedehkarTakhfifID;
		set
		{
			// The nullable comparison treats two nulls as equal, so clearing an already empty key
			// raises nothing.
			if (_SpacialHesabBedehkarTakhfifID == value)
				return;

			this._SpacialHesabBedehkarTakhfifID = value;
			RaisePropertyChanged(() => this.SpacialHesabBedehkarTakhfifID);
		}
	}

	private HesabM? _SpacialHesabBestankarTakhfif;
	[ForeignKey(nameof(SpacialHesabBestankarTakhfifID))]
	public HesabM? SpacialHesabBestankarTakhfif
	{
		get => _SpacialHesabBestankarTakhfif;
		set
		{
			if (_SpacialHesabBestankarTakhfif == value)
				return;

			this._SpacialHesabBestankarTakhfif = value;
			RaisePropertyChanged(() => SpacialHesabBestankarTakhfif);
		}
	}

	private long? _SpacialHesabBestankarTakhfifID;
	[Column("calo2")]
	public long? SpacialHesabBestankarTakhfifID
	{
		get => _SpacialHesabBestankarTakhfifID;
		set
		{
			if (_SpacialHesabBestankarTakhfifID == value)
				return;

			this._SpacialHesabBestankarTakhfifID = value;
			RaisePropertyChanged(() => this.SpacialHesabBestankarTakhfifID);
		}
	}

	private HesabM? _SpacialHesabBedehkarMaliat;
	[ForeignKey(nameof(SpacialHesabBedehkarMaliatID))]
	public HesabM? SpacialHesabBedehkarMaliat
	{
		get => _SpacialHesabBedehkarMaliat;
		set
		{
			if (_SpacialHesabBedehkarMaliat == value)
				return;

			this._SpacialHesabBedehkarMaliat = value;
			RaisePropertyChanged(() => SpacialHesabBedehkarMaliat);
		}
	}

	private long? _SpacialHesabBedehkarMaliatID;
	[Column("calo3")]
	public long? SpacialHesabBedehkarMaliatID
	{
		get => _SpacialHesabBedehkarMaliatID;
		set
		{
			if (_SpacialHesabBedehkarMaliatID == value)
				return;

			this._SpacialHesabBedehkarMaliatID = value;
			RaisePropertyChanged(() => this.SpacialHesabBedehkarMaliatID);
		}
	}




	private HesabM? _SpacialHesabBestankarMaliat;
	[ForeignKey(nameof(SpacialHesabBestankarMaliatID))]
	public HesabM? SpacialHesabBestankarMaliat
	{
		get => _SpacialHesabBestankarMaliat;
		set
		{
			if (_SpacialHesabBestankarMaliat == value)
				return;

			this._SpacialHesabBestankarMaliat = value;
			RaisePropertyChanged(() => SpacialHesabBestankarMaliat);
		}
	}

	private long? _SpacialHesabBestankarMaliatID;
	[Column("calo4")]
	public long? SpacialHesabBestankarMaliatID
	{
		get => _SpacialHesabBestankarMaliatID;
		set
		{
			if (_SpacialHesabBestankarMaliatID == value)
				return;

			this._SpacialHesabBestankarMaliatID = value;
			RaisePropertyChanged(() => this.SpacialHesabBestankarMaliatID);
		}
	}




	private HesabM? _SpacialHesabBedehkarAvarez;
	[ForeignKey(nameof(SpacialHesabBedehkarAvarezID))]
	public HesabM? SpacialHesabBedehkarAvarez
	{
		get => _SpacialHesabBedehkarAvarez;
		set
		{
			if (_SpacialHesabBedehkarAvarez == value)
				return;

			this._SpacialHesabBedehkarAvarez = value;
			RaisePropertyChanged(() => SpacialHesabBedehkarAvarez);
		}
	}

	private long? _SpacialHesabBedehkarAvarezID;
	[Column("calo5")]
	public long? SpacialHesabBedehkarAvarezID
	{
		get => _SpacialHesabBedehkarAvarezID;
		set
		{
			if (_SpacialHesabBedehkarAvarezID == value)
				return;

			this._SpacialHesabBedehkarAvarezID = value;
			RaisePropertyChanged(() => this.SpacialHesabBedehkarAvarezID);
		}
	}

	private HesabM? _SpacialHesabBestankarAvarez;
	[ForeignKey(nameof(SpacialHesabBestankarAvarezID))]
	public HesabM? SpacialHesabBestankarAvarez
	{
		get => _SpacialHesabBestankarAvarez;
		set
		{
			if (_SpacialHesabBestankarAvarez == value)
				return;

			this._SpacialHesabBestankarAvarez = value;
			RaisePropertyChanged(() => SpacialHesabBestankarAvarez);
		}
	}

	private long? _SpacialHesabBestankarAvarezID;
	[Column("calo6")]
	public long? SpacialHesabBestankarAvarezID
	{
		get => _SpacialHesabBestankarAvarezID;
		set
		{
			if (_SpacialHesabBestankarAvarezID == value)
				return;

			this._SpacialHesabBestankarAvarezID = value;
			RaisePropertyChanged(() => this.SpacialHesabBestankarAvarezID);
		}
	}

	#region Manual

	/// <summary>
	/// NotMapped keeps this list out of the table and out of queries, so it is never loaded from
	/// the database. It starts null after construction, and callers must assign it before adding
	/// entries.
	/// </summary>
	[NotMapped]
	public List<SanadDetailM> SanadDetails { get; set; }

	#endregion
}
