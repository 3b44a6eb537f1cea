using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A row of a prepared register: a product, its amount and unit, the cooking place and the session.
    /// </summary>
    public class PreparedRegisterItem
    {
        private string cookingPlaceType;

        public PreparedRegisterItem(Guid id, PreparedRegisterDocument document, Product product, decimal? amount, string session, MeasureUnit amountUnit)
        {
            Id = id;
            Document = document;
            Product = product;
            Amount = amount;
            Session = session;
            AmountUnit = amountUnit;
        }

        public Guid Id { get; private set; }

        public PreparedRegisterDocument Document { get; set; }

        public Product Product { get; set; }

        /// <summary>
        /// The product again, for the product code column (its editor shows the code).
        /// </summary>
        public Product ProductNum
        {
            get { return Product; }
            set { Product = value; }
        }

        public decimal? Amount { get; set; }

        public MeasureUnit AmountUnit { get; set; }

        /// <summary>
        /// The cooking place (workshop) the row is made at: the one set on the row, else the product's.
        /// </summary>
        public string CookingPlaceType
        {
            get
            {
                if (cookingPlaceType != null)
                {
                    return cookingPlaceType;
                }
                return Product != null && Product.PlaceType != null ? Product.PlaceType.NameLocal : null;
            }
            set { cookingPlaceType = value; }
        }

        public string Session { get; set; }

        /// <summary>
        /// The session for the session column's combo box.
        /// </summary>
        public object SessionObj
        {
            get { return Session; }
            set { Session = value == null ? null : value.ToString(); }
        }
    }
}
