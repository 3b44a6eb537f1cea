/*
 * Presents a ProductionOrderBlank as a flat row. Most properties read from the blank each time
 * they are accessed, so they follow its current state. Executor is built only once, in the
 * constructor.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.Production
{
    public class BlankRecord
    {
        public BlankRecord(ProductionOrderBlank productionBlank) {
            ProductionBlank = productionBlank;
            // With a null blank, ProductionOrderParty throws ArgumentNullException, so no record
            // can be built without a blank.
            Executor = new ProductionOrderParty(productionBlank);
        }

        public bool Deleted => ProductionBlank.Deleted;

        public DateTime DateStart => ProductionBlank.DateStart;

        public DateTime DateEnd => ProductionBlank.DateEnd;

        /// <summary>
        /// A blank that was never changed has no DateChanged and shows DateTime.MinValue here.
        /// </summary>
        public DateTime DateChanged => ProductionBlank.DateChanged.GetValueOrDefault();

        public DepartmentEntity Department => ProductionBlank.Department;

        public User Supplier => ProductionBlank.Supplier;

        public ProductionOrderParty Executor { get; }

        public string Comment => ProductionBlank.Comment;

        public string BlankName => ProductionBlank.BlankName;

        /// <summary>
        /// A missing user becomes an empty string instead of null.
        /// </summary>
        public string UserCreated => ProductionBlank.UserCreatedBlank == null ? string.Empty : ProductionBlank.UserCreatedBlank.NameLocal;

        public string UserChanged => ProductionBlank.UserChangedBlank == null ? string.Empty : ProductionBlank.UserChangedBlank.NameLocal;

        public ProductionOrderBlank ProductionBlank {get;}
    }
}
