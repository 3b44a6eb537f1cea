using System;

namespace Brarovo.UI.PrintTemplates.Documents.ConsolidatedOrder
{
    /// <summary>
    /// A store (or supplier) column of the consolidated order printout.
    /// </summary>
    public class StoreData
    {
        public StoreData(string code, string name, Guid id)
        {
            Code = code;
            Name = name;
            Id = id;
        }

        public string Code { get; private set; }

        public string Name { get; private set; }

        public Guid Id { get; private set; }
    }
}
