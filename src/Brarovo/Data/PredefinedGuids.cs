using System;

namespace Brarovo.Data
{
    /// <summary>
    /// Entities with fixed ids.
    /// </summary>
    public static class PredefinedGuids
    {
        /// <summary>
        /// The EDI system "unspecified": the supplier takes no EDI orders.
        /// </summary>
        public static readonly PredefinedGuid EDI_SYSTEM_UNSPECIFIED_API_GUID = new PredefinedGuid(new Guid("0000000c-0000-0000-0000-000000000001"));
    }

    public class PredefinedGuid
    {
        public PredefinedGuid(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; private set; }
    }
}
