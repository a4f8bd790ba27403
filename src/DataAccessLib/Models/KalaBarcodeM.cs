/*
 * Maps one barcode of a KalaM to a stored row. KalaID and Kala tie the barcode to its KalaM,
 * VahedTarkibiID and VahedTarkibi optionally tie it to a VahedTarkibiM, and IsDefault flags the
 * barcode. Only Barcode, VahedTarkibi and IsDefault raise notifications, and they do so on every
 * assignment because their setters compare nothing.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("phdsfsj")]
    public class KalaBarcodeM : BaseM
    {
        /// <summary>
        /// The constructor sets nothing, so ID is 0 until assigned; unlike the Guid-keyed entities,
        /// no key is created in code.
        /// </summary>
        public KalaBarcodeM()
        {
        }

        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("sdfgkjghj")]
        public long ID
        {
            get
            {
                return ID_private;
            }
            set
            {
                this.ID_private = value;
            }
        }
        private long ID_private;




        /// <summary>
        /// The ForeignKey attribute names KalaID as the key holder, but setting Kala does not
        /// update KalaID here, and this setter raises no notification.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("KalaID")]
        public KalaM Kala
        {
            get
            {
                return Kala_private;
            }
            set
            {
                this.Kala_private = value;
            }
        }
        private KalaM Kala_private;




        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("dshfg")]
        public long KalaID
        {
            get
            {
                return KalaID_private;
            }
            set
            {
                this.KalaID_private = value;
            }
        }
        private long KalaID_private;




        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("hgj")]
        public string Barcode
        {
            get
            {
                return Barcode_private;
            }
            set
            {
                this.Barcode_private = value;
                this.RaisePropertyChanged(() => Barcode);
            }
        }
        private string Barcode_private;




        [System.ComponentModel.DataAnnotations.Schema.ForeignKeyAttribute("VahedTarkibiID")]
        public VahedTarkibiM VahedTarkibi
        {
            get
            {
                return VahedTarkibi_private;
            }
            set
            {
                this.VahedTarkibi_private = value;
                this.RaisePropertyChanged(() => VahedTarkibi);
            }
        }
        private VahedTarkibiM VahedTarkibi_private;



        /// <summary>
        /// Nullable&lt;int&gt; makes the VahedTarkibi link optional; a barcode with no value here
        /// has no VahedTarkibi.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("jeg")]
        public Nullable<int> VahedTarkibiID
        {
            get
            {
                return VahedTarkibiID_private;
            }
            set
            {
                this.VahedTarkibiID_private = value;
            }
        }
        private Nullable<int> VahedTarkibiID_private;




        /// <summary>
        /// A stored flag only: the class places no limit on how many barcodes of one KalaID are
        /// marked as default.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("dkjgh")]
        public bool IsDefault
        {
            get
            {
                return IsDefault_private;
            }
            set
            {
                this.IsDefault_private = value;
                this.RaisePropertyChanged(() => IsDefault);
            }
        }
        private bool IsDefault_private;

    }
}
