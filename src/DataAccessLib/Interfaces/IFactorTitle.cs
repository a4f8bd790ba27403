/*
 * Declares the header contract for a factor record on top of ISanadID: linked HesabM,
 * TahvilgirandehM and MashinInfoM objects, each paired with a key property, plus fee and
 * percentage amounts, four totals, a SanadDetailM list and creation and user stamps. A
 * non-nullable key such as HesabID marks a required link, and a nullable one marks an optional
 * link.
 */
using DataAccessLib.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace DataAccessLib.Interfaces
{
    public interface IFactorTitle : ISanadID
    {
        /// <summary>
        /// ID through DateShamsi repeat the ISanadID members with the same types, so one public
        /// property on an implementing class satisfies both declarations.
        /// </summary>
        long ID { get; set; }

        long? OldID { get; set; }

        long SanadID_1 { get; set; }

        int SanadID_2 { get; set; }

        string SanadID { get; set; }

        string OldSanadID { get; set; }

        string DateShamsi { get; set; }

        long Serial { get; set; }

        HesabM Hesab { get; set; }

        long HesabID { get; set; }

        HesabM Bazaryab { get; set; }

        HesabM HesabBedehkarOrBestankarKarayehHaml { get; set; }

        long? HesabBedehkarOrBestankarKarayehHamlID { get; set; }

        long? BazaryabID { get; set; }

        decimal PoorsantAfzayeshiBazaryab { get; set; }

        string Tozihat { get; set; }

        TahvilgirandehM Tahvilgirandeh { get; set; }

        Guid? TahvilgirandehID { get; set; }

        string MyTozihat { get; set; }

        /// <summary>
        /// Each Fee property has a Darsad partner for the same charge: KarayehHaml, Takhfif, Maliat
        /// and Avarez.
        /// </summary>
        decimal FeeKarayehHaml { get; set; }

        decimal FeeTakhfif { get; set; }

        decimal FeeMaliat { get; set; }

        decimal FeeAvarez { get; set; }

        decimal DarsadKarayehHaml { get; set; }

        decimal DarsadTakhfif { get; set; }

        decimal DarsadMaliat { get; set; }

        decimal DarsadAvarez { get; set; }

        decimal Tot1 { get; set; }

        decimal Tot2 { get; set; }

        decimal Tot3 { get; set; }

        decimal Tot4 { get; set; }

        List<SanadDetailM> SanadDetails { get; set; }
        /// <summary>
        /// There are six optional account overrides, a Bedehkar one and a Bestankar one for each of
        /// Takhfif, Maliat and Avarez, and each pairs a HesabM with a nullable key.
        /// </summary>
        HesabM SpacialHesabBedehkarTakhfif { get; set; }
        long? SpacialHesabBedehkarTakhfifID { get; set; }

        HesabM SpacialHesabBestankarTakhfif { get; set; }
        long? SpacialHesabBestankarTakhfifID { get; set; }

        HesabM SpacialHesabBedehkarMaliat { get; set; }
        long? SpacialHesabBedehkarMaliatID { get; set; }

        HesabM SpacialHesabBestankarMaliat { get; set; }
        long? SpacialHesabBestankarMaliatID { get; set; }

        HesabM SpacialHesabBedehkarAvarez { get; set; }
        long? SpacialHesabBedehkarAvarezID { get; set; }

        HesabM SpacialHesabBestankarAvarez { get; set; }
        long? SpacialHesabBestankarAvarezID { get; set; }






        DateTime CreateUtcDateTime { get; set; }

        DateTime CreateDateTime { get; set; }

        Guid? MashinID { get; set; }

        MashinInfoM Mashin { get; set; }

        TypeMojudiat FormType { get; set; }

        /// <summary>
        /// CreateUserID is required, while LastModifiedUserID and ConfirmedUserID are nullable and
        /// can stay empty.
        /// </summary>
        int CreateUserID { get; set; }

        int? LastModifiedUserID { get; set; }

        int? ConfirmedUserID { get; set; }
    }
}
