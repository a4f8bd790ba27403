/*
 * Report row model whose HierarchicalModel attribute builds a tree from _ItemID and _ParentID,
 * with CodeKala as its single shown, ascending-sorted column.
 */
using LorviTra.Attributes;
using LorviTra.Enums;
using System;

namespace LorviTra.Models.ReportModels
{
    [Serializable]
    [Identifier("d7cbea27-6797-4a42-8270-603ea3bfbf95")]
    [HierarchicalModel(-20, "_ItemID", "_ParentID")]
    public partial class GozareshKala_RPT_M : Base_RPT_M
    {
        /// <summary>
        /// Hidden by Ignore, but HierarchicalModel still names it as the parent key.
        /// </summary>
        [Ignore]
        public string _ParentID { get; set; }
        [Ignore]
        public string _ItemID { get; set; }
        [Ignore]
        public long KalaID { get; set; }
        [IsChecked]
        [OrderIndex(1, SortDirectionE.Ascending)]
        [DefaultWidth(95)]
        [Title("کد کالا")]
        [ShowIndex(1)]
        public string CodeKala { get; set; }
    }
}
