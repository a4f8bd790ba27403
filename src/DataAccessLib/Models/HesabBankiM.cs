/*
 * Maps a bank-account record to a table through EF6 attributes, with most setters calling
 * RaisePropertyChanged from BaseM only on a real change. Each record points to one BankM through
 * the non-nullable BankID. It carries a Guid in _identifier that is assigned at construction and
 * exposes its CheckM and HesabM links as collections. ToString joins the account fields into one
 * display line.
 */
namespace DataAccessLib.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    using Common;

    [Table("f7azxsazxsaza0lbf")]
    public class HesabBankiM : BaseM
    {
        /// <summary>
        /// The Guid is assigned after CommonMethods.SetDefaultValues runs, so every new instance
        /// ends with a fresh _identifier whatever the defaults step sets.
        /// </summary>
        public HesabBankiM()
        {
            CommonMethods.SetDefaultValues(this);
            _identifier = Guid.NewGuid();
        }

        /// <summary>
        /// Plain auto-property, so assigning ID raises no change notification.
        /// </summary>
        [Column("f7aa0lbf")]
        public long ID { get; set; }


        private BankM bankM;
        [Column("f7aa0lbfhgh444")]
        [ForeignKey(nameof(BankID))]
        public BankM Bank { get => bankM; set { if (bankM != value) { bankM = value; RaisePropertyChanged(nameof(Bank)); } } }


        private int bankID;
        /// <summary>
        /// Non-nullable int, so every record needs a bank. Bank follows this key through the
        /// ForeignKey attribute on Bank.
        /// </summary>
        [Column("cli1")]
        public int BankID { get => bankID; set { if (bankID != value) { bankID = value; RaisePropertyChanged(nameof(BankID)); } } }


        private string shobe;
        [Column("f7aa0lbf574fd")]
        public string Shobe { get => shobe; set { if (shobe != value) { shobe = value; RaisePropertyChanged(nameof(Shobe)); } } }


        private string shomarehHesab;
        [Column("f7aa0lbffdgivh45878")]
        public string ShomarehHesab { get => shomarehHesab; set { if (shomarehHesab != value) { shomarehHesab = value; RaisePropertyChanged(nameof(ShomarehHesab)); } } }



        private string tozihat;
        [Column("f7aa0lbffskldfhjk4554")]
        public string Tozihat { get => tozihat; set { if (tozihat != value) { tozihat = value; RaisePropertyChanged(nameof(Tozihat)); } } }


        private bool isMySelf;
        [Column("f7aa0lbfxzczx5485")]
        public bool IsMySelf { get => isMySelf; set { if (isMySelf != value) { isMySelf = value; RaisePropertyChanged(nameof(IsMySelf)); } } }


        private string nameSahebHesab;
        [Column("f7aa0lbfbcb5e5f4s")]
        public string NameSahebHesab { get => nameSahebHesab; set { if (nameSahebHesab != value) { nameSahebHesab = value; RaisePropertyChanged(nameof(NameSahebHesab)); } } }


        private Guid identifier;
        /// <summary>
        /// The setter raises no notification. The value comes from the constructor or from the
        /// stored row when the entity is loaded.
        /// </summary>
        [Column("edfsqmkatyz1")]
        public Guid _identifier { get => identifier; set => identifier = value; }

        /// <summary>
        /// Not virtual, so EF6 lazy-loading proxies do not fill Checks or RelatedHesabs on access.
        /// They are filled only by eager or explicit loading, relationship fix-up or assignment.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<CheckM> Checks { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<HesabM> RelatedHesabs { get; set; }

        /// <summary>
        /// Blank parts keep their separator spaces. ShomarehHesab "123" with no Bank, an empty
        /// Shobe, NameSahebHesab "X" and an empty Tozihat gives "123   X ". A non-blank Shobe
        /// follows a fixed label with no space between them, and a non-blank Tozihat is wrapped in
        /// parentheses.
        /// </summary>
        public override string ToString()
        {
            return $"{this.ShomarehHesab} {(this.Bank == null ? string.Empty : this.Bank.Name)}" +
             $" {(string.IsNullOrWhiteSpace(this.Shobe) ? string.Empty : "شعبه" + this.Shobe)}" +
             $" {this.NameSahebHesab} {(string.IsNullOrWhiteSpace(this.Tozihat) ? "" : "(" + this.Tozihat + ")")}";
        }
    }
}
