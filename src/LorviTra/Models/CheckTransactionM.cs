/*
 * Holds one bindable transaction row whose setters tell views of changes through MvvmLight's
 * RaisePropertyChanged, plus an editing flag. The constructor runs SetDefaultValues before setting
 * IsInEditingMode to false. Because of that order, a new row starts out of editing mode whatever
 * those defaults set.
 */
using GalaSoft.MvvmLight;
using System;

namespace LorviTra.Models
{
    using CommonLib;
    using DataAccessLib.Models;

    public class CheckTransactionM : GalaSoft.MvvmLight.ViewModelBase, IDisposable
    {
        private int radif;
        private string date;
        private string sharh;
        private HesabM hesab;
        private SanadDetailM sanadDetail;
        private string sanadID;
        private string tozihat;
        private bool isInEditingMode;

        public CheckTransactionM()
        {
            this.SetDefaultValues();
            this.IsInEditingMode = false;
        }
        public int Radif
        {
            get => radif;
            set
            {
                if (radif != value)
                {
                    radif = value;
                    RaisePropertyChanged(nameof(Radif));
                }
            }
        }

        public string Date
        {
            get => date;
            set
            {
                // Strings compare by content here, so assigning an equal but distinct string
                // instance raises no event.
                if (date != value)
                {
                    date = value;
                    RaisePropertyChanged(nameof(Date));
                }
            }
        }

        public string Sharh
        {
            get => sharh;
            set
            {
                if (sharh != value)
                {
                    sharh = value;
                    RaisePropertyChanged(nameof(Sharh));
                }
            }
        }

        /// <summary>
        /// Hesab and SanadDetail are compared with !=. For classes this is reference identity
        /// unless HesabM or SanadDetailM overloads the operator, so an equal-looking copy still
        /// notifies.
        /// </summary>
        public HesabM Hesab
        {
            get => hesab;
            set
            {
                if (hesab != value)
                {
                    hesab = value;
                    RaisePropertyChanged(nameof(Hesab));
                }
            }
        }

        public SanadDetailM SanadDetail
        {
            get => sanadDetail;
            set
            {
                if (sanadDetail != value)
                {
                    sanadDetail = value;
                    RaisePropertyChanged(nameof(SanadDetail));
                }
            }
        }

        /// <summary>
        /// SanadID skips the equality check and raises PropertyChanged on every assignment, even
        /// when the same string is set again.
        /// </summary>
        public string SanadID
        {
            get => sanadID;
            set
            {
                sanadID = value;
                RaisePropertyChanged(() => SanadID);
            }
        }

        public string Tozihat
        {
            get => tozihat;
            set
            {
                if (tozihat != value)
                {
                    tozihat = value;
                    this.RaisePropertyChanged(nameof(Tozihat));
                }
            }
        }

        /// <summary>
        /// This is the one value the constructor sets explicitly. Like the other guarded setters,
        /// it notifies only on a real change between true and false.
        /// </summary>
        public bool IsInEditingMode
        {
            get => isInEditingMode;
            set
            {
                if (isInEditingMode != value)
                {
                    isInEditingMode = value;
                    this.RaisePropertyChanged(nameof(IsInEditingMode));
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
