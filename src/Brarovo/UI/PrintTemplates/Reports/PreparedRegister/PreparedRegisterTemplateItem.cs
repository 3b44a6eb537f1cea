/*
 * Holds one immutable row of a prepared register printout. The constructor sets every value once,
 * and the getter-only properties hand them to whatever fills the printout.
 */
namespace Brarovo.UI.PrintTemplates.Reports.PreparedRegister
{
    /// <summary>
    /// A row of a prepared register printout.
    /// </summary>
    public class PreparedRegisterTemplateItem
    {
        public PreparedRegisterTemplateItem(string productNum, string productName, decimal amount, string unit,
            string cookingPlaceType, string session)
        {
            ProductNum = productNum;
            ProductName = productName;
            Amount = amount;
            Unit = unit;
            CookingPlaceType = cookingPlaceType;
            Session = session;
        }

        public string ProductNum { get; }

        public string ProductName { get; }

        /// <summary>
        /// Kept as a decimal, so the amount stays exactly as given; nothing here rounds it.
        /// </summary>
        public decimal Amount { get; }

        public string Unit { get; }

        public string CookingPlaceType { get; }

        public string Session { get; }
    }
}
