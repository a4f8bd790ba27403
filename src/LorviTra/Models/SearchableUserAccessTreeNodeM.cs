/*
 * Fixes the generic searchable tree node to items of the FiveColumnM type shown.
 */
namespace LorviTra.Models
{
    using System.Collections.Generic;

    public class SearchableUserAccessTreeNodeM : SearchableTreeNodeM<FiveColumnM<int, int, int, List<KeyValuePair<int, string>>, string>>
    {
        /// <summary>
        /// An empty string is passed as the base constructor's third argument.
        /// </summary>
        public SearchableUserAccessTreeNodeM(SearchableUserAccessTreeNodeM parent, FiveColumnM<int, int, int, List<KeyValuePair<int, string>>, string> item) : base(parent, item, "")
        {
        }
        /// <summary>
        /// Chains to the main constructor with a null parent and a null item.
        /// </summary>
        public SearchableUserAccessTreeNodeM() : this(null, null)
        {
        }
    }
}
