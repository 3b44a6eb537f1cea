using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.Data
{
    /// <summary>
    /// A tab of an order blank: a name, the store it is for, its place among the tabs and its rows.
    /// </summary>
    public class ProductionOrderBlankTab
    {
        public ProductionOrderBlankTab(string name, Store store, int num)
        {
            Name = name;
            Store = store;
            Num = num;
            BlankItems = new List<ProductionOrderBlankItem>();
        }

        public string Name { get; set; }

        public Store Store { get; set; }

        public int Num { get; set; }

        /// <summary>
        /// The store of a franchisee, when the tab is for one (Store is then null).
        /// </summary>
        public Guid? FranchiseStoreId { get; set; }

        public List<ProductionOrderBlankItem> BlankItems { get; private set; }

        public string FullTabName
        {
            get { return Store == null ? Name : string.Format("{0} ({1})", Name, Store); }
        }

        public static bool AreTabsEqual(ProductionOrderBlankTab tab1, ProductionOrderBlankTab tab2, bool ignoreNum)
        {
            if (tab1 == null || tab2 == null)
            {
                return tab1 == tab2;
            }
            return tab1.Name == tab2.Name && Equals(tab1.Store, tab2.Store) && (ignoreNum || tab1.Num == tab2.Num);
        }

        public ProductionOrderBlankTab Clone()
        {
            var clone = new ProductionOrderBlankTab(Name, Store, Num) { FranchiseStoreId = FranchiseStoreId };
            clone.BlankItems.AddRange(BlankItems.Select(item => item.Clone()));
            return clone;
        }
    }
}
