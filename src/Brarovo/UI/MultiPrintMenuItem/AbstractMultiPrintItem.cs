using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.UI.PrintTemplates;

namespace Brarovo.UI.MultiPrintMenuItem
{
    /// <summary>
    /// A printout kind that a list page offers for its selected documents.
    /// </summary>
    public abstract class AbstractMultiPrintItem
    {
        protected AbstractMultiPrintItem(string caption)
        {
            Caption = caption;
        }

        public string Caption { get; }

        /// <summary>
        /// Asks the printout's settings, if it has any, before its documents are printed.
        /// </summary>
        public abstract void PrepareSettings(IWin32Window owner);

        /// <summary>
        /// The printout of the document, or null when there is nothing to print for it.
        /// </summary>
        public abstract IPrintTemplateContainer CreatePrinter(AbstractDocument document);

        public override string ToString()
        {
            return Caption;
        }
    }
}
