namespace Brarovo.Data
{
    /// <summary>
    /// A row of a production document list (prepared registers, production orders): the document's department,
    /// and for orders their blank, parties and shipping state.
    /// </summary>
    public class ProductionListRecord : AbstractDocumentListRecord
    {
        public string DepartmentToAsString { get; set; }

        /// <summary>
        /// The order end time limit of the production order's blank.
        /// </summary>
        public OrderTimeLimit OrderEndTime { get; set; }

        public string OrderBlankName { get; set; }

        /// <summary>
        /// The customer: the ordering store or franchise supplier.
        /// </summary>
        public string StoreFromAsString { get; set; }

        /// <summary>
        /// The performer: the department or franchise supplier.
        /// </summary>
        public string ExecutorToAsString { get; set; }

        /// <summary>
        /// The franchise supplier that performs the order; null when a department does.
        /// </summary>
        public User SupplierTo { get; set; }

        /// <summary>
        /// Processed and not shipped yet.
        /// </summary>
        public bool IsReadyForShipment { get; set; }

        /// <summary>
        /// Its shipment documents exist.
        /// </summary>
        public bool IsShipped { get; set; }

        /// <summary>
        /// The customer's incoming invoice of the shipment is processed.
        /// </summary>
        public bool IsReceived { get; set; }
    }
}
