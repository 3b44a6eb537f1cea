using System;

namespace Brarovo.Data
{
    /// <summary>
    /// A veterinary certificate: its type, date, series (its name), number and the vet who signed it.
    /// </summary>
    public class Certificate : NamedEntity
    {
        public Certificate(Guid id, LocalizableValue name, string number, string vetName) : base(id, name.Local)
        {
            Number = number;
            VetName = vetName;
        }

        public LocalizableValue Name
        {
            get { return new LocalizableValue(NameLocal); }
            set { NameLocal = value.Local; }
        }

        public bool Type { get; set; }

        public DateTime? Date { get; set; }

        public string Number { get; set; }

        public string VetName { get; set; }

        public Certificate Clone()
        {
            return (Certificate)MemberwiseClone();
        }
    }
}
