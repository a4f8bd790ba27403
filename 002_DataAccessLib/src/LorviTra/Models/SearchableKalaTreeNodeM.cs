using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;

namespace LorviTra.Models
{
    public partial class SearchableKalaTreeNodeM : SearchableTreeNodeM<BaseM>
    {
        /// <summary>
        /// Chains to a two-argument constructor that the generic base does not declare; it must
        /// come from the other part of this partial class.
        /// </summary>
        public SearchableKalaTreeNodeM() : this(null, null) { }
    }
}
