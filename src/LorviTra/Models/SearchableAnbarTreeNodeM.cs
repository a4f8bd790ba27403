using DataAccessLib.Models;
using GalaSoft.MvvmLight;
using System.Linq.Expressions;

namespace LorviTra.Models
{
    public partial class SearchableAnbarTreeNodeM : SearchableTreeNodeM<AnbarM>
    {
        /// <summary>
        /// Chains to the two-argument constructor below, which passes no sort expression.
        /// </summary>
        public SearchableAnbarTreeNodeM() : this(null, null) { }

        public SearchableAnbarTreeNodeM(SearchableTreeNodeM<AnbarM> parent, AnbarM item) : base(parent, item, null) { }
    }
}
