/*
 * Shows a modal grid of product rows comparing the container the user selected with the one in the
 * price list, and returns which source to use. Each button maps to a source through a dictionary
 * filled in the constructor. Clicking a button stores its source and closes with OK; hovering
 * highlights the matching column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI
{
	internal partial class ConfirmReplenishmentContainerSourceDialog : XtraForm
	{
		public static ReplenishmentContainerSource Confirm(IWin32Window owner, IEnumerable<IReplenishmentContainerSourceRecord> records)
		{
			using (var dialog = new ConfirmReplenishmentContainerSourceDialog())
			{
				dialog.gridProducts.DataSource = records;
				var answer = dialog.ShowDialog(owner);
				// Closing the dialog any way other than a result button falls back to the user's
				// selection.
				return answer == DialogResult.OK ? dialog.result : ReplenishmentContainerSource.SelectedByUser;
			}
		}

		private ReplenishmentContainerSource GetContainerSource(object sender)
		{
			ReplenishmentContainerSource result;
			// Throws if the sender is not a SimpleButton, or is a button missing from the map.
			if (buttonToContainerSources.TryGetValue((SimpleButton) sender, out result))
			{
				return result;
			}

			throw new Framework.Common.BrarovoException("Unknown button");
		}

		private void resultButton_Click(object sender, EventArgs e)
		{
			result = GetContainerSource(sender);
			DialogResult = DialogResult.OK;
		}

		private void resultButton_MouseEnter(object sender, EventArgs e)
		{
			highlight = GetContainerSource(sender);
			// LayoutChanged makes the grid repaint so RowCellStyle picks up the new highlight.
			gridViewProducts.LayoutChanged();
		}

		private void resultButton_MouseLeave(object sender, EventArgs e)
		{
			highlight = null;
			gridViewProducts.LayoutChanged();
		}

		private void gridViewProducts_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// && binds tighter than ||, so a column is colored only when its own source is
			// highlighted; a null highlight colors nothing.
			if (e.Column == columnContainerSelectedByUser && highlight == ReplenishmentContainerSource.SelectedByUser ||
				e.Column == columnContainerAvailableInPriceList && highlight == ReplenishmentContainerSource.AvailableInPriceList)
			{
				e.Appearance.BackColor = highlightColor;
			}
		}

		#region Internal

		private readonly Color highlightColor = Color.SandyBrown;

		private ReplenishmentContainerSource? highlight;
		private ReplenishmentContainerSource result;

		private readonly IDictionary<SimpleButton, ReplenishmentContainerSource> buttonToContainerSources = new Dictionary<SimpleButton, ReplenishmentContainerSource>();

		private ConfirmReplenishmentContainerSourceDialog()
		{
			InitializeComponent();

			// Skipped in the designer, which leaves the map empty.
			if (Brarovo.Common.VsHelper.IsDesigntime)
			{
				return;
			}

			buttonToContainerSources.Add(buttonUseSelectedByUser, ReplenishmentContainerSource.SelectedByUser);
			buttonToContainerSources.Add(buttonUseAvailableInPriceList, ReplenishmentContainerSource.AvailableInPriceList);
		}

		#endregion
	}
}
