/*
 * Carries one menu request's name, people count, cost and grid-print flag, all publicly writable
 * after construction.
 */
namespace Brarovo.UI.MenuRequest
{
    public class MenuRequestSession
    {
        /// <summary>
        /// Stores arguments unchecked, so null or negative values are kept as given.
        /// </summary>
        public MenuRequestSession(string name, int peopleAmount, decimal cost, bool printInGrid)
        {
            Name = name;
            PeopleAmount = peopleAmount;
            Cost = cost;
            PrintInGrid = printInGrid;
        }

        public string Name { get; set; }
        public int PeopleAmount { get; set; }
        public decimal Cost { get; set; }
        public bool PrintInGrid { get; set; }
    }
}
