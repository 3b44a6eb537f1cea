using System;
using System.Collections.Generic;

namespace Brarovo.UI.PrintTemplates.MultiPrintDialog
{
    /// <summary>
    /// Makes the printouts that a multi-print shows or prints.
    /// </summary>
    public interface IMultiPrintManager
    {
        IList<IPrintTemplateContainer> CreatePrinters();
    }

    /// <summary>
    /// A way to put out a multi-print's printouts (preview them, print them).
    /// </summary>
    public interface IMultiPrintWork : IDisposable
    {
        void Run();
    }

    /// <summary>
    /// Starts a multi-print.
    /// </summary>
    public static class ReportMultiPrintDialog
    {
        public static void StartPrint(IMultiPrintWork work)
        {
            work.Run();
        }
    }
}
