using System;
using Brarovo.Common;

namespace Brarovo.Data
{
    /// <summary>
    /// A legal entity of the corporation; departments belong to one.
    /// </summary>
    public class JurPerson : PersistedEntity
    {
        public JurPerson(Guid id, string name) : base(id)
        {
            Name = name;
        }

        public string Name { get; set; }

        public string Gln { get; set; }

        /// <summary>
        /// The legal entity's GLN; with useCorporationGln, the corporation's when it has none.
        /// </summary>
        public string GetGln(bool useCorporationGln)
        {
            if (!string.IsNullOrEmpty(Gln) || !useCorporationGln)
            {
                return Gln;
            }
            return CompanySetup.Corporation.Gln;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
