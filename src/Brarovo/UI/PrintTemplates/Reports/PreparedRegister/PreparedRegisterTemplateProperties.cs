/*
 * Holds the immutable heading of a prepared register printout: a date that may be null, the
 * department and the document number, all fixed at construction.
 */
using System;

namespace Brarovo.UI.PrintTemplates.Reports.PreparedRegister
{
    /// <summary>
    /// The heading of a prepared register printout.
    /// </summary>
    public class PreparedRegisterTemplateProperties
    {
        public PreparedRegisterTemplateProperties(DateTime? date, string department, string documentNumber)
        {
            Date = date;
            Department = department;
            DocumentNumber = documentNumber;
        }

        public DateTime? Date { get; }

        public string Department { get; }

        public string DocumentNumber { get; }
    }
}
