// Stand-in for the data classes of the Arvin.Net scale SDK (Arvin.Model): the goods row sent to a
// scale and the receipt header and lines it sends back. Only the members the project uses.
using System;

namespace Arvin.Model
{
    public class netPLU
    {
        public byte attrib;
        public string barcode;
        public bool change_price;
        public int stock;
        public int discount;
        public int memory;
        public string name;
        public int plu_index;
        public int point_order;
        public int price;
        public int prod_id;
        public int purchase_price;
        public byte reserve;
        public byte tax;
        public int total_discount;
        public int total_price;
        public int total_quantity;
        public byte unit;
    }

    public class netReceiptHeader
    {
        public int Serial_no;
        public int Receipt_no;
        public string Gorfeh_name;
        public int Workstation_number;
        public int Total_amounts;
        public int Total_tax;
        public int Total_items;
        public int Total_weights;
        public int Discount_supercharge;
        public byte Invoice_type;
        public byte Total_item_from_plu;
        public DateTime Receipt_time;
        public string User_name;
        public byte Tax;
    }

    public class netReceiptDetail
    {
        public int Serial_no;
        public int Receipt_no;
        public int Product_id;
        public string Name;
        public int Price;
        public int Discount;
        public int Total_discount;
        public int Plu_tax;
        public int Total_detail_tax;
        public int Weight_quantity;
        public byte Unit;
        public int Total_price;
    }
}
