/*
 * Holds one bindable row that tells views of changes through MvvmLight's RaisePropertyChanged and
 * checks itself through IDataErrorInfo. The constructor runs SetDefaultValues and then sets ID to
 * null. The string indexer checks only SarResid and Fee. Error asks that indexer about every
 * public property and returns the first message it gets.
 */
using LorviTra.Interfaces;
using CommonLib;
using DataAccessLib.Models;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace LorviTra.Models
{
    public class CalcRasOfFactorM : GalaSoft.MvvmLight.ViewModelBase, System.ComponentModel.IDataErrorInfo, ICalcRasOfObject
    {
        private int _Radif;
        private string _SarResid;
        private decimal _Fee;
        private long? _ID;
        private TypeMojudiat _Type;
        private string _FactorID;

        /// <summary>
        /// SetDefaultValues runs first, so the null assignment after it decides ID's starting
        /// value, whatever those defaults did.
        /// </summary>
        public CalcRasOfFactorM()
        {
            this.SetDefaultValues();
            this.ID = null;
        }
        public int Radif 
        {
            get => _Radif;
            set
            {
                if (_Radif != value)
                {
                    _Radif = value;
                    RaisePropertyChanged(nameof(Radif));
                }
            }
        }

        public string SarResid
        {
            get => _SarResid;
            set
            {
                if (_SarResid != value)
                {
                    _SarResid = value;
                    RaisePropertyChanged(nameof(SarResid));
                }
            }
        }

        public decimal Fee 
        {
            get => _Fee;
            set
            {
                if (_Fee != value)
                {
                    _Fee = value;
                    RaisePropertyChanged(nameof(Fee));
                }
            }
        }
        public long? ID 
        { 
            get => _ID;
            set {
                if (_ID != value)
                { 
                    _ID = value;
                    RaisePropertyChanged(() => ID);
                } 
            } 
        }

        /// <summary>
        /// Type and FactorID have no equality guard, so they raise PropertyChanged on every
        /// assignment, even with an unchanged value.
        /// </summary>
        public TypeMojudiat Type
        {
            get => _Type;
            set
            {
                _Type = value;
                RaisePropertyChanged(() => Type);
            }
        }

        public string FactorID 
        {
            get => _FactorID;
            set
            {
                _FactorID = value;
                RaisePropertyChanged(() => FactorID);
            }
        }

        /// <summary>
        /// Error asks this[name] for each public property name and returns the first non-empty
        /// message. Names the indexer does not handle, such as Error itself, give empty. With a
        /// valid SarResid and Fee 0, it returns the Fee message.
        /// </summary>
        public string Error
        {
            get
            {
                foreach (PropertyInfo property in GetType().GetProperties())
                {
                    if (this[property.Name] != string.Empty)
                    {
                        return this[property.Name];
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Any column name other than SarResid and Fee falls through the switch to an empty string,
        /// which IDataErrorInfo treats as no error.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case nameof(SarResid):
                        if (!DateHelper.IsValidShamsiDate(SarResid))
                        {
                            return "تاریخ انتخابی معتبر نیست";
                        }
                        break;

                    case nameof(Fee):
                        // Fee is compared exactly with zero, so 0 gives the message and 0.01 does
                        // not.
                        if (Fee == 0)
                        {
                            return "مبلغ باید بزرگتر از صفر باشد";
                        }
                        break;
                }
                return string.Empty;
            }
        }
    }
}
