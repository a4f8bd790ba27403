/*
 * Print template row holding XML content, an image and related BankM rows. It has a
 * database-assigned long key and a separate Guid set at construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
	[Table("f7gdfd8784a")]
	public class CheckPrintTemplateM : BaseM
	{
		private string _XmlContent;
		private byte[] _Image;

		[Column("f7a44acffff")]
		public long ID
		{
			get;
			set;
		}

		[Column("f7a44acff1ff")]
		public string XmlContent
		{
			get => _XmlContent;
			set
			{
				if (_XmlContent != value)
				{
					_XmlContent = value;
					RaisePropertyChanged();
				}
			}
		}

		[Column("f7a44acf1fff")]
		public byte[] Image
		{
			get => _Image;
			set
			{
				// Compares array references, so changing bytes inside the current array raises no
				// notification.
				if (_Image != value)
				{
					_Image = value;
					RaisePropertyChanged();
				}
			}
		}

		[Column("edfsqmkatyz1")]
		public Guid _identifier
		{
			get;
			set;
		}

		public ICollection<BankM> Banks { get; set; }

		public CheckPrintTemplateM()
		{
			_identifier = Guid.NewGuid();
		}
	}
}
