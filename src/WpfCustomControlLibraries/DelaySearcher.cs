/*
 * Debounces search requests. Each DoSearch call stores the latest text, and after DelayTime
 * milliseconds on a background worker, OnDoSearch is raised from the completion handler. A call
 * that arrives while the worker is busy only requests cancellation, and the completed run then
 * restarts with the newest text. With a delay of zero, no worker is created and the event fires
 * synchronously.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace WpfCustomControlLibraries
{
    public class DelaySearcher : IDisposable
    {
        public int DelayTime;

        public event Action<string> OnDoSearch;

        private BackgroundWorker CheckInputDelay;

        private string CIValue;

        public bool IsBusy => CheckInputDelay?.IsBusy ?? false;

        public DelaySearcher(int _DelayTime = 150)
        {
            DelayTime = _DelayTime;

            if (_DelayTime != 0)
            {
                CheckInputDelay = new BackgroundWorker { WorkerSupportsCancellation = true };
                CheckInputDelay.DoWork += CheckInputDelay_DoWork;
                CheckInputDelay.RunWorkerCompleted += CheckInputDelay_RunWorkerCompleted;
            }
        }

        private void CheckInputDelay_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // Cancelled means more input arrived during the sleep, so the wait restarts with
                // CIValue, the latest text, rather than the value this run carried.
                CheckInputDelay.RunWorkerAsync(CIValue);
            }
            else
            {
                OnDoSearch?.Invoke(e.Result?.ToString() ?? "");
            }
        }

        private void CheckInputDelay_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(TimeSpan.FromMilliseconds(DelayTime));

            e.Result = e.Argument;

            // Cancellation is checked only after the full sleep, so a superseded run still waits
            // out its whole delay before restarting.
            e.Cancel = CheckInputDelay.CancellationPending;
        }

        public void DoSearch(string value)
        {
            CIValue = value;

            if (DelayTime == 0)
            {
                OnDoSearch?.Invoke(value ?? "");
            }
            else
            {
                // While the worker is busy, later calls just set the cancellation flag; CIValue
                // supplies their text when the worker restarts.
                if (CheckInputDelay.IsBusy)
                {
                    CheckInputDelay.CancelAsync();
                }
                else
                {
                    CheckInputDelay.RunWorkerAsync(value);
                }
            }
        }

        public void Dispose()
        {
            CheckInputDelay?.Dispose();
        }
    }
}
