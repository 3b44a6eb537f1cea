/*
 * Holds plain data for a menu request. It carries the header fields of the request document and
 * its sessions, plus a row type that pairs a product and an amount with the session it belongs to.
 */
namespace Brarovo.UI.MenuRequest
{
    using System;
    using System.Collections.Generic;

    using Brarovo.Data;

    public class MenuRequestExportGridVerticalRecord
    {
        public Product Product { get; set; }
        public MenuRequestSession Session { get; set; }
        public decimal ProductAmount { get; set; }

        /// <summary>
        /// The constructor only stores its arguments and does not check any of them for null.
        /// </summary>
        public MenuRequestExportGridVerticalRecord(Product product, decimal productAmount, MenuRequestSession session)
        {
            Product = product;
            Session = session;
            ProductAmount = productAmount;
        }
    }

    public class MenuRequestDataModel
    {
        public string Organization { get; set; }
        public string LeaderName { get; set; }
        public string Department { get; set; }
        public string ResponsiblePerson { get; set; }
        public string DocumentNumber { get; set; }
        public DateTime? Date { get; set; }
        public string BusinessCode { get; set; }

        public IEnumerable<MenuRequestSession> Sessions { get; set; }
    }
}
