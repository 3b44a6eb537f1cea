using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.Common.Controls.Completion
{
    /// <summary>
    /// The items of several completion models in one list; each item is shown as its own model shows it.
    /// </summary>
    public class CombinedCompletionDataModel<T> : CompletionDataModel where T : class
    {
        private readonly ICompletionDataModel[] models;
        private readonly Dictionary<object, ICompletionDataModel> owners = new Dictionary<object, ICompletionDataModel>();
        /// <summary>
        /// GetAllItems takes no text, so the last query's text and flag are kept here for the inner
        /// models' GetItems.
        /// </summary>
        private string typedText = string.Empty;
        private bool showDeletedOnTypedText;

        public CombinedCompletionDataModel(params ICompletionDataModel[] models)
        {
            this.models = models;
        }

        /// <summary>
        /// The items for the text: each model offers its own, deleted and soft-filtered ones as it does.
        /// </summary>
        public override IList<object> GetItems(string text, bool showDeletedOnExactText)
        {
            typedText = text;
            showDeletedOnTypedText = showDeletedOnExactText;
            // The base then filters the gathered items again with this model's own filters. Exact
            // matching goes through each item's owning model.
            return base.GetItems(text, showDeletedOnExactText);
        }

        public override string GetItemText(object item)
        {
            return ModelOf(item).GetItemText(item);
        }

        public override object GetValue(object item)
        {
            return ModelOf(item).GetValue(item);
        }

        public override string GetDisplayText(object value)
        {
            // A value that is not a T shows as empty.
            return value is T ? ModelOf(value).GetDisplayText(value) : string.Empty;
        }

        /// <summary>
        /// The items that the models offer for the typed text; each remembers its model.
        /// </summary>
        protected override IEnumerable<object> GetAllItems()
        {
            // Rebuilt on every query. An item offered by two models belongs to the later one.
            owners.Clear();
            var items = new List<object>();
            foreach (var model in models)
            {
                foreach (var item in model.GetItems(typedText, showDeletedOnTypedText))
                {
                    owners[item] = model;
                    items.Add(item);
                }
            }
            return items;
        }

        private ICompletionDataModel ModelOf(object item)
        {
            ICompletionDataModel model;
            // For an item not from the last query, the owner is the first model whose Data holds
            // it, else the first model. models must not be empty.
            return owners.TryGetValue(item, out model) ? model : models.FirstOrDefault(each => each.Data.Contains(item)) ?? models[0];
        }
    }
}
