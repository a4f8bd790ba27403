/*
 * Bindable row model where most setters raise PropertyChanged only when the value really changes.
 * The setters of Qty and Fee also announce TotalFee, which is computed on each read rather than
 * stored. The constructor hands the new instance to CommonLib.PublicMethods.SetDefaultValues
 * before any property is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DataAccessLib;
using GalaSoft.MvvmLight;
using DataAccessLib.Models;
using CommonLib;
using System.Windows.Controls;
using System.Windows;

namespace LorviTra.Models
{
    public class AnbarGardaniM : ViewModelBase
    {
        int rowNumber ;

        public int RowNumber
        {
            get { return rowNumber; }
            set { if (rowNumber != value) { rowNumber = value; RaisePropertyChanged(nameof(RowNumber)); } }
        }
        KalaM kala ;

        public KalaM Kala
        {
            get { return kala; }
            set { if (kala != value) { kala = value; RaisePropertyChanged(nameof(Kala)); } }
        }
        bool isKasriAnbar;

        public bool IsKasriAnbar
        {
            get { return isKasriAnbar; }
            set { if (isKasriAnbar != value) { isKasriAnbar = value; RaisePropertyChanged(nameof(IsKasriAnbar)); } }
        }
        AnbarM anbar ;

        public AnbarM Anbar
        {
            get { return anbar; }
            set { if (anbar != value) { anbar = value; RaisePropertyChanged(nameof(Anbar)); } }
        }
        decimal mojudiSystem ;

        public decimal MojudiSystem
        {
            get { return mojudiSystem; }
            set { if (mojudiSystem != value) { mojudiSystem = value; RaisePropertyChanged(nameof(MojudiSystem)); } }
        }
        decimal mojudiVaghei ;

        public decimal MojudiVaghei
        {
            get { return mojudiVaghei; }
            set { if (mojudiVaghei != value) { mojudiVaghei = value; RaisePropertyChanged(nameof(MojudiVaghei)); } }
        }

        decimal qty;

        public decimal Qty
        {
            get { return qty; }
            // TotalFee depends on Qty, so bindings to it are told to re-read.
            set { if (qty != value) { qty = value; RaisePropertyChanged(nameof(Qty)); RaisePropertyChanged(nameof(TotalFee)); } }
        }

        string tozihat;

        public string Tozihat
        {
            get { return tozihat; }
            set { if (tozihat != value) { tozihat = value; RaisePropertyChanged(nameof(Tozihat)); } }
        }

        string myTozihat;
        public string MyTozihat
        {
            get { return myTozihat; }
            // Unlike the other setters, this one raises PropertyChanged on every assignment, even
            // of the same text.
            set {myTozihat = value;RaisePropertyChanged(() => MyTozihat);}
        }

        decimal fee;
        public decimal Fee
        {
            get { return fee; }
            set { if (fee != value) { fee = value; RaisePropertyChanged(nameof(Fee)); RaisePropertyChanged(nameof(TotalFee)); } }
        }

        public decimal TotalFee
        {
            get
            {
                // Without an item there is nothing to price, so the total is 0.
                if (Kala == null)
                    return 0;
                // With no Vahed on the item, Fee is taken as the whole amount; otherwise the
                // amount is Fee times Qty. Math.Round to 0 digits rounds halves to even: Fee 2.5
                // with Qty 3 gives 7.5 and then 8, while Fee 2.5 with Qty 1 gives 2.5 and then 2.
                return System.Math.Round(Kala.Vahed == null ? Fee : Fee * Qty, 0);
            }
        }

        VahedTarkibiM vahedTarkibi;
        public VahedTarkibiM VahedTarkibi
        {
            get { return vahedTarkibi; }
            set { if (vahedTarkibi != value) { vahedTarkibi = value; RaisePropertyChanged(nameof(VahedTarkibi)); } }
        }

        public AnbarGardaniM()
        {
            CommonLib.PublicMethods.SetDefaultValues(this, null);
        }
    }


}
