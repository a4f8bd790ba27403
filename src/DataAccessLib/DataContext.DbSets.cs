/*
 * Exposes the application's entity types to Entity Framework as queryable sets on the DataContext.
 * Each DbSet<T> property tells the context to include T in its model and gives callers one entry
 * point per type for LINQ queries, Add and Remove. Changes made through any set are tracked by the
 * same context instance and written together when that context saves.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations.Schema;
using DataAccessLib.Models;

namespace DataAccessLib
{
    public partial class DataContext : DbContext
    {
        #region DbSets
        /// <summary>
        /// The DbContext base constructor fills in each DbSet property that has a public setter, so
        /// callers can use these sets without assigning them. Removing a property drops that entity
        /// from the model unless another mapped type reaches it or it is configured explicitly.
        /// </summary>
        public DbSet<KalaBarcodeM> KalaBarcodes { get; set; }
        public DbSet<SanadDetailM> SanadDetails { get; set; }
        public DbSet<CheckHistoryM> CheckHistories { get; set; }
        public DbSet<SanadM> Sanads { get; set; }
        public DbSet<VahedM> Vaheds { get; set; }
        public DbSet<VahedTarkibiM> VahedTarkibis { get; set; }
        public DbSet<CheckM> Checks { get; set; }
        public DbSet<BankM> Banks { get; set; }
        /// <summary>
        /// Property names need not match the entity type names, and callers must use the property
        /// name. For example, the set for HesabHayeBankiM is reached as HesabhayeBanki, and
        /// renaming the property breaks those callers.
        /// </summary>
        public DbSet<HesabBankiM> HesabhayeBanki { get; set; }


        public DbSet<TolidTitleM> Tolids { get; set; }
        public DbSet<TolidDetailM> TolidDetails { get; set; }

        public DbSet<JabejaiTitleM> Jabejais { get; set; }
        public DbSet<JabejaiDetailM> JabejaiDetails { get; set; }

        public DbSet<DefaultSanadSharhM> DefaultSanadSharhs { get; set; }
        public DbSet<DefaultFactorSharhM> DefaultFactorSharhs { get; set; }

        public DbSet<MashinInfoM> MashinInfos { get; set; }
        public DbSet<CheckPrintTemplateM> CheckPrintTemplates { get; set; }


        public DbSet<KalaListPropertyItemM> KalaListPropertyItems { get; set; }
        public DbSet<KalaPropertyItemM> KalaPropertyItems { get; set; }
        public DbSet<KalaSpacialPropertyM> KalaSpacialProperties { get; set; }

        public DbSet<HesabListPropertyItemM> HesabListPropertyItems { get; set; }
        public DbSet<HesabPropertyItemM> HesabPropertyItems { get; set; }
        public DbSet<HesabSpacialPropertyM> HesabSpacialProperties { get; set; }

        public DbSet<GroupKalaSpacialPropertyM> GroupKalaSpacialProperties { get; set; }

        /// <summary>
        /// The word order here differs from the entity type name, so searching for the type name
        /// will not find this property.
        /// </summary>
        public DbSet<MojudiKalaInfoM> KalaMojudiInfos { get; set; }

        public DbSet<AfzayeshPelleiiPoorsantKalaM> PoorsantAfzayeshies { get; set; }



        public DbSet<PreRefreshableKalasArzeshRialiM> PreRefreshableKalasArzeshRialis { get; set; }



        public DbSet<RasCheckTitleM> RasCheckTitles { get; set; }
        public DbSet<RasCheckDetailM> RasCheckDetails { get; set; }

        public DbSet<RasFactorTitleM> RasFactorTitles { get; set; }
        public DbSet<RasFactorDetailM> RasFactorDetails { get; set; }

        /// <summary>
        /// This set holds CustomReportInfoM rows, but LINQ queries must use the property name
        /// CustomReports.
        /// </summary>
        public DbSet<CustomReportInfoM> CustomReports { get; set; }

        public DbSet<BarnamehM> Barnamehha { get; set; }
        public DbSet<ForushKhatiKalaDetailM> ForushKhatiKalaDetails { get; set; }
        public DbSet<ForushKhatiKalaTitleM> ForushKhatiKalaTitles { get; set; }

        public DbSet<BarnamehDetailM> BarnamehDetails { get; set; }

        public DbSet<KosuratBarnamehTitleM> KosuratBarnamehTitles { get; set; }
        public DbSet<KosuratBarnamehM> KosuratBarnamehs { get; set; }

        public DbSet<BasteBandiM> BasteBandies { get; set; }

        public DbSet<UserAccesableKalaM> UserAccesableKalas { get; set; }
        public DbSet<UserAccesableHesabM> UserAccesableHesabs { get; set; }

        // {{  فروش
        public DbSet<SamaneForushFactorForushDetailM> SamaneForushFactorForushDetails { get; set; }
        /// <summary>
        /// Adding a DbSet for a new entity type changes the model, so the database schema must be
        /// brought in line with it before this context uses the new set.
        /// </summary>
        public DbSet<SamaneForushFactorForushM> SamaneForushFactorForushs { get; set; }
        public DbSet<SamaneForushHesabhayeMojazTasviehM> SamaneForushHesabhayeMojazTasviehs { get; set; }
        public DbSet<SamaneForushNahveyeTasviehForushM> SamaneForushNahveyeTasviehForushs { get; set; }
        public DbSet<TahvilgirandehM> Tahvilgirandehs { get; set; }
        public DbSet<SamaneForushShiftInfoM> SamaneForushShiftInfos { get; set; }
        //}}
        #endregion

    }
}
