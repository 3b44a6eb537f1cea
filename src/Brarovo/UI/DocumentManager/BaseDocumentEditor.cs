using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.GuiCommon.Properties;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.DocumentManager
{
    /// <summary>
    /// The base of the document editors shown in a tab: shows a document (SetData), saves it on the server
    /// (validate, closed period check, fill, OnBeforeSave, save, OnAfterSave, refresh of the list page)
    /// and asks to save unsaved changes before its tab closes.
    /// </summary>
    public abstract class BaseDocumentEditor : XtraUserControl, ICheckForClose
    {
        protected BaseDocumentEditor(DocumentType documentType)
        {
            EditorDocumentType = documentType;
        }

        protected DocumentType EditorDocumentType { get; }

        /// <summary>
        /// The document shown; null for a new document until the editor makes it.
        /// </summary>
        protected AbstractDocument OpenedDocument { get; set; }

        /// <summary>
        /// Whether the document has never been saved.
        /// </summary>
        protected bool IsNewDocument { get; set; }

        /// <summary>
        /// Whether the editor holds changes that are not saved.
        /// </summary>
        protected bool IsChanged { get; set; }

        protected bool CanView { get; private set; }

        protected bool CanEdit { get; private set; }

        protected bool CanProcess { get; private set; }

        /// <summary>
        /// Whether saving asks the user to confirm it first.
        /// </summary>
        protected virtual bool SaveWithUserConfirmation
        {
            get { return true; }
        }

        /// <summary>
        /// The edit of the document number, which must not be empty.
        /// </summary>
        protected abstract BaseEdit DocumentNumberEdit { get; }

        /// <summary>
        /// Whether the document's time of day may be edited, not only its date.
        /// </summary>
        protected virtual bool IsDateIncomingTimeEditable
        {
            get { return Permission.CAN_EDIT_DOCUMENT_TIME.IsAllowedForCurrentUser; }
        }

        /// <summary>
        /// The id of the tab of the list page that shows documents of this kind.
        /// </summary>
        protected abstract string DocumentManagerTabId { get; }

        /// <summary>
        /// Shows the document (null: a new one), and its number when the editor has not.
        /// </summary>
        public void SetData(AbstractDocument document)
        {
            OpenedDocument = document;
            IsNewDocument = document == null;
            UpdateOpenMode();
            OnSetData();
            if (string.IsNullOrEmpty(DocumentNumberEdit.Text) && OpenedDocument != null)
            {
                DocumentNumberEdit.Text = OpenedDocument.DocumentNumber;
            }
        }

        public virtual bool CheckForClose()
        {
            if (!IsChanged)
            {
                return true;
            }
            var answer = GuiUtil.ShowMessageBox(this, Resources.BaseDocumentEditorSaveChangesQuestion, Resources.GuiUtilQuestionCaption,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel)
            {
                return false;
            }
            return answer == DialogResult.No || SaveDocument(true);
        }

        /// <summary>
        /// Fills the controls from OpenedDocument (making a new document when there is none).
        /// </summary>
        protected abstract void OnSetData();

        protected virtual AbstractDocument CreateNewDocument(Guid documentId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Writes the controls' values into the document to save.
        /// </summary>
        protected abstract void FillDocument(AbstractDocument document);

        /// <summary>
        /// Called when the document is set up in the controls: works out again what the user may do with it and applies that.
        /// </summary>
        protected virtual void OnDocumentSetup()
        {
            UpdateOpenMode();
            ApplyOpenMode();
        }

        /// <summary>
        /// Disables the controls that CanView, CanEdit and CanProcess do not allow.
        /// </summary>
        protected virtual void ApplyOpenMode()
        {
        }

        /// <summary>
        /// The departments the document concerns (their closed period applies).
        /// </summary>
        protected virtual List<DepartmentEntity> GetDepartments()
        {
            var departments = new List<DepartmentEntity>();
            if (OpenedDocument != null && OpenedDocument.DepartmentTo != null)
            {
                departments.Add(OpenedDocument.DepartmentTo);
            }
            return departments;
        }

        protected virtual bool ValidateControlData()
        {
            if (string.IsNullOrWhiteSpace(DocumentNumberEdit.Text))
            {
                GuiUtil.ShowErrorMessage(this, Resources.BaseDocumentEditorEmptyNumberMessage);
                DocumentNumberEdit.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The last word before the filled document goes to the server; false stops the save.
        /// </summary>
        protected virtual bool OnBeforeSave(AbstractDocument newDocument)
        {
            return !SaveWithUserConfirmation
                || GuiUtil.ShowConfirmationDialog(this, Resources.BaseDocumentEditorSaveQuestion, Resources.GuiUtilQuestionCaption) == DialogResult.Yes;
        }

        /// <summary>
        /// Called after a save that got past OnBeforeSave; document is the stored document when saved.
        /// </summary>
        protected virtual void OnAfterSave(bool saved, bool closeAfter, AbstractDocument document)
        {
            if (saved)
            {
                OpenedDocument = document;
            }
        }

        /// <summary>
        /// Saves the document; with closeAfter the editor's tab closes once it is saved.
        /// </summary>
        protected bool Save(bool closeAfter)
        {
            if (!SaveDocument(closeAfter))
            {
                return false;
            }
            if (closeAfter)
            {
                TabManager.INSTANCE.DeleteCurrentTab();
            }
            else
            {
                TabManager.INSTANCE.SetCurrentTabCaption(OpenedDocument.DocumentFullCaption);
            }
            return true;
        }

        private bool SaveDocument(bool closeAfter)
        {
            if (!ValidateControlData())
            {
                return false;
            }
            if (!IsNewDocument && OpenedDocument != null && !IsInOpenPeriod(OpenedDocument.DateIncoming))
            {
                GuiUtil.ShowErrorMessage(this, string.Format(Resources.BaseDocumentEditorClosedPeriodMessage, OpenedDocument.DateIncoming));
                return false;
            }
            var document = OpenedDocument ?? CreateNewDocument(Guid.NewGuid());
            FillDocument(document);
            if (!OnBeforeSave(document))
            {
                OnAfterSave(false, closeAfter, document);
                return false;
            }
            var call = new AsyncCallHelper<AbstractDocument>(this);
            if (!call.Call(ServiceClientFactory.DocumentService.SaveDocument(document)))
            {
                OnAfterSave(false, closeAfter, document);
                return false;
            }
            IsNewDocument = false;
            IsChanged = false;
            OnAfterSave(true, closeAfter, call.Value);
            var documentManager = TabManager.INSTANCE.GetControlById(DocumentManagerTabId) as IRefreshableDocumentManager;
            documentManager?.RefreshGrid();
            return true;
        }

        private void UpdateOpenMode()
        {
            var notDeleted = OpenedDocument == null || OpenedDocument.Status != DocumentStatus.DELETED;
            CanView = true;
            CanEdit = notDeleted && (OpenedDocument == null || IsInOpenPeriod(OpenedDocument.DateIncoming));
            CanProcess = CanEdit;
        }

        private bool IsInOpenPeriod(DateTime date)
        {
            return date >= ClosePeriodUtil.GetOpenPeriodDateForCurrentUser(GetDepartments());
        }
    }
}
