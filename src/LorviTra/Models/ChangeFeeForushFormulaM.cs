/*
 * Carries five values given to the constructor as bindable properties, each raising
 * PropertyChanged only when a new value differs from the stored one.
 */
using GalaSoft.MvvmLight;

namespace LorviTra.Models
{
    public class ChangeFeeForushFormulaM : ViewModelBase
    {
        private object v1;
        private int v2;
        private decimal v3;
        private decimal v4;
        private decimal v5;
        /// <summary>
        /// Arguments are assigned through the properties, not the fields, so each argument that
        /// differs from its field's default raises a notification during construction. For example,
        /// V2 = 0 raises nothing and V2 = 5 raises once.
        /// </summary>
        public ChangeFeeForushFormulaM(object v1, int v2, decimal v3,decimal v4,decimal v5)
        {
            this.V1 = v1;
            this.V2 = v2;
            this.V3 = v3;
            this.V4 = v4;
            this.V5 = v5;
        }

        public object V1
        {
            set
            {
                // V1 is typed object, so != compares references. Setting a boxed 5 over another
                // boxed 5 counts as a change and raises again, while the value-typed V2 to V5
                // compare by value.
                if (v1 != value)
                {
                    v1 = value;
                    RaisePropertyChanged(() => this.V1);
                }
            }
            get { return this.v1; }
        }

        public int V2
        {
            set
            {
                if (v2 != value)
                {
                    v2 = value;
                    RaisePropertyChanged(() => this.V2);
                }
            }
            get { return this.v2; }
        }

        public decimal V3
        {
            set
            {
                if (v3 != value)
                {
                    v3 = value;
                    RaisePropertyChanged(() => this.V3);
                }
            }
            get { return this.v3; }
        }

        public decimal V4
        {
            set
            {
                if (v4 != value)
                {
                    v4 = value;
                    RaisePropertyChanged(() => this.V4);
                }
            }
            get { return this.v4; }
        }

        public decimal V5
        {
            set
            {
                if (v5 != value)
                {
                    v5 = value;
                    RaisePropertyChanged(() => this.V5);
                }
            }
            get { return this.v5; }
        }
    }
}
