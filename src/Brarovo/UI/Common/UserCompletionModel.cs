using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A completion model over the users (and the additional ones given); an empty value may show a text of its own.
    /// </summary>
    public class UserCompletionModel : EntityCompletionModel<User>
    {
        private readonly IEnumerable<User> additionalEntities;
        private string customString;

        public UserCompletionModel(IEnumerable<User> additionalEntities)
        {
            this.additionalEntities = additionalEntities ?? Enumerable.Empty<User>();
        }

        public void AddHardFilter(Func<object, bool> filter)
        {
            AddHardFilter(string.Empty, filter);
        }

        /// <summary>
        /// The text shown for no user.
        /// </summary>
        public void InitCustomString(string text)
        {
            customString = text;
        }

        public override string GetDisplayText(object value)
        {
            return value == null && customString != null ? customString : base.GetDisplayText(value);
        }

        protected override IEnumerable<object> GetAllItems()
        {
            return base.GetAllItems().Concat(additionalEntities).Distinct();
        }
    }
}
