/*
 * Defines a database-mapped entity record with a name, free text, a boolean flag, a generated Guid
 * and many related detail collections, plus validation for data-bound editors. Scalar setters
 * report changes through RaisePropertyChanged from BaseM. The collection setters only store the
 * reference and raise nothing. The constructor runs the shared default-value helpers before it
 * assigns the Guid. Validation goes through the IDataErrorInfo indexer: Error asks it about every
 * public property and returns the first message found, and the indexer only checks Name.
 */
namespace DataAccessLib.Models
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows;
    using DataAccessLib.Common;

    /// <summary>
    /// The Table and Column attributes give the stored table and column names, so renaming a C#
    /// property does not rename its column; IDataErrorInfo lets WPF bindings ask for per-property
    /// error text.
    /// </summary>
    [Table("iouoykkhjm")]
    public class AnbarM : BaseM, IDataErrorInfo
    {
        private long id;
        private string name;
        private string tozihat;
        private bool isAmani;
        private Guid identifer;
        private List<MojudiKalaInfoM> mojudiInfos;
        private ObservableCollection<FactorKharidDetailM> kharids;
        private ObservableCollection<ResidAnbar_AmaniKhadamatiDetailM> residAnbar_AmaniKhadamatis;
        private ObservableCollection<HavalehAnbar_AmaniKhadamatiDetailM> havalehAnbar_AmaniKhadamatis;
        private ObservableCollection<Anbar_Amani_KhadamatDaryaftiM> anbar_Amani_KhadamatDaryaftis;
        private ObservableCollection<Anbar_Amani_KhadamatPardakhtiM> anbar_Amani_KhadamatPardakhtis;
        private ObservableCollection<FactorForushDetailM> forushes;
        private ObservableCollection<PishFactorForushDetailM> pishFactorForushes;
        private ICollection<SamaneForushFactorForushDetailM> samaneForushFactorForushes;
        private ObservableCollection<PishFactorKharidDetailM> pishFactorKharides;
        private ObservableCollection<AnbarGardaniDetailM> anbarGardanies;
        private ObservableCollection<BargashtAzForushDetailM> bargashtAzForushes;
        private ObservableCollection<BargashtAzKharidDetailM> bargashtAzKharids;
        private ObservableCollection<TolidDetailM> tolids;
        private ObservableCollection<JabejaiDetailM> mabdaJabejais;
        private ObservableCollection<JabejaiDetailM> maghsadJabejais;
        private ObservableCollection<HesabM> relatedHesabs;

        public AnbarM()
        {
            // Order matters here: both default-value helpers run first, and _identifier is
            // assigned last, so the new Guid is what remains after the helpers have run.
            this.InitializeEntityDefaultValues();
            CommonMethods.SetDefaultValues(this);
            _identifier = Guid.NewGuid();
        }

        [Column("dgkhfdji54545")]
        public long ID
        {
            get { return this.id; }
            set
            {
                // Notifies only on a real change, so assigning the same ID again sends nothing to
                // bound views.
                if (this.id != value)
                {
                    this.id = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }


        /// <summary>
        /// IsUnique marks Name for a unique index, so two records with the same name cannot both be
        /// stored under that index; the indexer below checks only that a name is present.
        /// </summary>
        [Index("IX_dsjlkhjjc", IsUnique = true)]
        [Column("sdklfhdk4545456556")]
        public string Name
        {
            get { return this.name; }
            set
            {
                if (this.name != value)
                {
                    this.name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        [Column("sdfsfgsf435473")]
        public string Tozihat
        {
            get { return this.tozihat; }
            set
            {
                if (this.tozihat != value)
                {
                    this.tozihat = value;
                    this.RaisePropertyChanged("Tozihat");
                }
            }
        }

        /// <summary>
        /// Has no Column attribute, so Entity Framework maps it under its property name by
        /// convention; unlike the other scalars it raises PropertyChanged on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        public bool IsAmani
        {
            get { return this.isAmani; }
            set
            {
                this.isAmani = value;
                this.RaisePropertyChanged(() => this.IsAmani);
            }
        }

        /// <summary>
        /// Set directly without notification, because it is an identity value fixed in the
        /// constructor rather than an edited field.
        /// </summary>
        [Column("edfsqmkatyz1")]
        public Guid _identifier
        {
            get { return this.identifer; }
            set { this.identifer = value; }
        }


        /// <summary>
        /// The navigation collections are virtual so Entity Framework proxies can override them for
        /// lazy loading; their setters swap the reference without raising PropertyChanged.
        /// </summary>
        public virtual List<MojudiKalaInfoM> MojudiInfos
        {
            get { return this.mojudiInfos; }
            set
            {
                this.mojudiInfos = value;
            }
        }

        public virtual ObservableCollection<FactorKharidDetailM> Kharids
        {
            get { return this.kharids; }
            set
            {
                this.kharids = value;

            }
        }

        public virtual ObservableCollection<ResidAnbar_AmaniKhadamatiDetailM> ResidAnbar_AmaniKhadamatis
        {
            get { return this.residAnbar_AmaniKhadamatis; }
            set
            {
                this.residAnbar_AmaniKhadamatis = value;

            }
        }
        public virtual ObservableCollection<HavalehAnbar_AmaniKhadamatiDetailM> HavalehAnbar_AmaniKhadamatis
        {
            get { return this.havalehAnbar_AmaniKhadamatis; }
            set
            {
                this.havalehAnbar_AmaniKhadamatis = value;

            }
        }
        public virtual ObservableCollection<Anbar_Amani_KhadamatDaryaftiM> Anbar_Amani_KhadamatDaryaftis
        {
            get { return this.anbar_Amani_KhadamatDaryaftis; }
            set
            {
                this.anbar_Amani_KhadamatDaryaftis = value;

            }
        }

        public virtual ObservableCollection<Anbar_Amani_KhadamatPardakhtiM> Anbar_Amani_KhadamatPardakhtis
        {
            get { return this.anbar_Amani_KhadamatPardakhtis; }
            set
            {
                this.anbar_Amani_KhadamatPardakhtis = value;

            }
        }
        public virtual ObservableCollection<FactorForushDetailM> Forushes
        {
            get { return this.forushes; }
            set
            {
                this.forushes = value;

            }
        }

        public virtual ObservableCollection<PishFactorForushDetailM> PishFactorForushes
        {
            get { return this.pishFactorForushes; }
            set
            {
                this.pishFactorForushes = value;

            }
        }
        /// <summary>
        /// Typed as ICollection rather than ObservableCollection, so any collection implementation
        /// can be assigned and it gives no built-in change notification.
        /// </summary>
        public virtual ICollection<SamaneForushFactorForushDetailM> SamaneForushFactorForushes
        {
            get { return this.samaneForushFactorForushes; }
            set
            {
                this.samaneForushFactorForushes = value;
            }
        }

        public virtual ObservableCollection<PishFactorKharidDetailM> PishFactorKharides
        {
            get { return this.pishFactorKharides; }
            set
            {
                this.pishFactorKharides = value;

            }
        }

        public virtual ObservableCollection<AnbarGardaniDetailM> AnbarGardanies
        {
            get { return this.anbarGardanies; }
            set
            {
                this.anbarGardanies = value;

            }
        }

        public virtual ObservableCollection<BargashtAzForushDetailM> BargashtAzForushes
        {
            get { return this.bargashtAzForushes; }
            set
            {
                this.bargashtAzForushes = value;
            }
        }


        public virtual ObservableCollection<BargashtAzKharidDetailM> BargashtAzKharids
        {
            get { return this.bargashtAzKharids; }
            set
            {
                this.bargashtAzKharids = value;

            }
        }
        public virtual ObservableCollection<TolidDetailM> Tolids
        {
            get { return this.tolids; }
            set
            {
                this.tolids = value;

            }
        }

        public virtual ObservableCollection<JabejaiDetailM> MabdaJabejais
        {
            get { return this.mabdaJabejais; }
            set
            {
                this.mabdaJabejais = value;

            }
        }

        /// <summary>
        /// Holds the same element type as MabdaJabejais but in a separate list, so changes to one
        /// list never show up in the other.
        /// </summary>
        public virtual ObservableCollection<JabejaiDetailM> MaghsadJabejais
        {
            get { return this.maghsadJabejais; }
            set
            {
                this.maghsadJabejais = value;

            }
        }
        public virtual ObservableCollection<HesabM> RelatedHesabs
        {
            get { return this.relatedHesabs; }
            set
            {
                this.relatedHesabs = value;
            }
        }

        /// <summary>
        /// Returns Name as-is, so a record with no name yields null from ToString.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }









        #region IDataErrorInfo members

        /// <summary>
        /// Walks every public property through reflection and asks the indexer about each one, so a
        /// new validation case in the indexer is picked up here without any other change;
        /// reflection does not promise an order, so with several failing properties the message
        /// returned may vary.
        /// </summary>
        public string Error
        {
            get
            {
                foreach (PropertyInfo info in this.GetType().GetProperties())
                {
                    // The indexer returns string.Empty for valid or unchecked properties, so any
                    // other value counts as an error. A failing property is looked up twice: once
                    // for the test and once for the return.
                    if (this[info.Name] != string.Empty)
                        return this[info.Name];
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Validation is computed fresh on each call from the current field values; nothing is
        /// cached.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {

                    case "Name":
                        // Example: Name "   " or null passes IsNullOrWhiteSpace, so the Persian
                        // prompt is returned; Name "A" falls to break and is valid.
                        if (string.IsNullOrWhiteSpace(this.Name))
                        {
                            string errorMessage = "لطفا نام انبار را وارد نمایید";
                            return errorMessage;
                        }
                        break;


                }

                // Any column name without a case, including unknown names, counts as valid.
                return string.Empty;
            }
        }

        #endregion IDataErrorInfo members
    }
}
