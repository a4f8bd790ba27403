/*
 * Holds a generic, bindable record of five values of any types. V1 and V2 raise a change
 * notification only when the new value differs by the default equality comparer, while V3 to V5
 * raise one on every assignment. The SetValue methods write the backing fields directly, with no
 * notification.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;

namespace LorviTra.Models
{
    [Serializable]
    public class FiveColumnM<T1, T2, T3, T4, T5> : ViewModelBase
    {
        private T1 _v1;
        private T2 _v2;
        private T3 _v3;
        private T4 _v4;
        private T5 _v5;
        public FiveColumnM()
        {
        }

        public FiveColumnM(T1 v1, T2 v2, T3 v3, T4 v4, T5 v5)
        {
            V1 = v1;
            V2 = v2;
            V3 = v3;
            V4 = v4;
            V5 = v5;
        }

        /// <summary>
        /// EqualityComparer.Default handles null and value types alike, so setting an equal value
        /// is silently ignored.
        /// </summary>
        public T1 V1 { get => _v1; set { if (!EqualityComparer<T1>.Default.Equals(_v1, value)) { _v1 = value; RaisePropertyChanged(nameof(V1)); } } }
        public T2 V2 { get => _v2; set { if (!EqualityComparer<T2>.Default.Equals(_v2, value)) { _v2 = value; RaisePropertyChanged(nameof(V2)); } } }
        public T3 V3 { get => _v3; set { _v3 = value;RaisePropertyChanged(nameof(V3)); } }
        public T4 V4 { get => _v4; set { _v4 = value; RaisePropertyChanged(nameof(V4)); } }
        public T5 V5 { get => _v5; set { _v5 = value; RaisePropertyChanged(nameof(V5)); } }

        /// <summary>
        /// Writing straight to the field skips RaisePropertyChanged, so bound views keep showing
        /// the old value until something else raises V1.
        /// </summary>
        public void SetValueV1(T1 v1)
        {
            this._v1 = v1;
        }

        public void SetValueV2(T2 v2)
        {
            this._v2 = v2;
        }

        public void SetValueV3(T3 v3)
        {
            this._v3 = v3;
        }

        public void SetValueV4(T4 v4)
        {
            this._v4 = v4;
        }

        public void SetValueV5(T5 v5)
        {
            this._v5 = v5;
        }

    }
}
