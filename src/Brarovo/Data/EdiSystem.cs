using System;

namespace Brarovo.Data
{
    public enum EdiSystemType
    {
        UNSPECIFIED,
        KONTUR
    }

    /// <summary>
    /// An EDI service through which orders go to suppliers.
    /// </summary>
    public class EdiSystem : NamedEntity
    {
        public EdiSystem(Guid id, string nameLocal, EdiSystemType systemType) : base(id, nameLocal)
        {
            SystemType = systemType;
        }

        public EdiSystemType SystemType { get; private set; }

        /// <summary>
        /// Whether the supplier takes orders through Kontur.
        /// </summary>
        public static bool IsKontur(User supplier)
        {
            return supplier != null && supplier.EdiSystem != null && supplier.EdiSystem.SystemType == EdiSystemType.KONTUR;
        }
    }
}
