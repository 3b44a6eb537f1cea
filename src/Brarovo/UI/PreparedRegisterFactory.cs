/*
 * Opens prepared register documents as docked tabs through the shared TabManager in three modes: a
 * blank new document, an existing document, or a copy of an existing document. Each method creates
 * a new form and adds or selects its page. It then fills the form with SetData, and the two
 * methods that take a document also call UpdateForNewDocument.
 */
using System;
using System.Windows.Forms;
using Brarovo.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common.ControlExtentions;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.Production;

namespace Brarovo.UI
{
    public class PreparedRegisterFactory
    {
        public void ShowNewPreparedRegister()
        {
            var preparedRegisterForm = new PreparedRegisterForm
            {
                Dock = DockStyle.Fill
            };
            // A random key gives each new blank document its own page key.
            TabManager.INSTANCE.AddOrSelectPage(
                preparedRegisterForm,
                Resources.PreparedRegisterDocumentName,
                Guid.NewGuid().ToString(),
                ControlExtensions.CheckForClose);
            preparedRegisterForm.SetData(null);
        }

        public void OpenPreparedRegiste(PreparedRegisterDocument preparedRegister)
        {
            var preparedRegisterForm = new PreparedRegisterForm
            {
                Dock = DockStyle.Fill
            };
            // The document id is the page key, so opening the same document again passes the same
            // key.
            TabManager.INSTANCE.AddOrSelectPage(
                preparedRegisterForm,
                preparedRegister.DocumentFullCaption,
                preparedRegister.Id.ToString(),
                ControlExtensions.CheckForClose);
            preparedRegisterForm.SetData(preparedRegister);
            preparedRegisterForm.UpdateForNewDocument(false);
        }

        public void OpenPreparedRegisterAsNew(PreparedRegisterDocument preparedRegister)
        {
            var preparedRegisterForm = new PreparedRegisterForm
            {
                Dock = DockStyle.Fill
            };
            // The copy reuses the source document's id as its page key but shows the generic
            // document name as its caption.
            TabManager.INSTANCE.AddOrSelectPage(
                preparedRegisterForm,
                Resources.PreparedRegisterDocumentName,
                preparedRegister.Id.ToString(),
                ControlExtensions.CheckForClose);
            preparedRegisterForm.SetData(preparedRegister);
            // при создании копии, обновим заголовок окна и  статус документа
            preparedRegisterForm.UpdateForNewDocument(true);
        }
    }
}
