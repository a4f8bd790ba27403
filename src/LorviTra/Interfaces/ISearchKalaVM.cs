/*
 * Declares a disposable search dialog model: callers set its text, parent group and fee index,
 * open it with ShowDialog, and receive events for open, close, exit, selection change and add
 * clicks.
 */
using LorviTra.Models;
using DataAccessLib.Models;
using System;

namespace LorviTra.Interfaces
{
    public interface ISearchKalaVM : IDisposable
    {
        bool IsShow { get; set; }

        int DefaultFeeForushIndex { get; set; }

        string SearchText { get; set; }

        GroupKalaM Parent { get; set; }

        /// <summary>
        /// Omitted optional arguments arrive as decimal.MinValue and int.MinValue.
        /// </summary>
        void ShowDialog(long SelectedID, bool _isHagholAmali, decimal __DefaultFactorQty = decimal.MinValue, int _DefaultFeeForushIndex = int.MinValue);

        event Action OnDialogOpened;

        event Action<bool, bool> OnDialogClosed;

        event Action OnExitCommandClick;

        event Action<long, decimal, decimal, bool, SearchKalaM> OnSelectedItemChanged;

        event Action<long, decimal, decimal, bool, SearchKalaM> OnAddKalaClick;
    }
}
