/*
 * Pairs an item with its last kardeks detail record. Each setter raises PropertyChanged only when
 * the new value differs from the current reference.
 */
using DataAccessLib.Models;
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class VaziatAnbarInTreeModeM : ViewModelBase
    {
        DataAccessLib.Models.KalaM _Kala;
        public DataAccessLib.Models.KalaM Kala
        {
            get { return _Kala; }
            set
            {
                if (_Kala != value)
                {
                    _Kala = value;
                    RaisePropertyChanged(nameof(Kala));
                }
            }
        }

        KardeksKalaDetailM _LastKardeksKalaDetailM;
        public KardeksKalaDetailM LastKardeksKalaDetailM
        {
            get { return _LastKardeksKalaDetailM; }
            set
            {
                // A new KardeksKalaDetailM instance raises the event even when its contents are
                // equal, unless that type overloads !=. Edits inside the current instance raise
                // nothing here.
                if (_LastKardeksKalaDetailM != value)
                {
                    _LastKardeksKalaDetailM = value;
                    RaisePropertyChanged(nameof(LastKardeksKalaDetailM));
                }
            }
        }
    }
}
