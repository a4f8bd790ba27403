/*
 * Entity keyed by a Guid that records a kala ID and an anbar ID with a date in two forms; all its
 * properties are plain auto-properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
	[Table("preadewf")]
	public class PreRefreshableKalasArzeshRialiM : BaseM
	{
		public PreRefreshableKalasArzeshRialiM()
		{
			// Each new instance gets a fresh random Guid, so the key is set without a database
			// round trip; a later assignment or load overwrites it.
			this.ID = System.Guid.NewGuid();
		}

		[Column("az1")]
		public Guid ID { get; set; }

		[Column("az2")]
		public DateTime DateMiladi { get; set; }

		[Column("az3")]
		public string DateShamsi { get; set; }

		[Column("az4")]
		public long KalaID { get; set; }
		
		[Column("az5")]
		public long AnbarID { get; set; }

	}
}
