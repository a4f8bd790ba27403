/*
 * Detail line of a FactorForushM, tied to it by the Guid FactorTitleID that the FactorTitle
 * navigation names. It has no Table or Column attributes, so table and column names follow Entity
 * Framework conventions. Prices, discounts and taxes are whole ints, not decimals.
 */
namespace DataAccessLib.TarazooModels
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    public class FactorForushDetailM
    {
        public Guid ID { get; set; }
        [ForeignKey("FactorTitleID")]
        public FactorForushM FactorTitle { get; set; }
        public Guid FactorTitleID { get; set; }

        public int Order_id { get; set; }
        public int Serial_no { get; set; }
        public int Receipt_no { get; set; }
        public int Product_id { get; set; }
        public string Name { get; set; }
        public int Price { get; set; }
        public int Discount { get; set; }
        public int Total_discount { get; set; }
        public int Plu_tax { get; set; }
        public int Total_detail_tax { get; set; }
        public int Weight_quantity { get; set; }
        public byte Unit { get; set; }
        public int Total_price { get; set; }

        public FactorForushDetailM()
        {
            // A new Guid per instance, so details can be attached to a header before anything is
            // saved.
            this.ID = Guid.NewGuid();
        }
    }
}
