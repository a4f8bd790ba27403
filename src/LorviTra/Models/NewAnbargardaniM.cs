/*
 * Models one row of a stock count for a single item: the system quantity, the counted quantity and
 * the unit it was counted in, from which it derives a difference, a shortage flag and a total
 * value. Each setter among MojudiSystem, MojudiVaghei, MojudiVagheiVahed and ArzeshRiali runs the
 * same recomputation, so the derived values stay current whichever input changes last. The counted
 * unit is an untyped object chosen from VahedTarkibies by its ID, and its ID and ZaribTabdil
 * properties are read through reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;

namespace LorviTra.Models
{
    public class NewAnbargardaniM : ViewModelBase
    {
        /// <summary>
        /// Radif, Kala, VahedKala, VahedhayeTarkibi and Anbar are plain storage: their setters
        /// raise no change notification, so a bound view does not refresh when they are replaced.
        /// </summary>
        private int radif;

        public int Radif
        {
            get { return radif; }
            set { radif = value; }
        }
        private KalaM kala;

        public KalaM Kala
        {
            get { return kala; }
            set { kala = value; }
        }
        private VahedM vahedKala;

        public VahedM VahedKala
        {
            get { return vahedKala; }
            set { vahedKala = value; }
        }
        private List<VahedTarkibiM> vahedhayeTarkibi;

        public List<VahedTarkibiM> VahedhayeTarkibi
        {
            get { return vahedhayeTarkibi; }
            set { vahedhayeTarkibi = value; }
        }
        private AnbarM anbar;

        public AnbarM Anbar
        {
            get { return anbar; }
            set { anbar = value; }
        }
        private decimal mojudiSystem;

        public decimal MojudiSystem
        {
            // Setting the same value returns early, which skips the notification and the
            // recomputation.
            set
            {
                if (mojudiSystem != value)
                {
                    mojudiSystem = value;
                    this.RaisePropertyChanged(() => MojudiSystem);
                    // Qty is the system quantity minus the counted quantity converted by the
                    // unit's ZaribTabdil. For example, system 100, factor 12 and counted 8 give
                    // 100 - 96 = 4, so IsKasriAnbar becomes true, and a value of 5000 gives 20000.
                    // With no unit selected the factor is zero and Qty equals MojudiSystem. The
                    // unboxing cast needs ZaribTabdil to hold a decimal.
                    Qty = MojudiSystem - (decimal)(MojudiVagheiVahed?.GetType().GetProperty("ZaribTabdil").GetValue(MojudiVagheiVahed) ??
                        decimal.Zero) * MojudiVaghei;
                    IsKasriAnbar = Qty > decimal.Zero;
                    TotalArzeshRiali = Qty * ArzeshRiali;
                }
            }
            get { return mojudiSystem; }
        }
        private decimal mojudiVaghei;

        public decimal MojudiVaghei
        {
            set
            {
                if (mojudiVaghei != value)
                {
                    mojudiVaghei = value;
                    this.RaisePropertyChanged(() => MojudiVaghei);
                    Qty = MojudiSystem - (decimal)(MojudiVagheiVahed?.GetType().GetProperty("ZaribTabdil").GetValue(MojudiVagheiVahed) ??
                        decimal.Zero) * MojudiVaghei;
                    IsKasriAnbar = Qty > decimal.Zero;
                    TotalArzeshRiali = Qty * ArzeshRiali;
                }
            }
            get { return mojudiVaghei; }
        }
        private int mojudiVagheiVahedID;

        public int MojudiVagheiVahedID
        {
            // The unit is looked up again on every set, even an unchanged one. If VahedTarkibies
            // is null or has no element with this ID, MojudiVagheiVahed becomes null and the
            // conversion factor drops to zero.
            set
            {
                mojudiVagheiVahedID = value;
                this.RaisePropertyChanged(() => MojudiVagheiVahedID);
                // Each element must expose an int ID property. If GetProperty finds no such
                // property it returns null, and the GetValue call then throws.
                MojudiVagheiVahed = VahedTarkibies?.Where(w1 => (int)w1.GetType().GetProperty("ID").GetValue(w1) == value).FirstOrDefault();
            }
            get { return mojudiVagheiVahedID; }
        }

        private object mojudiVagheiVahed;

        public object MojudiVagheiVahed
        {
            set
            {
                // This compares references, so only selecting a different object triggers the
                // recomputation.
                if (mojudiVagheiVahed != value)
                {
                    mojudiVagheiVahed = value;
                    this.RaisePropertyChanged(() => MojudiVagheiVahed);
                    Qty = MojudiSystem - (decimal)(MojudiVagheiVahed?.GetType().GetProperty("ZaribTabdil").GetValue(MojudiVagheiVahed) ??
                        decimal.Zero) * MojudiVaghei;
                    IsKasriAnbar = Qty > decimal.Zero;
                    TotalArzeshRiali = Qty * ArzeshRiali;
                }
            }
            get { return mojudiVagheiVahed; }
        }
        private decimal qty;

        public decimal Qty
        {
            // Qty, IsKasriAnbar and TotalArzeshRiali are filled by the recomputation in the input
            // setters and notify on every set.
            set
            {
                qty = value;
                this.RaisePropertyChanged(() => Qty);
            }
            get { return qty; }
        }
        private bool isKasriAnbar;

        public bool IsKasriAnbar
        {
            set
            {
                isKasriAnbar = value;
                this.RaisePropertyChanged(() => IsKasriAnbar);
            }
            get { return isKasriAnbar; }
        }
        private string tozihat;

        public string Tozihat
        {
            get { return tozihat; }
            // Tozihat raises no change notification.
            set
            {
                tozihat = value;
            }
        }
        private decimal arzeshRiali;

        public decimal ArzeshRiali
        {
            // Changing the unit value recomputes the whole row, although only TotalArzeshRiali
            // depends on it.
            set
            {
                if (arzeshRiali != value)
                {
                    arzeshRiali = value;
                    this.RaisePropertyChanged(() => ArzeshRiali);
                    Qty = MojudiSystem - (decimal)(MojudiVagheiVahed?.GetType().GetProperty("ZaribTabdil").GetValue(MojudiVagheiVahed) ??
                        decimal.Zero) * MojudiVaghei;
                    IsKasriAnbar = Qty > decimal.Zero;
                    TotalArzeshRiali = Qty * ArzeshRiali;
                }
            }
            get { return arzeshRiali; }
        }
        private decimal totalArzeshRiali;

        public decimal TotalArzeshRiali
        {
            set
            {
                totalArzeshRiali = value;
                this.RaisePropertyChanged(() => TotalArzeshRiali);
            }
            get { return totalArzeshRiali; }
        }
        private List<object> vahedTarkibies;

        public List<object> VahedTarkibies
        {
            get { return vahedTarkibies; }
            // The current MojudiVagheiVahedID is resolved against the new list here, so the ID and
            // the list can be assigned in either order. A null list leaves the selected unit
            // unchanged.
            set
            {
                vahedTarkibies = value;
                this.RaisePropertyChanged(() => VahedTarkibies);
                if (value != null)
                {
                    MojudiVagheiVahed = value.Where(a => (int)a.GetType().GetProperty("ID").GetValue(a) == MojudiVagheiVahedID).FirstOrDefault();
                }
            }
        }

    }
}
