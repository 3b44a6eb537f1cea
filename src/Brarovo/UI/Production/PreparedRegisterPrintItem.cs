/*
 * Registers the prepared register print form under its resource name, backed by
 * PreparedRegisterPrintFormFactory.
 */
using Brarovo.UI.MultiPrintMenuItem;
using Brarovo.UI.PrintTemplates;

namespace Brarovo.UI.Production
{
    class PreparedRegisterPrintItem : MultiPrintItem
    {
        public PreparedRegisterPrintItem()
            : base(new PreparedRegisterPrintFormFactory(), Resources.PreparedRegisterDocumentName)
        {
        }
    }
}
