/*
 * Entity mapped by Entity Framework data annotations to a user table, holding login, name, lock,
 * gender and image data plus several access flags and related collections. Each mapped scalar
 * property keeps its value in a private field and raises a change notification through
 * RaisePropertyChanged, so bound views see edits. The constructor first passes the new instance to
 * CommonMethods.SetDefaultValues and then gives it a fresh Guid in _identifier. The navigation
 * collections for settings, reports and accessible items are virtual, with plain get/set, so
 * replacing one raises no notification.
 */
using DataAccessLib.Common;
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;

namespace DataAccessLib.Models
{
    [TableAttribute("xlcpe14545f7aa0lbg1f")]
    public class UserM : BaseM
    {
        int _personID;
        string _username;
        string _password;
        string _name;
        string _lname;
        bool _islock;
        byte[] _image;
        bool _isMale;
        HesabM _defaultBazaryabiHesab;
        Guid _guid;
        ObservableCollection<UserSettingM> _setting;
        List<CustomReportInfoM> _customReports;
        bool _hasKalaFilter;
        ICollection<UserAccesableKalaM> _accessableKalas;
        bool _hasHesabFilter;
        ICollection<UserAccesableHesabM> _accessableHesabs;
        string _access;
        string _SamaneForushAccess;
        bool _HasMainAccess;
        bool _HasMobAccess;
        bool _HasSamaneForushAccess;
        /// <summary>
        /// The Guid is assigned after SetDefaultValues runs, so whatever that call leaves in
        /// _identifier, each new user ends up with its own new Guid.
        /// </summary>
        public UserM()
        {
            Common.CommonMethods.SetDefaultValues(this);
            _identifier = Guid.NewGuid();
        }

        [Column("xlcpe14545f7aa0lbg1f")]
        public int ID
        {
            get { return _personID; }
            // The equality guard means that setting the same number again raises no notification;
            // every property from here through IsMale uses the same pattern.
            set
            {
                if (_personID != value)
                {
                    _personID = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }

        [Column("xlcpe14545f7aa0lbg1f01")]
        public string UserName
        {
            get { return _username; }
            set
            {
                if (_username != value)
                {
                    _username = value;
                    RaisePropertyChanged(nameof(UserName));
                }
            }
        }

        [Column("xlcpe14545f7aa0lbg1f02")]
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    _password = value;
                    RaisePropertyChanged(nameof(Password));
                }
            }
        }

        [Column("xlcpe14545f7aa0lbg1f03")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        [Column("xlcpe14545f7aa0lbg1f04")]
        public string LastName
        {
            get { return _lname; }
            set
            {
                if (_lname != value)
                {
                    _lname = value;
                    RaisePropertyChanged(nameof(LastName));
                }
            }
        }

        [Column("xlcpe14545f7aa0lbg1f4")]
        public bool IsLock
        {
            get { return _islock; }
            set
            {
                if (_islock != value)
                {
                    _islock = value;
                    RaisePropertyChanged(nameof(IsLock));
                }
            }
        }

        [Column("xlcpe14545f7aa0lbg1f001")]
        public byte[] Image
        {
            get { return _image; }
            set
            {
                // For a byte array, != compares references, so assigning a new array with
                // identical bytes still raises a notification, while changing bytes inside the
                // current array raises none.
                if (_image != value)
                {
                    _image = value;
                    RaisePropertyChanged(nameof(Image));
                }
            }
        }

        [Column("xlcpe14545f7aa0lbg1f9")]
        public bool IsMale
        {
            get { return _isMale; }
            set
            {
                if (_isMale != value)
                {
                    _isMale = value;
                    RaisePropertyChanged(nameof(IsMale));
                }
            }
        }

        #region Added

        /// <summary>
        /// Nullable, so a user may have no referenced row. This value and the DefaultBazaryabiHesab
        /// object below are separate members, and setting one does not change the other here.
        /// </summary>
        [Column("djsfhgsdjh")]
        public long? DefaultBazaryabiHesab_ID { get; set; }
        public HesabM DefaultBazaryabiHesab
        {
            get { return _defaultBazaryabiHesab; }
            // There is no equality guard, so every assignment raises a notification, even with the
            // same reference; the same holds for HasKalaFilter, HasHesabFilter, Access and the
            // three Has...Access flags below.
            set
            {
                _defaultBazaryabiHesab = value;
                RaisePropertyChanged(() => DefaultBazaryabiHesab);
            }
        }
        #endregion


        #region Extra
        /// <summary>
        /// A mapped Guid column kept apart from the integer ID; it raises no notification and is
        /// filled by the constructor.
        /// </summary>
        [Column("edfsqmkatyz1")]
        public Guid _identifier
        {
            get { return _guid; }
            set { _guid = value; }
        }
        /// <summary>
        /// Virtual so Entity Framework can override it for lazy loading. Assigning a new collection
        /// raises no notification, but an ObservableCollection still reports adds and removals to
        /// its own listeners.
        /// </summary>
        public virtual ObservableCollection<UserSettingM> Settings
        {
            get { return _setting; }
            set { _setting = value; }
        }

        public virtual List<CustomReportInfoM> CustomReports
        {
            get { return _customReports; }
            set { _customReports = value; }
        }

        [Column("iedhfj")]
        public bool HasKalaFilter
        {
            get { return _hasKalaFilter; }
            set
            {
                _hasKalaFilter = value;
                RaisePropertyChanged(() => HasKalaFilter);
            }
        }
        public virtual ICollection<UserAccesableKalaM> AccessableKalas
        {
            get { return _accessableKalas; }
            set { _accessableKalas = value; }
        }

        [Column("rfhjlkjj")]
        public bool HasHesabFilter
        {
            get { return _hasHesabFilter; }
            set
            {
                _hasHesabFilter = value; RaisePropertyChanged(() => HasHesabFilter);
            }
        }
        public virtual ICollection<UserAccesableHesabM> AccessableHesabs
        {
            get { return _accessableHesabs; }
            set { _accessableHesabs = value; }
        }

        /// <summary>
        /// MaxLength(100) limits both the column and Entity Framework validation to 100 characters;
        /// SamaneForushAccess below has the same limit.
        /// </summary>
        [Column("asdkjfhgsjd")]
        [MaxLength(100)]
        public string Access
        {
            get { return _access; }
            set
            {
                _access = value;
                RaisePropertyChanged(() => Access);
            }

        }

        [Column("asdohgsjd")]
        [MaxLength(100)]
        public string SamaneForushAccess
        {
            get { return _SamaneForushAccess; }
            set
            {
                _SamaneForushAccess = value;
            }

        }

        /// <summary>
        /// System.ComponentModel.DefaultValue is only metadata and does not assign _HasMainAccess
        /// itself; unless something reads the attribute, a bool field starts false.
        /// </summary>
        [Column("jkdsgfsjh")]
        [System.ComponentModel.DefaultValue(true)]
        public bool HasMainAccess
        {
            get { return _HasMainAccess; }
            set
            {
                _HasMainAccess = value;
                RaisePropertyChanged(() => HasMainAccess);
            }
        }

        [Column("jkdshfjksjk")]
        [System.ComponentModel.DefaultValue(false)]
        public bool HasMobAccess
        {
            get { return _HasMobAccess; }
            set
            {
                _HasMobAccess = value;
                RaisePropertyChanged(() => HasMobAccess);
            }
        }

        [Column("dsfhjdhskj")]
        [System.ComponentModel.DefaultValue(false)]
        public bool HasSamaneForushAccess
        {
            get { return _HasSamaneForushAccess; }
            set
            {
                _HasSamaneForushAccess = value;
                RaisePropertyChanged(() => HasSamaneForushAccess);
            }
        }

        #endregion

        /// <summary>
        /// Builds a display string from a title word chosen by IsMale, followed by Name and
        /// LastName. For example, with IsMale true, Name "A" and LastName "B", it gives the first
        /// title, a space, then "A B"; string.Format writes a null name as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} {1} {2}", IsMale ? "آقای" : "خانم", Name, LastName);
        }
    }
}
