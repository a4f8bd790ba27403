/*
 * Bindable row with a Shamsi date string and an amount, validated through IDataErrorInfo. The
 * indexer checks one property by name, and Error returns the first non-empty message found across
 * all public properties. Changing SarResid also announces Fee and the reverse, so a binding on
 * either one re-reads it and its validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using CommonLib;
using System.Reflection;
using System.Windows.Controls;
using DataAccessLib;
using GalaSoft.MvvmLight;
using LorviTra.Interfaces;

namespace LorviTra.Models
{
    public class CalcRasOfCheckM:ViewModelBase,IDataErrorInfo,ICalcRasOfObject 
    {
        int radif;

        public int Radif
        {
            get { return radif; }
            set { if (radif != value) { radif = value; RaisePropertyChanged(nameof(Radif)); } }
        }

        string sarResid;

        public string SarResid
        {
            get { return sarResid; }
            set { if (sarResid != value) { sarResid = value; RaisePropertyChanged(nameof(SarResid)); RaisePropertyChanged(()=>Fee); } }
        }

        decimal fee ;

        public decimal Fee
        {
            get { return fee; }
            set { if (fee != value) { fee = value; RaisePropertyChanged(nameof(Fee)); RaisePropertyChanged(()=>SarResid); } }
        }

        long? checkId;

        public long? CheckID
        {
            get { return checkId; }
            set {checkId = value;RaisePropertyChanged(()=>CheckID); }
        }

        public string Error
        {
            get
            {
                // GetProperties also yields Error and the indexer itself, for which the indexer
                // returns empty text, so there is no recursion. Which message wins depends on the
                // order reflection returns the properties in.
                foreach (PropertyInfo prop in this.GetType().GetProperties())
                {
                    if (this[prop.Name] != string.Empty)
                        return this[prop.Name];
                }
                return string.Empty;
            }
        }
        public string this[string columnName ]
        {
            get
            {
                if (columnName == nameof(SarResid))
                {
                    if (!DateHelper.IsValidShamsiDate(this.SarResid))
                        return "تاریخ سررسید را بصورت صحیح وارد کنید";
                }
                if (columnName == nameof(Fee))
                {
                    // An amount of exactly zero counts as missing; negative amounts pass.
                    if (this.Fee == 0)
                        return "مبلغ چک را وارد کنید";
                }
                return string.Empty;
            }
        }

        public CalcRasOfCheckM()
        {
            CommonLib.PublicMethods.SetDefaultValues(this, null);
        }
    }
}
