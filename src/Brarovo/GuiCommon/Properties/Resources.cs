/*
 * Gives the common GUI parts their localized strings. Each property reads one key from the
 * embedded resource set, in the current UI culture, through a single resource manager made on the
 * first read. A key missing from the resources reads as null rather than throwing, so callers may
 * get null text.
 */
using System.Resources;

namespace Brarovo.GuiCommon.Properties
{
    /// <summary>
    /// The strings of the common GUI parts (editor bases, message boxes, grids, exports).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's name, or lookups throw
                // MissingManifestResourceException.
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Brarovo.GuiCommon.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// Each property reads the key spelled like its own name, so renaming a property needs the
        /// same new key in the resources.
        /// </summary>
        internal static string DocumentHelperOnlyEmptyRowConfirmationMessage
        {
            get { return ResourceManager.GetString("DocumentHelperOnlyEmptyRowConfirmationMessage"); }
        }

        internal static string DocumentHelperWithoutProcessConfirmationCaption
        {
            get { return ResourceManager.GetString("DocumentHelperWithoutProcessConfirmationCaption"); }
        }

        internal static string GuiUtilInfoCaption
        {
            get { return ResourceManager.GetString("GuiUtilInfoCaption"); }
        }

        internal static string GuiUtilQuestionCaption
        {
            get { return ResourceManager.GetString("GuiUtilQuestionCaption"); }
        }

        /// <summary>
        /// These four keys are read separately, so each can be translated on its own.
        /// </summary>
        internal static string RefreshOkCancelApplyPanelRefresh
        {
            get { return ResourceManager.GetString("RefreshOkCancelApplyPanelRefresh"); }
        }

        internal static string RefreshOkCancelApplyPanelOk
        {
            get { return ResourceManager.GetString("RefreshOkCancelApplyPanelOk"); }
        }

        internal static string RefreshOkCancelApplyPanelCancel
        {
            get { return ResourceManager.GetString("RefreshOkCancelApplyPanelCancel"); }
        }

        internal static string RefreshOkCancelApplyPanelApply
        {
            get { return ResourceManager.GetString("RefreshOkCancelApplyPanelApply"); }
        }

        internal static string BaseDocumentEditorSaveQuestion
        {
            get { return ResourceManager.GetString("BaseDocumentEditorSaveQuestion"); }
        }

        internal static string BaseDocumentEditorSaveChangesQuestion
        {
            get { return ResourceManager.GetString("BaseDocumentEditorSaveChangesQuestion"); }
        }

        internal static string BaseDocumentEditorEmptyNumberMessage
        {
            get { return ResourceManager.GetString("BaseDocumentEditorEmptyNumberMessage"); }
        }

        internal static string BaseDocumentEditorClosedPeriodMessage
        {
            get { return ResourceManager.GetString("BaseDocumentEditorClosedPeriodMessage"); }
        }

        internal static string ClosePeriodUtilEmptyDateMessage
        {
            get { return ResourceManager.GetString("ClosePeriodUtilEmptyDateMessage"); }
        }

        internal static string ClosePeriodUtilClosedPeriodMessage
        {
            get { return ResourceManager.GetString("ClosePeriodUtilClosedPeriodMessage"); }
        }

        /// <summary>
        /// The export strings are read on every access, so a change of UI culture takes effect at
        /// the next read.
        /// </summary>
        internal static string ExcelExportDialogTitle
        {
            get { return ResourceManager.GetString("ExcelExportDialogTitle"); }
        }

        internal static string ExcelExportFileFilter
        {
            get { return ResourceManager.GetString("ExcelExportFileFilter"); }
        }

        internal static string ExcelExportDefaultFileName
        {
            get { return ResourceManager.GetString("ExcelExportDefaultFileName"); }
        }

        internal static string ExcelExportSavedMessage
        {
            get { return ResourceManager.GetString("ExcelExportSavedMessage"); }
        }

        /// <summary>
        /// Like the others, this returns null when the current culture and the neutral resources
        /// both lack the key.
        /// </summary>
        internal static string DepartmentEntityAll
        {
            get { return ResourceManager.GetString("DepartmentEntityAll"); }
        }

        internal static string GuiUtilUnsavedDataQuestion
        {
            get { return ResourceManager.GetString("GuiUtilUnsavedDataQuestion"); }
        }

        internal static string GuiUtilWarningCaption
        {
            get { return ResourceManager.GetString("GuiUtilWarningCaption"); }
        }

        internal static string DocumentHelperPastDateQuestion
        {
            get { return ResourceManager.GetString("DocumentHelperPastDateQuestion"); }
        }
    }
}
