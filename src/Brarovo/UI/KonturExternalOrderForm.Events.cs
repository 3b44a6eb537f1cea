/*
 * Handles events for the external order form's grid, editors and buttons. Removing rows through
 * the grid context menu edits the shared recordList, renumbers the items, refreshes gridView and
 * then ensures an empty row is present. Editor changes call OnChanged or UpdatePriceList. Grid
 * cell tooltips are built from container checks, price list validation or the item status. The
 * unbound amount column shows either planned or confirmed amounts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Attributes.Localization;
using Brarovo.Framework.Common;
using Brarovo.Framework.Configuration;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.DocumentManager;
using Brarovo.UI.Production;
using Brarovo.UI.Validation;

namespace Brarovo.UI {
	public partial class KonturExternalOrderForm {
		void gridOrder_ContextAction(object sender, ContextMenuActionArgs arg) {

			if ( arg.Action == ActionType.Remove ) {
				// The placeholder empty row is filtered out, so it is never removed from
				// recordList.
				var records = gridView.GetSelectedRecords<EdiOrderItem>()
					.Where( record => !record.IsEmptyRecord ).ToList();
				if ( records.Any() ) {
					recordList.RemoveAll( records );
					// The list is changed and renumbered before RefreshData, so the grid redraws
					// from the updated numbering.
					UpdateItemsNumeration();
					OnChanged();
					gridView.RefreshData();
					CurrentRowChanged();
				}
				// Runs even when nothing was removed.
				AddEmptyRow();
			}
		}

		void checkEditProcessed_CheckedChanged( object sender, EventArgs e ) {
			OnChanged();
		}

		private void dateEditDate_DateTimeChanged( object sender, EventArgs e ) {
			OnChanged();
		}

		private void dateEditDate_EditValueChanged( object sender, EventArgs e ) {
			UpdatePriceList( false );
		}

		private void buttonCalculateReplenishments_Click( object sender, EventArgs e ) {
			// The form is passed as both constructor arguments.
			var replenisher = new StoreReplenisher( this, this );
			replenisher.Replenish();
		}

		private void toolTipController_GetActiveObjectInfo( object sender, ToolTipControllerGetActiveObjectInfoEventArgs e ) {
			var hitInfo = gridView.CalcHitInfo( e.ControlMousePosition );
			// Only data cells get tooltips; in any other hit area e.Info stays unset and no
			// tooltip is shown.
			if ( hitInfo.HitTest != BandedGridHitTest.RowCell ) {
				return;
			}

			var record = gridView.GetRow( hitInfo.RowHandle ) as EdiOrderItem;
			if ( record == null ) {
				return;
			}

			var column = hitInfo.Column;
			// Keying the tooltip object by row handle and column lets DevExpress treat each cell
			// as a separate tooltip target.
			var cellToolTip = new CellToolTipInfo( hitInfo.RowHandle, hitInfo.Column, "cell" );

			string toolTipText = null;

			// Order of priority: a container capacity mismatch wins on the package type column, so
			// that cell skips price list validation. Next comes price list validation for the
			// supplier and package columns. The item status is the fallback.
			if ( ReferenceEquals( column, columnPackageType ) && record.IsContainerCapacityIncorrect ) {
				toolTipText = record.Container == null ?
					Resources.KonturExternalOrderFormMissingContainerToolTip :
					string.Format( Resources.KonturExternalOrderFormDifferentContainerCapacityToolTip,
						record.Container.Count, record.OnePlaceAmount, record.Product.MainUnit );
			} else if ( ReferenceEquals( column, columnSupplierProductCode ) || ReferenceEquals( column, columnSupplierProduct ) || ReferenceEquals( column, columnPackageType ) ) {
				var validationResult = ValidateByPriceList( record );
				if ( validationResult.ValidationResultType != ValidationResultType.Valid ) {
					toolTipText = validationResult.ToolTipText;
				}
			}

			if ( toolTipText == null ) {
				switch ( record.Status ) {
					case EdiOrderItemStatus.NotConfirmed:
						toolTipText = Resources.EdiOrderItemNotConfirmed;
						break;
					case EdiOrderItemStatus.Changed:
						toolTipText = Resources.EdiOrderItemChanged;
						break;
					case EdiOrderItemStatus.Rejected:
						toolTipText = Resources.EdiOrderItemRejected;
						break;
					// Statuses other than the three listed produce no tooltip.
					default:
						return;
				}
			}

			e.Info = new ToolTipControlInfo( cellToolTip, toolTipText );
		}

		void buttonUpdateStoreBalances_Click( object sender, EventArgs e ) {
			UpdateStoreBalances();
		}

		#region --//--  ОТОБРАЖЕНИЕ ЗНАЧЕНИЙ  --//--

		void gridView_CustomUnboundColumnData( object sender,  CustomColumnDataEventArgs e ) {
			// Only reading is handled, so edits to the unbound column are not stored.
			if ( !e.IsGetData )
				return;

			EdiOrderItem record = e.Row as EdiOrderItem;
			if ( record == null ) {
				return;
			}
			if (ReferenceEquals(e.Column, columnAmountInMeasureUnit)) {
				if (record.Product == null) {
					// A row with no product shows zero.
					e.Value = Decimal.Zero;
					return;
				}

				// Once a response is received, confirmed amounts replace ordered ones. In both
				// cases the raw amount is used when IsAmountEqualsAmountInPacking(false) is true;
				// otherwise the primary-unit amount is shown.
				if (IsResponseReceived) {
					e.Value = record.IsAmountEqualsAmountInPacking(false)
						? record.ConfirmedAmount
						: record.ConfirmedAmountInPrimaryUnits;
				} else {
					e.Value = record.IsAmountEqualsAmountInPacking(false)
						? record.Amount
						: record.AmountInPrimaryUnits;
				}
			}
		}
		#endregion

		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
