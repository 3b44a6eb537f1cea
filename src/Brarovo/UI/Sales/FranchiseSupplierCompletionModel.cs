using Brarovo.Data;
using Brarovo.UI.Common.Controls.Completion;

namespace Brarovo.UI.Sales
{
    /// <summary>
    /// The franchise partners that the chain sells to and buys from: the users that represent a franchise
    /// connection group.
    /// </summary>
    public class FranchiseSupplierCompletionModel : EntityCompletionModel<User>
    {
        public FranchiseSupplierCompletionModel()
        {
            AddHardFilter(string.Empty, user => user.RepresentsFranchiseConnectionGroup);
        }
    }
}
