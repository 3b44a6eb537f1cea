/*
 * Builds a print template container for a prepared register document. Header properties come from
 * the document's incoming date, target department and number. Each register item becomes one
 * template item, in the same order.
 */
using System.Collections.Generic;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.UI.PrintTemplates.MultiPrintDialog;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Reports.PreparedRegister;

namespace Brarovo.UI.Production
{
    internal class PreparedRegisterPrintFormFactory : AbstractDocumentPrinterFactory
    {
        protected override IPrintTemplateContainer CreateReportPrinter(AbstractDocument document)
        {
            // Any other document type, including null, yields null.
            if (!(document is PreparedRegisterDocument))
                return null;

            var preparedRegister = (PreparedRegisterDocument)document;

            // A document with no target department gets an empty string in the header.
            string depTo = document.DocDepartmentTo != null ? document.DocDepartmentTo.ToString() : "";

            var properties = new PreparedRegisterTemplateProperties(document.DateIncoming, depTo, document.DocumentNumber);

            var templateItems = new List<PreparedRegisterTemplateItem>();

            foreach (PreparedRegisterItem item in preparedRegister.Items)
            {
                templateItems.Add(new PreparedRegisterTemplateItem(
                    item.Product.Num,
                    item.Product.NameLocal,
                    item.Amount.GetValueOrFakeDefault(),
                    item.AmountUnit.NameLocal,
                    item.CookingPlaceType,
                    item.Session
                    ));
            }

            return new PreparedRegisterTemplateContainer(properties, templateItems);
        }
    }
}
