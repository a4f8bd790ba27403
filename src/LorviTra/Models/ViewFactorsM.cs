/*
 * Bindable row model built on MvvmLight ViewModelBase. It holds identifiers, a serial, a decimal
 * amount, date and status strings, user names and two type values. Most setters store the value
 * and then raise PropertyChanged named by a lambda, firing on every assignment even when the value
 * did not change. FactorID_1, FactorID_2, SanadID_1, SanadID_2, SanadTitleID, Type, TypeMojudiat
 * and FormType only store their value and notify no one, so views bound to them refresh only when
 * the property is read again. No property is computed from another, and the class never reads its
 * own values.
 */
using CommonLib;
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class ViewFactorsM : ViewModelBase
    {
        public ViewFactorsM()
        {
        }

        private long _id;
        /// <summary>
        /// Unlike the numeric FactorID parts below, ID notifies on set, so a bound view refreshes
        /// when it changes.
        /// </summary>
        public long ID { get { return _id; } set { _id = value;RaisePropertyChanged(()=>ID); } }

        private long _factorID_1;
        /// <summary>
        /// FactorID_1 and FactorID_2 are kept apart from the string FactorID; nothing in this class
        /// derives one from the other, and neither raises PropertyChanged.
        /// </summary>
        public long FactorID_1 { get { return _factorID_1; } set { _factorID_1 = value; } }
        private int _factorID_2;
        public int FactorID_2 { get { return _factorID_2; } set { _factorID_2 = value; } }

        private string _factorID;
        public string FactorID
        {
            get
            {
                // Returns the stored string unchanged; no text is built here from FactorID_1 and
                // FactorID_2.
                return _factorID;
            }
            set {
                _factorID = value;
                RaisePropertyChanged(() => FactorID);
            } 
        }
        private string _oldFactorID;
        public string OldFactorID
        {
            get { return _oldFactorID; }
            set {
                _oldFactorID = value;
                RaisePropertyChanged(()=>OldFactorID);
            }
        }
        private long _serial;
        public long Serial
        {
            get { return _serial; }
            set {
                _serial = value;
                RaisePropertyChanged(() => Serial);
            }
        }
        /// <summary>
        /// Decimal keeps exact base-10 digits; the setter notifies even when the same amount is
        /// assigned again.
        /// </summary>
        private decimal _tot4;
        public decimal Tot4
        {
            get { return _tot4; }
            set
            {
                _tot4 = value;
                RaisePropertyChanged(() => Tot4);
            }
        }
        private string _dateShamsi;
        public string DateShamsi
        {
            get { return _dateShamsi; }
            set {
                _dateShamsi = value;
                RaisePropertyChanged(() => DateShamsi);
            }
        }

        /// <summary>
        /// Nullable: null means no value was supplied and is distinct from zero; both are stored
        /// and notified alike.
        /// </summary>
        private long? _shomarehBarnameh;
        public long? ShomarehBarnameh
        {
            get { return _shomarehBarnameh; }
            set
            {
                _shomarehBarnameh = value;
                RaisePropertyChanged(() => ShomarehBarnameh);
            }
        }
        private long? _serialBarnameh;
        public long? SerialBarnameh
        {
            get { return _serialBarnameh; }
            set
            {
                _serialBarnameh = value;
                RaisePropertyChanged(() => SerialBarnameh);
            }
        }
        private string _kala;
        public string Kala
        {
            get { return _kala; }
            set
            {
                _kala = value;
                RaisePropertyChanged(() => Kala);
            }
        }
        private string _hesab;
        public string Hesab
        {
            get { return _hesab; }
            set
            {
                _hesab = value;
                RaisePropertyChanged(() => Hesab);
            }
        }
        private string _insertedBy;
        public string InsertedBy
        {
            get { return _insertedBy; }
            set
            {
                _insertedBy = value;
                RaisePropertyChanged(() => InsertedBy);
            }
        }
        private string _editedBy;
        public string EditedBy
        {
            get { return _editedBy; }
            set
            {
                _editedBy = value;
                RaisePropertyChanged(() => EditedBy);
            }
        }
        private string _confirmedBy;
        public string ConfirmedBy
        {
            get { return _confirmedBy; }
            set
            {
                _confirmedBy = value;
                RaisePropertyChanged(() => ConfirmedBy);
            }
        }

        /// <summary>
        /// Plain notifying flag; the class itself never reads it, so its effect depends entirely on
        /// whoever binds to it or sets it.
        /// </summary>
        private bool _isChecked;
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                RaisePropertyChanged(() => IsChecked);
            }
        }


        /// <summary>
        /// Vaziat and TarikhTaghireVaziat are independent strings; setting one does not update the
        /// other.
        /// </summary>
        private string _vaziat;
        public string Vaziat
        {
            get { return _vaziat; }
            set
            {
                _vaziat = value;
                RaisePropertyChanged(() => Vaziat);
            }
        }
        private string _tarikhTaghireVaziat;
        public string TarikhTaghireVaziat
        {
            get { return _tarikhTaghireVaziat; }
            set
            {
                _tarikhTaghireVaziat = value;
                RaisePropertyChanged(() => TarikhTaghireVaziat);
            }
        }
        private string _shomarehMashin;
        public string ShomarehMashin
        {
            get { return _shomarehMashin; }
            set
            {
                _shomarehMashin = value;
                RaisePropertyChanged(() => ShomarehMashin);
            }
        }
        private string _tozihat;
        public string Tozihat
        {
            get { return _tozihat; }
            set
            {
                _tozihat = value;
                RaisePropertyChanged(() => Tozihat);
            }
        }
        private string _myTozihat;
        public string MyTozihat
        {
            get { return _myTozihat; }
            set
            {
                _myTozihat = value;
                RaisePropertyChanged(() => MyTozihat);
            }
        }

        /// <summary>
        /// SanadID_1, SanadID_2 and SanadTitleID are nullable and silent on set: null leaves them
        /// empty, and views bound to them do not refresh when they change.
        /// </summary>
        private long? _sanadID_1;
        public long? SanadID_1
        {
            get { return _sanadID_1; }
            set { _sanadID_1 = value; }
        }
        private int? _sanadID_2;
        public int? SanadID_2
        {
            get { return _sanadID_2; }
            set { _sanadID_2 = value; } 
        }
        private long? _sanadTitleID;
        public long? SanadTitleID
        {
            get { return _sanadTitleID; }
            set { _sanadTitleID = value;}
        }
        private string _sanadID;
        public string SanadID
        {
            get { return _sanadID; }
            // SanadID, by contrast, notifies; it is stored independently of the nullable numeric
            // parts above.
            set { _sanadID = value;RaisePropertyChanged(()=>SanadID); }
        }
        private string _type;
        public string Type
        {
            get { return _type; }
            set {
                _type = value;
            }
        }
        /// <summary>
        /// TypeMojudiat and FormType both hold a TypeMojudiat value but use separate fields, so
        /// setting one leaves the other unchanged; neither raises PropertyChanged.
        /// </summary>
        private TypeMojudiat _typeMojudiat;
        public TypeMojudiat TypeMojudiat
        {
            get { return _typeMojudiat; }
            set { _typeMojudiat = value; }
        }
        private TypeMojudiat _formType;
        public TypeMojudiat FormType
        {
            get { return _formType ; }
            set { _formType = value; }
        }
    }
}
