namespace Brarovo.Data
{
    /// <summary>
    /// A row of a production document list (prepared registers...): the document's department too.
    /// </summary>
    public class ProductionListRecord : AbstractDocumentListRecord
    {
        public string DepartmentToAsString { get; set; }

        /// <summary>
        /// The order end time limit of the production order's blank.
        /// </summary>
        public OrderTimeLimit OrderEndTime { get; set; }
    }
}
