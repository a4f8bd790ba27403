/*
 * Holds a record with a Guid key, a text field and four integer parts that are combined into a
 * formatted string, which is kept in its own mapped column. Each part setter stores its value,
 * raises change notification, then rebuilds ShomarehPlakFull from all four current parts, using
 * Plak3 as a lookup into cnstrc.Persian_Apabet.
 */
using DataAccessLib.Common;
using GalaSoft.MvvmLight;
using System;
using cnstrc = DataAccessLib.Common.Constants;

namespace DataAccessLib.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("qwedcvbhjopa")]
    public class MashinInfoM : BaseM
    {
        public MashinInfoM()
        {
            // A new key is made on every construction; any later assignment to ID replaces it.
            ID = Guid.NewGuid();
        }

        private Guid _ID;

        [System.ComponentModel.DataAnnotations.Schema.Column("bhg")]
        public Guid ID { get { return _ID; } set { _ID = value; } }

        private int _Plak1;

        [System.ComponentModel.DataAnnotations.Schema.Column("tyh")]
        public int Plak1
        {
            get { return _Plak1; }
            set
            {
                _Plak1 = value;
                RaisePropertyChanged(() => Plak1);
                // The parts are written in the order Plak4, Plak1, looked-up entry, Plak2. For
                // example, Plak4=12, Plak1=345, Plak2=67 and Plak3=k give "12-345-" + entry k +
                // "-67".
                ShomarehPlakFull = string.Format("{0}-{1}-{2}-{3}", Plak4, Plak1, cnstrc.Persian_Apabet[Plak3], Plak2);
            }
        }

        private int _Plak2;

        [System.ComponentModel.DataAnnotations.Schema.Column("gfghj")]
        public int Plak2
        {
            get { return _Plak2; }
            set
            {
                _Plak2 = value;
                RaisePropertyChanged(() => Plak2);
                ShomarehPlakFull = string.Format("{0}-{1}-{2}-{3}", Plak4, Plak1, cnstrc.Persian_Apabet[Plak3], Plak2);
            }
        }

        private int _Plak3;

        [System.ComponentModel.DataAnnotations.Schema.Column("rtgh")]
        public int Plak3
        {
            get { return _Plak3; }
            set
            {
                _Plak3 = value;
                RaisePropertyChanged(() => Plak3);
                // Every part setter reads Plak3, which defaults to 0, so Persian_Apabet must
                // accept it before any part is set. While parts are assigned one by one, the
                // string shows partial values.
                ShomarehPlakFull = string.Format("{0}-{1}-{2}-{3}", Plak4, Plak1, cnstrc.Persian_Apabet[Plak3], Plak2);
            }
        }

        private int _Plak4;

        [System.ComponentModel.DataAnnotations.Schema.Column("jhf")]
        public int Plak4
        {
            get { return _Plak4; }
            set
            {
                _Plak4 = value;
                RaisePropertyChanged(() => Plak4);
                ShomarehPlakFull = string.Format("{0}-{1}-{2}-{3}", Plak4, Plak1, cnstrc.Persian_Apabet[Plak3], Plak2);
            }
        }

        private String _ShomarehPlakFull;

        /// <summary>
        /// This can be set directly, but the next part assignment overwrites it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("bhfgdsgrstr")]
        public string ShomarehPlakFull
        {
            get { return _ShomarehPlakFull; }
            set
            {
                _ShomarehPlakFull = value;
                RaisePropertyChanged(() => ShomarehPlakFull);
            }
        }

        private String _Ranandeh;

        [System.ComponentModel.DataAnnotations.Schema.Column("hdgh")]
        public string Ranandeh { get { return _Ranandeh; } set { _Ranandeh = value; RaisePropertyChanged(() => Ranandeh); } }
    }
}
