/*
 * Entity mapped to a table and implementing IVahed, with a database-generated byte ID, a unique
 * Name, a Precision, a scale flag and a virtual collection of KalaM rows. Unlike UserM, its
 * constructor only assigns a new Guid to _identifier and does not call SetDefaultValues.
 */
using DataAccessLib.Interfaces;
using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataAccessLib.Models
{
    [Table("xl0acpe14545f7aa0lbg1f")]
    public class VahedM : BaseM, IVahed
    {
        byte _id;
        string _name;
        int _precision;
        bool _isConnectedToScale;
        Guid _guid;
        ObservableCollection<KalaM> _kala;
        public VahedM()
        {
            _identifier = Guid.NewGuid();
        }

        /// <summary>
        /// Identity means the database assigns ID on insert. As a byte it holds only 0 to 255, so
        /// the table can have at most 256 distinct IDs.
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public byte ID
        {
            get { return _id; }
            set
            {
                if (_id != value)
                {
                    _id = value;
                    RaisePropertyChanged(nameof(ID));
                }
            }
        }

        /// <summary>
        /// The unique index makes the database reject a second row with the same Name; the setter
        /// itself checks nothing.
        /// </summary>
        [Column("xlcpe14545f7aa0lbg1f0"), Index("IX_dskfjasajc", IsUnique = true)]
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

        [Column("xlcpe14545f7aa0lbg1f01")]
        public int Precision
        {
            get { return _precision; }
            set
            {

                if (_precision != value)
                {
                    _precision = value;
                    RaisePropertyChanged(nameof(Precision));
                }
            }
        }

        [Column("jdgfjh")]
        public bool IsConnectedToScale
        {
            get { return _isConnectedToScale; }
            // There is no equality guard, so every assignment raises a notification.
            set
            {
                _isConnectedToScale = value;
                RaisePropertyChanged(() => IsConnectedToScale);

            }
        }

        #region Extra
        [Column("edfsqmkatyz1")]
        public Guid _identifier
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public virtual ObservableCollection<KalaM> Kalas
        {
            get { return _kala; }
            set { _kala = value; }
        }
        #endregion
        /// <summary>
        /// Returns Name unchanged, which is null until a name has been set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
