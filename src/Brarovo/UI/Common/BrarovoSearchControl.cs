using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Common.UI;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.Common
{
    /// <summary>
    /// A search box with buttons to the previous and next match and to clear it; a subclass does the finding. The box
    /// turns red when its text finds nothing.
    /// </summary>
    public class BrarovoSearchControl : XtraUserControl
    {
        protected readonly BrarovoTextEdit textEditSearch;
        protected readonly SimpleButton buttonPrev;
        protected readonly SimpleButton buttonNext;
        protected readonly SimpleButton buttonClearSearch;

        public BrarovoSearchControl()
        {
            textEditSearch = new BrarovoTextEdit { Dock = DockStyle.Fill };
            buttonPrev = new SimpleButton { Text = "<", Dock = DockStyle.Right, Width = 26 };
            buttonNext = new SimpleButton { Text = ">", Dock = DockStyle.Right, Width = 26 };
            buttonClearSearch = new SimpleButton { Text = "x", Dock = DockStyle.Right, Width = 26 };
            textEditSearch.EditValueChanged += (sender, e) => RefreshNavigation();
            textEditSearch.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    Next();
                    e.Handled = true;
                }
            };
            buttonPrev.Click += (sender, e) => Previous();
            buttonNext.Click += (sender, e) => Next();
            buttonClearSearch.Click += (sender, e) => textEditSearch.EditValue = null;
            Controls.AddRange(new Control[] { textEditSearch, buttonPrev, buttonNext, buttonClearSearch });
            Size = new Size(260, 22);
            RefreshNavigation();
        }

        /// <summary>
        /// The text to find, trimmed.
        /// </summary>
        protected string SearchString
        {
            get { return (textEditSearch.Text ?? string.Empty).Trim(); }
        }

        /// <summary>
        /// Called when the text changes: the buttons are enabled while there is a text.
        /// </summary>
        protected virtual void RefreshNavigation()
        {
            buttonPrev.Enabled = buttonNext.Enabled = buttonClearSearch.Enabled = SearchString.Length > 0;
            SetTextColor(true);
        }

        /// <summary>
        /// What the box searches in, when no subclass does the finding.
        /// </summary>
        public ISearchClient SearchClient { get; set; }

        protected virtual void Previous()
        {
            Find(false);
        }

        protected virtual void Next()
        {
            Find(true);
        }

        private void Find(bool forward)
        {
            if (SearchClient != null && SearchString.Length > 0)
            {
                SetTextColor(SearchClient.Find(SearchString, forward));
            }
        }

        protected void SetTextColor(bool found)
        {
            textEditSearch.BackColor = found || SearchString.Length == 0 ? SystemColors.Window : ColorHelper.ErrorBackColor;
        }
    }
}
