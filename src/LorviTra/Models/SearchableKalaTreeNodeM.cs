using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;

namespace LorviTra.Models
{
    public partial class SearchableKalaTreeNodeM : SearchableTreeNodeM<BaseM>
    {
        /// <summary>
        /// Chains to the two-argument constructor below, which passes no sort expression.
        /// </summary>
        public SearchableKalaTreeNodeM() : this(null, null) { }

        public SearchableKalaTreeNodeM(SearchableTreeNodeM<BaseM> parent, BaseM item) : base(parent, item, null) { }
    }
}
