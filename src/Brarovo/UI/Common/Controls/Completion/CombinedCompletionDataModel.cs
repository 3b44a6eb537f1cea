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

        public CombinedCompletionDataModel(params ICompletionDataModel[] models)
        {
            this.models = models;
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
            return value is T ? ModelOf(value).GetDisplayText(value) : string.Empty;
        }

        protected override IEnumerable<object> GetAllItems()
        {
            return models.SelectMany(model => model.GetItems(string.Empty, false));
        }

        private ICompletionDataModel ModelOf(object item)
        {
            return models.FirstOrDefault(model => model.Data.Contains(item)) ?? models[0];
        }
    }
}
