using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
	/// <summary>
	/// Stored report definition; the layout is kept as raw bytes in Content.
	/// </summary>
	[Table("oiuygvcxsaqw")]
    public class CustomReportInfoM : BaseM
    {
	    [Column("qwertyuio")] public Guid ID { get; set; }
	    [Column("qwertyiuo")] public Guid GeneratorID { get; set; }
	    [Column("qwertuyio1")] public int VersionMajor { get; set; }
	    [Column("qwertuyio2")] public int VersionMinor { get; set; }
	    [Column("qwertuyio3")] public int VersionBuild { get; set; }
	    [Column("qwertuyio4")] public int VersionRevision { get; set; }
	    /// <summary>
	    /// Not stored; built from the four version columns. Setting it needs a non-null value.
	    /// Version's Build and Revision are -1 when unspecified; such parts are left out
	    /// when the value is read back.
	    /// </summary>
	    [NotMapped] public Version Version { get => VersionBuild < 0 ? new Version(VersionMajor, VersionMinor) : VersionRevision < 0 ? new Version(VersionMajor, VersionMinor, VersionBuild) : new Version(VersionMajor, VersionMinor, VersionBuild, VersionRevision); set { VersionMajor = value.Major; VersionMinor = value.Minor; VersionBuild = value.Build; VersionRevision = value.Revision; } }
	    [Column("qwetryuio")] public string Name { get; set; }
	    [Column("qwetyurio")] public string Title { get; set; }
	    [Column("qwertyrio")] public CustomReportBaseEnum CustomReportBase { get; set; }
	    [Column("qwertyuvo")] public byte[] Content { get; set; }
	    public virtual List<UserM> Users { get; set; }

		public CustomReportInfoM()
        {
            ID = Guid.NewGuid();
        }
    }
}
