/*
 * Header record that holds totals, receipt data and a list of FactorForushDetailM lines, plus the
 * IPAddress and Port stored with each header. Like the detail class, it is mapped only by
 * convention and takes a new Guid key in its constructor.
 */
namespace DataAccessLib.TarazooModels
{
    using System;
    using System.Collections.Generic;

    public class FactorForushM
    {
        public Guid ID { get; set; }

        public string barcode { get; set; }
        public string Gorfeh_name { get; set; }

        public int Total_tax { get; set; }
        public int Total_items { get; set; }
        public int Total_weights { get; set; }
        public int Total_amounts { get; set; }
        public int Discount_supercharge { get; set; }
        public byte Invoice_type { get; set; }
        public int Workstation_number { get; set; }
        public byte Total_item_from_plu { get; set; }
        public DateTime Receipt_time { get; set; }
        public int Receipt_no { get; set; }
        public int Serial_no { get; set; }
        public string User_name { get; set; }
        public byte Tax { get; set; }
        /// <summary>
        /// virtual lets Entity Framework proxies lazy-load the lines. The constructor leaves this
        /// list unset, so it is null on a new object until a list is assigned or loaded.
        /// </summary>
        public virtual List<FactorForushDetailM> Details { get; set; }
        
        public string IPAddress { get; set; }
        public int Port { get; set; }

        public int Number { get; set; }


        public FactorForushM()
        {
            this.ID = Guid.NewGuid();
        }

    }
}
