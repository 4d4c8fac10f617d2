/*
 * Defines a capture body holding only an amount string, and a capture line item whose quantity,
 * price and category are fixed.
 */
using ServiceStack;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Zaldazo.Backend.Service.ServiceModel.PaymentGateway
{
    public class TabbyCaptureRequest
    {
        public string Amount { get; set; }

    }

    public class CaptureRequestItem
    {
        public string Title { get; set; }  
        /// <summary>
        /// Each setter discards its value, so every item keeps quantity 1, unit price 0.00 and the
        /// fixed category.
        /// </summary>
        public int Quantity
        {
            get { return 1; }
            set { }
        }
        public string Unit_price
        {
            get { return "0.00"; }
            set { }
        }
        public string Category
        {
            get { return "TeleMedicein"; }
            set { }
        }
    }
}
