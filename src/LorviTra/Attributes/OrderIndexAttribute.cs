/*
 * Property marker holding an integer sort position and a SortDirectionE value, both replaceable
 * through public setters after construction.
 */
using System;
using LorviTra.Models.ReportModels;

namespace LorviTra.Attributes {
    /// <summary>
    /// Pairs a sort position with a direction; the direction defaults to None.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class OrderIndexAttribute : Attribute {
        int _Index;
        private SortDirectionE _SortDirection;
        public int Index {
            get { return _Index; }
            set { _Index = value; }
        }
        public SortDirectionE SortDirection {
            get { return _SortDirection; }
            set { _SortDirection = value; }
        }
        /// <summary>
        /// Index is not checked, so two properties may share a position or use negatives; how such
        /// ties are ordered is up to the code that reads these attributes.
        /// </summary>
        public OrderIndexAttribute(int _Index, SortDirectionE _SortDirection = SortDirectionE.None) {
            this.Index = _Index;
            this.SortDirection = _SortDirection;
        }
    }
}
