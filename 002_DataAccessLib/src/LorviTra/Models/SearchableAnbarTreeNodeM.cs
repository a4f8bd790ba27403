using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;

namespace LorviTra.Models
{
    public partial class SearchableAnbarTreeNodeM : SearchableTreeNodeM<AnbarM>
    {
        /// <summary>
        /// Chains to a two-argument constructor that the generic base does not declare; it must
        /// come from the other part of this partial class.
        /// </summary>
        public SearchableAnbarTreeNodeM() : this(null, null) { }
    }
}
