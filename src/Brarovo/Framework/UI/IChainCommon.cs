using System;

namespace Brarovo.Framework.UI
{
    /// <summary>
    /// Opens the chain's documents by id.
    /// </summary>
    public interface IChainCommon
    {
        /// <summary>
        /// Opens the production order with that id.
        /// </summary>
        void OpenProductionOrder(Guid id);
    }
}
