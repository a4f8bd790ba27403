/*
 * Connects to a scale over serial or network, chosen by brand number, and runs its work on
 * background workers. One worker polls the weight and reports connect, value and disconnect codes
 * that become the public events. A second worker keeps an invoice connection open and forwards
 * each received receipt as tuples. A third, short-lived worker sends a product list to the scale;
 * it pauses weight reading first and restarts it afterwards. The BackgroundWorker fields, the
 * completion handlers and the shared NetworkSettings.IsRunning flag tie these together, and
 * Dispose only requests cancellation.
 */
using Arvin.Model;
using Arvin.Net;
using SolriVel;
using NewDLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace CommonLib
{
    public class TarazooHelper : IDisposable
    {
        /// <summary>
        /// Selects the device protocol: 1 and 2 are handled in each worker, and any other value
        /// opens no connection.
        /// </summary>
        private int BrandType;
        private int CommunicationType;
        private string IP;
        private int Port;
        private int BaudRate;
        private string ComPort;
        /// <summary>
        /// For brand 1 this must be an object[] whose first element is an int; zero means read
        /// weight, nonzero means send weight.
        /// </summary>
        private object ExtraInfos;
        private bool is_direct_connection = false;
        private BackgroundWorker bgWeight;
        private BackgroundWorker bgInvoice;
        /// <summary>
        /// Carries the connection details, the receipt header with a comma-joined QR text, and one
        /// tuple per detail row.
        /// </summary>
        public event Action<(DateTime DateTime, string IPAddress, int Port, int workstationNumber), (string QRCode, string GorfehName, int Tax, int TotalItems, int TotalWeights, int TotalAmounts, int DiscountSupercharge, byte InvoiceType, int worksationNumber, byte TotalItemFromPLU, DateTime ReceiptTime, int receiptNo, int seriallNo, string userName, byte tax), List<(int serialNo, int receiptNo, int productId, int RowId, string productName, int price, int discount, int totalDiscount, int tax, int totalTax, int weight, byte unit, int totalAmount)>> OnInvoiceReceived;
        public event Action OnConnected;
        public event Action OnDisconnected;
        public event Action<decimal> ValueChanged;

        /// <summary>
        /// Only stores settings; nothing connects until a Start method or SendListToScale runs.
        /// </summary>
        public TarazooHelper(int BrandType, int CommunicationType, string IP, int Port, int BaudRate, string ComPort, object ExtraInfos, bool is_direct_connection = false)
        {
            this.is_direct_connection = is_direct_connection;
            this.BrandType = BrandType;
            this.CommunicationType = CommunicationType;
            this.IP = IP;
            this.Port = Port;
            this.BaudRate = BaudRate;
            this.ComPort = ComPort;
            this.ExtraInfos = ExtraInfos;
        }

        /// <summary>
        /// Maps one receipt to the OnInvoiceReceived tuples; raised through the workstation's
        /// InvoiceReceived event.
        /// </summary>
        private void _OnInvoiceReceived(Workstation currentWorkstation, netReceiptHeader receiptHeader, IList<netReceiptDetail> receiptDetails, int excludeHeaderTax)
        {
            // The Select index makes RowId 1-based, so the third detail row gets RowId 3.
            List<(int, int, int, int, string, int, int, int, int, int, int, byte, int)> list = receiptDetails.Select((s1, RowId) => (s1.Serial_no,
            s1.Receipt_no, s1.Product_id, RowId + 1, s1.Name, s1.Price, s1.Discount, s1.Total_discount, s1.Plu_tax, s1.Total_detail_tax, s1.Weight_quantity, s1.Unit, s1.Total_price)).ToList();

            // The QR text joins serial, receipt number, booth number, workstation and total, e.g.
            // "5,101,12,3,25000"; a Gorfeh_name that isn't an integer, such as "A", puts 0 in the
            // third slot.
            OnInvoiceReceived?.Invoke((currentWorkstation.LastReceivedInvoiceTime, currentWorkstation.IPAddress, currentWorkstation.Port, receiptHeader.Workstation_number),
                  (string.Format("{0},{1},{2},{3},{4}", receiptHeader.Serial_no, receiptHeader.Receipt_no, int.TryParse(receiptHeader.Gorfeh_name, out int gorfehNumber) ? gorfehNumber : 0, receiptHeader.Workstation_number, receiptHeader.Total_amounts), receiptHeader.Gorfeh_name, receiptHeader.Total_tax, receiptHeader.Total_items, receiptHeader.Total_weights, receiptHeader.Total_amounts,
                  receiptHeader.Discount_supercharge, receiptHeader.Invoice_type, receiptHeader.Workstation_number, receiptHeader.Total_item_from_plu, receiptHeader.Receipt_time, receiptHeader.Receipt_no,
                  receiptHeader.Serial_no, receiptHeader.User_name, receiptHeader.Tax), list);
        }

        #region Weight
        /// <summary>
        /// Replaces bgWeight with a new worker; a worker still running keeps going but is ignored
        /// by the completion handler.
        /// </summary>
        public void StartReadingWeight()
        {
            bgWeight = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            bgWeight.RunWorkerCompleted += BgWeight_RunWorkerCompleted;
            bgWeight.ProgressChanged += BgWeight_ProgressChanged;
            bgWeight.DoWork += BgWeight_DoWork;
            bgWeight.RunWorkerAsync();
        }

        /// <summary>
        /// Only requests cancellation; the loop sees it at its next check, and the completion
        /// handler then clears the field.
        /// </summary>
        public void StopReadingWeight()
        {
            bgWeight?.CancelAsync();
        }

        private void BgWeight_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker replaced by a restart leaves the current one alone.
            if (sender != bgWeight) return;
            // True only when DoWork ended with an exception, so only that case restarts reading; a
            // normal end after cancellation leaves it stopped.
            var isSuccess = e.Error != null;
            this.OnDisconnected?.Invoke();
            NetworkSettings.IsRunning = false;
            bgWeight?.Dispose();
            bgWeight = null;
            if (isSuccess)
            {
                StartReadingWeight();
            }
        }

        private void BgWeight_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Codes: -1 disconnected, 0 connected, 1 a new weight in UserState as a decimal.
            switch (e.ProgressPercentage)
            {
                case -1: this.OnDisconnected?.Invoke(); break;
                case 0: this.OnConnected?.Invoke(); break;
                case 1: this.ValueChanged?.Invoke((decimal)e.UserState); break;
            }
        }

        private void BgWeight_DoWork(object sender, DoWorkEventArgs e)
        {
            // Each loop reports to and checks the cancellation of its own worker, not the one
            // that a restart has put in the field.
            var bgWeight = (BackgroundWorker)sender;
            // Runs until cancellation; each failed or ended session reports -1 and waits two
            // seconds before reconnecting.
            while (true)
            {
                if (bgWeight.CancellationPending) { return; }

                switch (BrandType)
                {
                    case 1: //ارتباط با دستگاه ترازو مهک رایان 
                        {
                            // IP is passed only when CommunicationType is not 0, and the first
                            // element of ExtraInfos picks the read mode.
                            NewSolriVel newScale = new NewSolriVel(CommunicationType == 1, CommunicationType == 0 ? "" : IP, Port, ComPort, BaudRate, (int)((object[])ExtraInfos)[0] != 0, false);
                            var scale = newScale.solriVels.Where(w1 => w1 != null).FirstOrDefault();
                            // Gives up this attempt if no scale was found, if the serial or IP
                            // port (depending on whether an IP address is set) is closed and can't
                            // be opened, or if the scale isn't active.
                            if (scale == null || (scale.addressIP.Length == 0 && (!scale.isPortOpen && !scale.ActiveSerialPort())) || (scale.addressIP.Length > 0 && (!scale.isActiveIPport && !scale.AciveIPport())) || !scale.isActive)
                            {
                                newScale?.Dispose();
                            }
                            else
                            {
                                bgWeight.ReportProgress(0);
                                if ((int)((object[])ExtraInfos)[0] == 0)   //Get Weight
                                {
                                    // Stops on the first failed read, and then the outer loop
                                    // reconnects.
                                    while (scale.ReadWeight())
                                    {
                                        // Weight arrives in thousandths, so 2500 is reported as
                                        // 2.5; polling is every 300 ms.
                                        bgWeight.ReportProgress(1, (decimal)scale.Weight / 1000); Thread.Sleep(TimeSpan.FromMilliseconds(300));
                                        if (bgWeight.CancellationPending) break;
                                    }
                                }
                                else  //Send Weight
                                {
                                    while (scale._GetWeight())
                                    {
                                        bgWeight.ReportProgress(1, (decimal)scale.Weight / 1000); Thread.Sleep(TimeSpan.FromMilliseconds(300));
                                        if (bgWeight.CancellationPending) break;
                                    }
                                }
                                newScale?.Dispose();
                            }
                            break;
                        }
                    // Brand 2 has no weight reading; it reports 0 every 300 ms until cancelled.
                    case 2: //ارتباط با دستگاه ترازو آربین نت
                        {
                            while (true)
                            {
                                bgWeight.ReportProgress(1, (decimal)0);
                                Thread.Sleep(TimeSpan.FromMilliseconds(300));
                                // After this break, -1 is still reported and the two-second wait
                                // runs before the loop returns.
                                e.Cancel = bgWeight.CancellationPending;
                                if (e.Cancel) { break; }
                            }
                            break;
                        }
                }
                bgWeight.ReportProgress(-1); Thread.Sleep(TimeSpan.FromSeconds(2));
            }
        }



        #endregion

        public void SendListToScale(List<(byte Unit, int Stock, int Purchase_Price, int Total_Discount, int Total_Quantity, int Total_Price, bool Change_Price, byte Tax, byte Attrib, byte Reserve, string Barcode, int Discount, int Price, int Prod_Id, int Plu_Index, int Memory, string Name, int Point_Order)> items, ProgressChangedEventHandler progressChangedEventHandler)
        {
            // Remembers whether weight reading was active, so it can be resumed once the send
            // finishes.
            var backgroundWorkerIsNotNull = bgWeight != null;
            if (backgroundWorkerIsNotNull)
            {
                StopReadingWeight();
            }
            // Not cancellable; progress goes straight to the caller's handler, starting with 0
            // when work begins.
            BackgroundWorker bgWorker = new BackgroundWorker { WorkerReportsProgress = true };
            bgWorker.ProgressChanged += progressChangedEventHandler;
            bgWorker.DoWork += (object sender, DoWorkEventArgs e) =>
             {
                 // The argument is { items, restart flag }, and each result is { ok, message,
                 // restart flag }.
                 var _items = ((object[])e.Argument)[0] as List<(byte Unit, int Stock, int Purchase_Price, int Total_Discount, int Total_Quantity, int Total_Price, bool Change_Price, byte Tax, byte Attrib, byte Reserve, string Barcode, int Discount, int Price, int Prod_Id, int Plu_Index, int Memory, string Name, int Point_Order)>;
                 (sender as BackgroundWorker).ReportProgress(0);
                 switch (BrandType)
                 {
                     case 1: //ارتباط با دستگاه ترازو مهک رایان
                         // Brand 1 refuses list sending with this WcfResult value.
                         e.Result = new object[] { false, WcfResult.غیر_فعال_سازی, ((object[])e.Argument)[1] };
                         return;
                     case 2: //ارتباط با دستگاه ترازو آربین نت
                         var workstation = new Workstation();
                         // A separate connection for this send, closed right after SendPLUAll.
                         var status = workstation.Start(IP, Port, is_direct_connection);
                         if (status != CommandResult.Success) { e.Result = new object[] { false, status.ToString(), ((object[])e.Argument)[1] }; return; }

                         // Copies each tuple field by field into the device's PLU type.
                         List<netPLU> aa11 = _items.Select(s1 => new netPLU { attrib = s1.Attrib, barcode = s1.Barcode, change_price = s1.Change_Price, stock = s1.Stock, discount = s1.Discount, memory = s1.Memory, name = s1.Name, plu_index = s1.Plu_Index, point_order = s1.Point_Order, price = s1.Price, prod_id = s1.Prod_Id, purchase_price = s1.Purchase_Price, reserve = s1.Reserve, tax = s1.Tax, total_discount = s1.Total_Discount, total_price = s1.Total_Price, total_quantity = s1.Total_Quantity, unit = s1.Unit }).ToList();
                         var result = workstation.SendPLUAll(aa11, out _);
                         workstation.Dispose();
                         if (result != CommandResult.Success)
                         {
                             e.Result = new object[] { false, result.ToString(), ((object[])e.Argument)[1] };
                             return;
                         }
                         break;
                 }
                 // Reached for brand 2 after a successful send and for any brand other than 1 or
                 // 2.
                 e.Result = new object[] { true, "", ((object[])e.Argument)[1] };
             };
            // The caller's handler gets a final progress of -1 with { ok, message }. An
            // exception's message takes precedence over the result message; after an exception
            // there is no result, and the restart flag is taken from the argument.
            bgWorker.RunWorkerCompleted += (sender, e) => { NetworkSettings.IsRunning = false; progressChangedEventHandler((null), new ProgressChangedEventArgs(-1, new object[] { e.Error == null && (bool)(e.Result as object[])[0], e.Error?.Message ?? (e.Result as object[])[1].ToString()})); if (e.Error == null ? (bool)(e.Result as object[])[2] : backgroundWorkerIsNotNull) { StartReadingWeight(); } };
            // The weight worker may not have finished cancelling yet; a restart replaces bgWeight
            // and the old worker's completion is skipped.
            bgWorker.RunWorkerAsync(new object[] { items, backgroundWorkerIsNotNull });
        }

        #region Invoice

        /// <summary>
        /// Only requests cancellation; BgInvoice_DoWork then disposes the workstation.
        /// </summary>
        public void StopReadingInvoice()
        {
            bgInvoice?.CancelAsync();
        }

        /// <summary>
        /// Replaces bgInvoice with a new worker; no progress is reported, receipts arrive through
        /// OnInvoiceReceived.
        /// </summary>
        public void StartReadingInvoice()
        {
            bgInvoice = new BackgroundWorker { WorkerSupportsCancellation = true };
            bgInvoice.DoWork += BgInvoice_DoWork;
            bgInvoice.RunWorkerCompleted += BgInvoice_RunWorkerCompleted;
            bgInvoice.RunWorkerAsync();
        }

        /// <summary>
        /// Result layout is { success, message }. Brand 1 is refused, brand 2 keeps its connection
        /// until reading is stopped, and any other brand only stores the success result.
        /// </summary>
        private void BgInvoice_DoWork(object sender, DoWorkEventArgs e)
        {
            switch (BrandType)
            {
                case 1: // ارتباط با دستگاه ترازو مهک رایان
                    e.Result = new object[] { false, WcfResult.غیر_فعال_سازی };
                    return;
                case 2:
                    {
                        var workstation = new Workstation();
                        // The handler is attached before connecting, so every receipt raised once
                        // reading starts is forwarded.
                        workstation.InvoiceReceived += _OnInvoiceReceived;
                        var status = workstation.Start(IP, Port, is_direct_connection);
                        if (status != CommandResult.Success)
                        {
                            e.Result = new object[] { false, status.ToString() };
                            return;
                        }
                        // A failure here returns without disposing the workstation that Start
                        // opened.
                        var startResult = workstation.StartReadingInvoice();
                        if (startResult != CommandResult.Success)
                        {
                            e.Result = new object[] { false, startResult.ToString() };
                            return;
                        }
                        // The connection stays open, raising receipts, until reading is stopped.
                        while (!((BackgroundWorker)sender).CancellationPending) Thread.Sleep(TimeSpan.FromMilliseconds(300));
                        workstation.Dispose();
                        break;
                    }
            }
            e.Result = new object[] { true, "" };
        }

        private void BgInvoice_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // True only when DoWork threw, so a refused brand, a failed start or a cancellation
            // leaves invoice reading stopped.
            var isSuccess = e.Error != null;
            this.OnDisconnected?.Invoke();
            NetworkSettings.IsRunning = false;
            bgInvoice?.Dispose();
            bgInvoice = null;
            if (isSuccess)
            {
                StartReadingInvoice();
            }
        }

        /// <summary>
        /// Only requests cancellation; each worker's completion handler raises OnDisconnected and
        /// clears its field afterwards.
        /// </summary>
        public void Dispose()
        {
            bgWeight?.CancelAsync();
            bgInvoice?.CancelAsync();
        }




        #endregion
    }

}
