/*
 * A plain data holder for storing a custom report as XML. It holds the report's identity, a
 * generator ID, four version numbers, a name and title, its base kind and raw content bytes.
 */
using GalaSoft.MvvmLight;

using System;
using System.Xml.Serialization;
using DataAccessLib.Models;

namespace LorviTra.Models
{
    /// <summary>
    /// The fixed XmlRoot name keeps the stored element name stable even if the class is renamed.
    /// XmlSerializer writes the Content bytes as base64 text.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "SerializeableCustomReportM")]
    public class SerializeableCustomReportM
    {
        public Guid ID { get; set; }
        public Guid GeneratorID { get; set; }
        public int VersionMajor { get; set; }
        public int VersionMinor { get; set; }
        public int VersionBuild { get; set; }
        public int VersionRevision { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public CustomReportBaseEnum CustomReportBase { get; set; }
        public byte[] Content { get; set; }
    }
}
