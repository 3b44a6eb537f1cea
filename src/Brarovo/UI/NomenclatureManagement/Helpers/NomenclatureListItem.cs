/*
 * Wraps a product group or a product as a row of the product tree, with its parent id, a type
 * caption and, for products only, a category name.
 */
using System;
using System.Collections.Generic;
using Brarovo.Data;

namespace Brarovo.UI.NomenclatureManagement.Helpers
{
    /// <summary>
    /// A row of the product tree: a product group or a product, under its parent group.
    /// </summary>
    public class NomenclatureListItem
    {
        public NomenclatureListItem(ProductGroup group, IEnumerable<Store> stores)
        {
            ProductTreeEntity = group;
            // A group without a parent gets a null ParentId, which makes it a root row.
            ParentId = group.Parent == null ? (Guid?)null : group.Parent.Id;
            TypeText = "Group";
        }

        public NomenclatureListItem(Product product, IEnumerable<Store> stores)
        {
            ProductTreeEntity = product;
            ParentId = product.Group == null ? (Guid?)null : product.Group.Id;
            // Products show the name of their type value, while groups show the fixed text
            // "Group". CategoryName stays null for groups and for products without a category.
            TypeText = product.Type.ToString();
            CategoryName = product.Category == null ? null : product.Category.NameLocal;
        }

        /// <summary>
        /// The group or the product.
        /// </summary>
        public NamedEntity ProductTreeEntity { get; private set; }

        /// <summary>
        /// Id and Name are read from the wrapped entity on every access.
        /// </summary>
        public Guid Id
        {
            get { return ProductTreeEntity.Id; }
        }

        public Guid? ParentId { get; private set; }

        public string Name
        {
            get { return ProductTreeEntity.NameLocal; }
        }

        public string TypeText { get; private set; }

        public string CategoryName { get; private set; }
    }
}
