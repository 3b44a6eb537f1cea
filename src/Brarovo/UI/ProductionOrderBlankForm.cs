/*
 * Edits one production order blank (its name, comment, validity dates, order time limits and
 * tabbed list of product rows) inside an application tab, as a new blank, a copy of an existing
 * one, or an existing one opened for editing or viewing. The constructors prepare the blank
 * object, then CreateForm builds the designer controls and SetupControls copies the blank into the
 * editors and hands its rows to blankControl, whose grid, tab control and model all later handlers
 * work through. Edits in editors, grid cells, drag and drop and menus set the isChanged flag
 * through OnDocumentChanged, which also enables or disables Apply. OK and Apply run SaveBlank,
 * which validates, writes the editors back into the blank, sends a create or update call to the
 * production order blank service and raises OnUpdateBlank.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Controls.Completion;
using Brarovo.UI.Common.Controls.DropDownMemo;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Common.Helpers;
using Container = Brarovo.Data.Container;

namespace Brarovo.UI {
    /// <summary>
    /// Hosted as a tab page: ICheckForClose lets the tab host ask before closing, and
    /// IBrarovoOkCancelApply receives the OK, Cancel and Apply buttons of panelOkCancelApply, which
    /// SetupControls points back at this control.
    /// </summary>
    public class ProductionOrderBlankForm : DevExpress.XtraEditors.XtraUserControl, ICheckForClose, IBrarovoOkCancelApply {
        /// <summary>
        /// Dirty flag, written only through OnDocumentChanged; CheckForClose asks before discarding
        /// when it is set.
        /// </summary>
        private bool isChanged;
        /// <summary>
        /// The blank being edited; for a copy this is the deep clone, never the source blank, so
        /// the source stays untouched until saved elsewhere.
        /// </summary>
        private readonly ProductionOrderBlank productionOrderBlank;
        /// <summary>
        /// Chooses create over update in SaveBlank; true for new blanks and copies, and cleared
        /// after the first save so later Apply clicks send updates.
        /// </summary>
        private bool isNewBlank;
        /// <summary>
        /// Handler signature for OnUpdateBlank; newBlank is true only when the save that raised it
        /// was a create.
        /// </summary>
        public delegate void UpdateBlank(ProductionOrderBlank blank, bool newBlank);

        public event UpdateBlank OnUpdateBlank;

        /// <summary>
        /// Shared with InitializeComponent-wired handlers: control_EditValueChanged and
        /// gvStoreForm_CellValueChanged read its Suppress flag before marking the document changed.
        /// </summary>
        private readonly EventSuppressor eventSuppressor = new EventSuppressor();
        /// <summary>
        /// Set only by the constructor; a copy is always editable even if readOnly was passed as
        /// true.
        /// </summary>
        private readonly bool readOnly;
        /// <summary>
        /// Lower bound set on the end date editor: today's business start for new blanks and
        /// copies, the blank's own DateStart when editing an existing one.
        /// </summary>
        private readonly DateTime minStartDate;
        /// <summary>
        /// Bit 32 of DragEventArgs.KeyState, which Windows Forms sets while the Alt key is held;
        /// both drop handlers act only when it is set.
        /// </summary>
        private const int AltPressedMask = 0x20;
        /// <summary>
        /// Working copies of the blank's two order time limits; buttonPeriodShowMode_Click replaces
        /// them and SaveBlank writes them back.
        /// </summary>
        private OrderTimeLimit orderTimeLimitPreEnd;
        private OrderTimeLimit orderTimeLimitEnd;
        /// <summary>
        /// Row under the mouse at the last grid mouse-down, or null when the press was not on a
        /// data row; gridControl_MouseMove starts a row drag from it.
        /// </summary>
        private GridHitInfo hitInfoDrag;
        /// <summary>
        /// Tab page under the mouse at the last tab mouse-down, or null; it is the page
        /// tabControl_DragDrop moves.
        /// </summary>
        private XtraTabHitInfo tabHitInfo;

        /// <summary>
        /// New blank for the given department: valid from today's business start with no end
        /// (MaxDate), empty name, and the current user as both creator and last editor.
        /// </summary>
        public ProductionOrderBlankForm(DepartmentEntity department) {
            minStartDate = DateTimeUtils.BusinessStartDateTime(DateTime.Now);
            var dateStart = minStartDate;
            var dateEnd = DateTimeServerConstants.MaxDate;
            var curUser = ServerSession.CurrentSession.GetCurrentUser();
            productionOrderBlank = new ProductionOrderBlank(Guid.NewGuid(), dateStart, dateEnd) {
                UserCreatedBlank = curUser,
                UserChangedBlank = curUser,
                BlankName = String.Empty,
                Department = department
            };
            isNewBlank = true;
            CreateForm();
        }
        /// <summary>
        /// With copy set, the source is deep-cloned under a new Guid, its period restarted from
        /// today's business start with no end, undeleted and re-attributed to the current user,
        /// then saved as new; otherwise the given instance is edited in place.
        /// </summary>
        public ProductionOrderBlankForm(ProductionOrderBlank productionBlank, bool copy, bool readOnly) {
            this.readOnly = readOnly;
            if (copy) {
                minStartDate = DateTimeUtils.BusinessStartDateTime(DateTime.Now);
                this.readOnly = false;
                var dateStart = minStartDate;
                var curUser = ServerSession.CurrentSession.GetCurrentUser();
                productionOrderBlank = (ProductionOrderBlank) productionBlank.DeepClone(Guid.NewGuid());
                productionOrderBlank.DateStart = dateStart;
                productionOrderBlank.DateEnd = DateTimeServerConstants.MaxDate;
                productionOrderBlank.Deleted = false;
                productionOrderBlank.UserCreatedBlank = curUser;
                isNewBlank = true;
            } else {
                productionOrderBlank = productionBlank;
                minStartDate = productionBlank.DateStart;
            }
            CreateForm();
        }
        #region LayoutControl

        /// <summary>
        /// Null when the end date editor is empty or holds DateTime.MinValue; SetupControls shows
        /// MaxDate as null here and SaveBlank turns null back into MaxDate, so "no end"
        /// round-trips.
        /// </summary>
        private DateTime? DateEnd {
            get { return brarovoDateEditDateEnd.EditValue == null || brarovoDateEditDateEnd.DateTime == DateTime.MinValue ? (DateTime?)null : brarovoDateEditDateEnd.DateTime; }
            set { brarovoDateEditDateEnd.EditValue = value; }
        }

        #endregion LayoutControl

        #region Create_Setup
        /// <summary>
        /// InitializeComponent must run first, because SetupControls reads controls it creates; the
        /// setup runs through eventSuppressor.Exec so loading values into editors is not treated as
        /// a user edit.
        /// </summary>
        private void CreateForm() {
            InitializeComponent();
            eventSuppressor.Exec(SetupControls);
        }
        /// <summary>
        /// Wires grid and tab events, loads the blank into the editors and blankControl, then locks
        /// everything in read-only mode or applies the store filter otherwise; the finally block
        /// resets the dirty flag and disables Apply even if setup throws.
        /// </summary>
        private void SetupControls() {
            try {
                panelOkCancelApply.Invoker = this;
                blankControl.OnUpdateBlankTab += BlankTabUpdated;
                // gridView and gridControl are borrowed from blankControl here rather than created
                // by the designer, so every grid handler depends on this assignment.
                gridView = blankControl.GridView;
                gridControl = blankControl.BrarovoGrid;

                columnProduct = gridView.Columns["Product"];
                columnContainer = gridView.Columns["Container"];
                TuneProductIdColumn();
                // Editing editors, drag and drop, key handling and the grid popup menu are wired
                // only for editable blanks; read-only blanks keep just focus and cell-change
                // handling.
                if (!readOnly) {
                    columnProduct.ColumnEdit = repositoryCompletionProduct;
                    repositoryCompletionProduct.EditValueChanged += rcProduct_EditValueChanged;

                    comboBoxProductContainer.EditValueChanged += comboBoxProductContainer_EditValueChanged;
                    columnContainer.ColumnEdit = comboBoxProductContainer;

                    // Инициализируем вход по закладкам
                    tabControl = blankControl.TabControl;
                    tabControl.ContextMenu = contextTabMenu;
                    tabControl.DragDrop += tabControl_DragDrop;
                    tabControl.MouseMove += tabControl_MouseMove;
                    tabControl.MouseDown += tabControl_MouseDown;
                    tabControl.DragOver += xtraTabControl1_DragOver;

                    // добавляем возможность перетаскивать блюда
                    gridControl.DragDrop += gridControl_DragDrop;
                    gridControl.MouseMove += gridControl_MouseMove;
                    gridControl.MouseDown += gridControl1_MouseDown;
                    gridControl.DragOver += gridControl_DragOver;
                    gridControl.KeyDown += GridControlKeyDown;

                    blankControl.GridView.PopupMenuShowing += GridView_PopupMenuShowing;
                    blankControl.GridView.ShowingEditor += gridViewStoreForm_ShowingEditor;
                }
                blankControl.GridView.FocusedDataRecordChanged += gridView_FocusedDataRecordChanged;

                blankControl.GridView.CellValueChanged += gvStoreForm_CellValueChanged;
                blankControl.GridView.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;

                memoComment.EditValue = productionOrderBlank.Comment;
                brarovoDateEditDateStart.DateTime = productionOrderBlank.DateStart;
                // A start date already in the past is frozen, so an existing blank's start cannot
                // be changed once it has begun.
                if(productionOrderBlank.DateStart.Date < DateTime.Now.Date) {
                    brarovoDateEditDateStart.Enabled = false;
                }
                brarovoDateEditDateEnd.Properties.MinValue = minStartDate;
                var dateEnd = productionOrderBlank.DateEnd;
                // MaxDate or later means open-ended and is shown as an empty end date.
                if (dateEnd >= DateTimeServerConstants.MaxDate) {
                    DateEnd = null;
                } else {
                    DateEnd = dateEnd;
                }

                textEditName.Text = productionOrderBlank.BlankName;

                orderTimeLimitPreEnd = productionOrderBlank.OrderLimitTime;
                orderTimeLimitEnd = productionOrderBlank.OrderEndTime;
                blankControl.SetData(productionOrderBlank, true, false);
                blankControl.ReadOnly = readOnly;

                InitProductCompletion();
                completionStores.Properties.DataModel = BrarovoCompletionModels.INSTANCE.CreateAnyStoreIncludingAll();

                if (readOnly) {
                    brarovoDateEditDateStart.Enabled = false;
                    brarovoDateEditDateEnd.Enabled = false;
                    panelOkCancelApply.ButtonApply.Enabled = false;
                    columnProduct.OptionsColumn.ReadOnly = true;
                    memoComment.Enabled = false;
                    textEditName.Enabled = false;
                    blankControl?.SetNewItemRowVisible(false);
                    buttonAddTab.Enabled = false;
                    buttonEditTab.Enabled = false;
                    buttonDeleteTab.Enabled = false;
                    buttonUp.Enabled = false;
                    buttonDown.Enabled = false;
                    buttonPeriodShowMode.Enabled = false;
                    completionStores.Enabled = false;
                } else {
                    SetItemsByStore();
                }

                // The product listener is removed again in ProductionOrderBlankForm_Disposed;
                // without that the entity manager would keep calling into a disposed control.
                EntityManager.INSTANCE.AddListener<Product>(OnProductUpdated);
                Disposed += ProductionOrderBlankForm_Disposed;
            } finally {
                OnDocumentChanged(false);
            }
        }

        /// <summary>
        /// Makes the ProductArticle column editable with its own completion editor filtered by
        /// blankControl; read-only blanks keep the column as blankControl set it up.
        /// </summary>
        private void TuneProductIdColumn() {
            if (readOnly) {
                return;
            }
            GridColumn productArticleColumn = blankControl.GridView.Columns["ProductArticle"];
            RepositoryItemBrarovoCompletion completionEditor = new RepositoryItemBrarovoCompletion();
            ProductCompletionModel productCompletionModel = BrarovoCompletionModels.INSTANCE.CreateProductionOrderProductArticle();
            blankControl.AddProductCompletionFilter(productCompletionModel);
            completionEditor.DataModel = productCompletionModel;
            completionEditor.EditValueChanged += columnEditor_EditValueChanged;
            productArticleColumn.ColumnEdit = completionEditor;
            productArticleColumn.OptionsColumn.ReadOnly = false;
            productArticleColumn.OptionsColumn.AllowEdit = true;
            productArticleColumn.OptionsColumn.AllowFocus = true;
        }

        private void ProductionOrderBlankForm_Disposed(object sender, EventArgs e) {
            EntityManager.INSTANCE.RemoveListener<Product>(OnProductUpdated);
        }

        /// <summary>
        /// Rebuilds the container choices only when an update arrives for the product of the
        /// currently selected row; other events and products are ignored.
        /// </summary>
        private void OnProductUpdated(Product entity, EntityEventType eventType) {
            BlankItem currentItem = blankControl.GetSelectedItem();
            if (eventType == EntityEventType.UPDATED && gridView != null && Equals(currentItem.Product, entity)) {
                UpdateComboBoxProductContainerItems(currentItem);
            }
        }

        /// <summary>
        /// Fills the container combo for one row. An empty choice is offered if no row of this
        /// product uses the empty container yet, or if this row itself has none; the row's own
        /// container is always offered, plus the product's non-deleted containers not used by the
        /// model. Example: containers A, B, C, model reports A and empty used, row has A: no empty
        /// choice, list becomes A, B, C after sorting.
        /// </summary>
        private void UpdateComboBoxProductContainerItems(BlankItem item) {
            var product = item.Product;
            comboBoxProductContainer.Items.Clear();
            if (product == null) {
                // A row without a product can only take the empty container.
                comboBoxProductContainer.Items.Add(Container.GetEmptyContainer());
                return;
            }

            var usedContainers = blankControl.Model.GetUsedContainers(product).ToArray();
            if (!usedContainers.Any(Container.IsNullOrEmpty) || Container.IsNullOrEmpty(item.Container)) {
                comboBoxProductContainer.Items.Add(Container.GetEmptyContainer());
            }
            var containers = new List<Container>(product.NonDeletedContainers.Count);
            if (!Container.IsNullOrEmpty(item.Container)) {
                containers.Add(item.Container);
            }
            if (product.NonDeletedContainers.Any()) {
                containers.AddRange(product.NonDeletedContainers.Where(container => !usedContainers.Contains(container)));
            }

            // Sorting relies on Container's own ordering, so the row's current container is placed
            // by that order rather than first.
            containers.Sort();
            comboBoxProductContainer.Items.AddRange(containers);
        }


        #endregion
        #region [+] InitProductCompletion ()

        /// <summary>
        /// Инициализация поиска по продуктам
        /// </summary>
        private void InitProductCompletion() {
            ProductCompletionModel compModel = BrarovoCompletionModels.INSTANCE.CreateProductionOrderProduct();
            blankControl.AddProductCompletionFilter(compModel);
            repositoryCompletionProduct.DataModel = compModel;
        }

        #endregion [-] InitProductCompletion ()
        #region [+] rcProduct_EditValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Commits the typed product at once so CellValueChanged runs while the editor is still
        /// open and refreshes the container list.
        /// </summary>
        private void rcProduct_EditValueChanged(object sender, EventArgs e) {
            gridView.PostEditor();
        }

        #endregion [-] rcProduct_EditValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Selecting by article sets the focused row's product directly; a value that is not a
        /// Product, or no focused row, leaves the row unchanged.
        /// </summary>
        private void columnEditor_EditValueChanged(object sender, EventArgs e) {
            var completion = sender as BrarovoCompletion;
            if (completion == null) return;
            var item = gridView.GetFocusedRow<BlankItem>();
            if (item == null) return;
            var product = completion.EditValue as Product;
            if (product == null) return;
            item.Product = product;
            gridView.PostEditor();
        }

        #region BlankControl
        /// <summary>
        /// Raised by blankControl; one flag turns OK, Apply, the new-item row and the tab and move
        /// buttons on or off together.
        /// </summary>
        private void BlankTabUpdated(bool enable) {
            panelOkCancelApply.ButtonApply.Enabled = enable;
            panelOkCancelApply.ButtonOK.Enabled = enable;
            blankControl?.SetNewItemRowVisible(enable);
            buttonEditTab.Enabled = enable;
            buttonDeleteTab.Enabled = enable;
            toolStripMenuTabRename.Enabled = enable;
            toolStripMenuTabDelete.Enabled = enable;
            buttonUp.Enabled = enable;
            buttonDown.Enabled = enable;
        }
        #endregion
        #region [+] gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)

        /// <summary>
        /// Negative handles are group or new-item rows, which carry no BlankItem to prepare.
        /// </summary>
        private void gridView_FocusedDataRecordChanged(object sender, FocusedDataRecordChangedEventArgs e) {
            if (e.FocusedRowHandle < 0) return;
            UpdateItemType(blankControl.GridView.GetFocusedRow<BlankItem>());
        }
        /// <summary>
        /// Re-attaches the product completion editor and rebuilds the container choices for the
        /// given row, so the editors match the row about to be edited.
        /// </summary>
        private void UpdateItemType(BlankItem rec) {
            if (rec == null) return;

            // Инициализируем Column.ColumnEdit
            // Set completion and combo box for current record
            columnProduct.ColumnEdit = repositoryCompletionProduct;

            if (comboBoxProductContainer.Items != null)
                UpdateComboBoxProductContainerItems(rec);
        }

        /// <summary>
        /// Refreshes the editors for the focused row and refuses to open the container combo when
        /// it would offer at most one choice and the row has no container yet.
        /// </summary>
        private void gridViewStoreForm_ShowingEditor(object sender, CancelEventArgs e) {
            var item = gridView.GetFocusedRow<BlankItem>();
            if (item == null) return;
            UpdateItemType(item);
            if (blankControl.GridView.FocusedColumn == columnContainer
                && comboBoxProductContainer.Items.Count <= 1
                && item.Container == null) {
                e.Cancel = true;
            }
        }
        #endregion [-] gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)

        /// <summary>
        /// Marks the document changed unless the column is one blankControl reports as checked or
        /// events are suppressed; a change in the product column also rebuilds that row's container
        /// choices.
        /// </summary>
        private void gvStoreForm_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            if (!blankControl.IsColumnChecked(e.Column) && !eventSuppressor.Suppress) {
                OnDocumentChanged(true);
            }

            if (gridView.FocusedColumn == columnProduct) {
                var item = gridView.GetFocusedRow<BlankItem>();
                if (item != null) {
                    UpdateComboBoxProductContainerItems(item);
                }
            }
        }

        /// <summary>
        /// Insert adds a row before the focused one and Down on the last row appends one; both then
        /// open the product editor. Example: with 5 rows, Down on handle 4 appends a sixth row.
        /// </summary>
        private void GridControlKeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Insert) {
                AddProductToGrid(true);
                gridView.FocusedColumn = columnProduct;
                gridView.ShowEditor();
            } else if (e.KeyCode == Keys.Delete) {
                DeleteSelectedItem();
            } else if (e.KeyCode == Keys.Down) {
                if (gridView.FocusedRowHandle == gridView.RowCount - 1) {
                    AddProductToGrid(false);
                    gridView.FocusedColumn = columnProduct;
                    gridView.ShowEditor();
                }
            }
        }

        #region [+] CheckForClose()
        /// <summary>
        /// Returns true when there are no unsaved changes or the user agrees to discard them; when
        /// closing proceeds and another tab is current, the tab registered under
        /// ProductionOrderBlankTabControl.id is selected again.
        /// </summary>
        public bool CheckForClose() {
            string curTabId = ProductionOrderBlankTabControl.id;
            bool saveDataResult = !isChanged || GuiUtil.ContinueWithUnsavedData(this) == DialogResult.Yes;
            if (saveDataResult && TabManager.INSTANCE.GetCurrentTabId() != null && TabManager.INSTANCE.GetCurrentTabId() != curTabId) {
                UserControl blank = TabManager.INSTANCE.GetControlById(curTabId);
                if (blank != null)
                    TabManager.INSTANCE.AddOrSelectPage(blank, string.Empty, curTabId, null);
            }

            return saveDataResult;
        }
        #endregion [+] CheckForClose()

        #region [+] SaveBlank()

        /// <summary>
        /// True when no other non-deleted blank of the same department has exactly this name; the
        /// blank's own Id is excluded so saving under an unchanged name passes.
        /// </summary>
        private bool IsUniqueBlank(string name) {
            return EntityManager.INSTANCE
                .GetAllNotDeleted<ProductionOrderBlank>()
                .Where(blank => Equals(blank.Department, productionOrderBlank.Department))
                .All(blank => blank.BlankName != name || Equals(blank.Id, productionOrderBlank.Id));
        }

        /// <summary>
        /// An empty end date always passes, and an end equal to the start passes; for start on the
        /// 10th and end on the 9th it returns false.
        /// </summary>
        private bool IsCorrectDateEnd() {
            var dateEnd = DateEnd;
            if (dateEnd == null) {
                return true;
            }

            return !(dateEnd < brarovoDateEditDateStart.DateTime);
        }

        /// <summary>
        /// Runs the checks in order (name present, name unique unless the user confirms, end not
        /// before start, at least one product, no duplicate product and container) and stops at the
        /// first failure after showing its message.
        /// </summary>
        private bool CheckBeforeSaving() {
            var name = textEditName.Text.Trim();
            if (name.IsNullOrWhiteSpace()) {
                GuiUtil.ShowErrorMessage(this, Production.Resources.ProductionOrderBlankFormBlankNameIsEmptyErrorMessage);
                textEditName.Focus();
                return false;
            }

            if (!IsUniqueBlank(name)) {
                if (GuiUtil.ShowOkCancelMessageBox(
                        MainFormInstance.MainForm,
                        string.Format(Production.Resources.ProductionOrderBlankFormBlankWithSameNameForSameExecutorAlreadyExistErrorMessage, name,
                            productionOrderBlank.Department)) != DialogResult.OK) {
                    return false;
                }
            }

            if (!IsCorrectDateEnd()) {
                // Guards the DateEnd.Value used in the message below.
                if(!DateEnd.HasValue) {
                    throw new ArgumentNullException("DateEnd");
                }
                GuiUtil.ShowErrorMessage(this, string.Format(Production.Resources.ProductionOrderBlankFormIncorectTimePeriodErrorMessage, DateEnd.Value.ToShortDateString(), brarovoDateEditDateStart.DateTime.ToShortDateString()));
                brarovoDateEditDateStart.Focus();
                brarovoDateEditDateStart.ShowPopup();
                return false;
            }

            // Rows without a product are ignored, so a blank holding only empty rows is rejected.
            if (blankControl.Model.AllTabsItems.Where(item => item.Product != null).IsEmpty()) {
                GuiUtil.ShowErrorMessage(this, Production.Resources.ProductionOrderBlankFormCanNotSaveFormWithEmptyProductList);
                return false;
            }

            var dublicatedProduct = blankControl.Model.GetDuplicateProducts().FirstOrDefault();
            if (dublicatedProduct != null) {
                GuiUtil.ShowErrorMessage(this, String.Format(Production.Resources.ProductionOrderBlankFormDoubledProduct, dublicatedProduct.Product, dublicatedProduct.Container));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when validation fails. On success the editors are copied into the
        /// blank, its tabs are cleared and rebuilt by blankControl.FillDocument, and a create or
        /// update call goes to the service through AsyncCallHelper before OnUpdateBlank is raised.
        /// </summary>
        private bool SaveBlank() {
            if (!CheckBeforeSaving()) return false;

            // The dirty flag is cleared before the blank is rewritten, so Apply is disabled during
            // the save.
            OnDocumentChanged(false);
            productionOrderBlank.DateStart = brarovoDateEditDateStart.DateTime;
            productionOrderBlank.DateChanged = DateTime.Now;
            productionOrderBlank.DateEnd = brarovoDateEditDateEnd.EditValue != null && brarovoDateEditDateEnd.DateTime != DateTime.MinValue ? brarovoDateEditDateEnd.DateTime : DateTimeServerConstants.MaxDate;
            productionOrderBlank.OrderLimitTime = orderTimeLimitPreEnd;
            productionOrderBlank.OrderEndTime = orderTimeLimitEnd;

            productionOrderBlank.BlankName = textEditName.Text.Trim();
            // Clearing first keeps FillDocument from appending onto the previously saved tabs.
            productionOrderBlank.BlankTabs.Clear();
            blankControl.FillDocument(productionOrderBlank);

            productionOrderBlank.UserChangedBlank = ServerSession.CurrentSession.GetCurrentUser();
            productionOrderBlank.Comment = memoComment.EditValue != null ? memoComment.EditValue.ToString() : string.Empty;
            AsyncCallHelper helper = new AsyncCallHelper(this);
            if (isNewBlank) {
                var createProductionOrderBlankCall = ServiceClientFactory.ProductionOrderBlankService.CreateProductionOrderBlank(new ByValue<ProductionOrderBlank>(productionOrderBlank));
                helper.Call(createProductionOrderBlankCall);
            } else {
                var updateProductionOrderBlankCall = ServiceClientFactory.ProductionOrderBlankService.UpdateProductionOrderBlank(new ByValue<ProductionOrderBlank>(productionOrderBlank));
                helper.Call(updateProductionOrderBlankCall);
            }
            // The pre-save value is kept so listeners learn whether this save created the blank,
            // while the flag itself switches to update for later saves.
            var createdBlank = isNewBlank;
            isNewBlank = false;
            OnUpdateBlank?.Invoke(productionOrderBlank, createdBlank);
            return true;
        }
        #endregion [-] SaveBlank()

        #region DragDrop
        #region MoveBlankItem
        /// <summary>
        /// Records the pressed data row as a drag source; presses on group rows, headers or empty
        /// space clear it.
        /// </summary>
        private void gridControl1_MouseDown(object sender, MouseEventArgs e) {
            if (readOnly) {
                return;
            }

            hitInfoDrag = blankControl.GridView.CalcHitInfo(new Point(e.X, e.Y));
            if (hitInfoDrag.RowHandle < 0) {
                hitInfoDrag = null;
            }
        }

        private void gridControl_MouseMove(object sender, MouseEventArgs e) {
            if (readOnly) {
                return;
            }

            if (hitInfoDrag == null) return;
            // определение перетаскивания
            if (e.Button != MouseButtons.Left) return;
            // Builds a system drag-size rectangle centred on the press point; only leaving it
            // starts the drag. Example: DragSize 4x4 and press at (100,50) give a box from
            // (98,48), so moving to (103,50) starts a drag carrying the row handle and the grid.
            Rectangle dragRegion = new Rectangle(new Point(hitInfoDrag.HitPoint.X - SystemInformation.DragSize.Width / 2, hitInfoDrag.HitPoint.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
            if (!dragRegion.Contains(new Point(e.X, e.Y)) && hitInfoDrag.InRow)
                blankControl.BrarovoGrid.DoDragDrop(new object[] { hitInfoDrag.RowHandle, blankControl.BrarovoGrid }, DragDropEffects.All);
        }

        /// <summary>
        /// Returns the dragged row handle, -1 when the data holds no integer handle, or -2 when
        /// there is no object array or the drop target is not this grid.
        /// </summary>
        private int GetDragObject(object sender, IDataObject data) {
            // Проверка на возможность перетаскивания
            var objs = data.GetData(typeof(object[])) as object[];
            if (objs == null || !sender.Equals(blankControl.BrarovoGrid)) return -2; //Если перетаскиваемый объект null или перетаскивание не из грида блюд, то не разрешаем перетаскивать
            //Получение Drag-объекта
            object dragObject = objs[0]; //Handle строки при переносе внутри грида
            if (dragObject is int)
                return (int)dragObject;
            return -1;
        }

        private void gridControl_DragOver(object sender, DragEventArgs e) {
            if (readOnly) {
                return;
            }

            var hite = gridView.CalcHitInfo(blankControl.BrarovoGrid.PointToClient(new Point(e.X, e.Y)));
            int dragObject = GetDragObject(sender, e.Data);
            // Allows a drop only over a different data row; Alt selects Copy, otherwise Move is
            // shown.
            e.Effect = hite.InRow && dragObject >= 0 && dragObject != hite.RowHandle ? ((e.KeyState & AltPressedMask) != 0 ? DragDropEffects.Copy : DragDropEffects.Move) : DragDropEffects.None;
        }

        private void gridControl_DragDrop(object sender, DragEventArgs e) {
            if (readOnly) {
                return;
            }

            // The drop acts only while Alt is held.
            if ((e.KeyState & AltPressedMask) == 0) return;
            var hite = gridView.CalcHitInfo(blankControl.BrarovoGrid.PointToClient(new Point(e.X, e.Y)));
            int dragObject = GetDragObject(sender, e.Data);
            if (dragObject < 0) return; // dragObject==-1 если в процессе перетаскивания объекты не опознаны. Их перетаскивать нельзя.

            if (hite.InRow) {
                int _handle = hite.RowHandle;
                // A negative handle here is a group row, which is expanded so its first data row
                // becomes the target.
                if (_handle < 0) // _handle < 0 - это группа: разворачиваем её и берём строку данных
                {
                    gridView.SetRowExpanded(_handle, true, true);
                    _handle = gridView.GetDataRowHandleByGroupRowHandle(_handle);
                }
                // текущая ячейка (элемент), которую схватили - dragObject
                //над какой ячейкой реализуем перенос - _handle
                // И переносим блюдо
                blankControl.MoveRecord(dragObject, _handle);
            }
        }
        #endregion

        #endregion DragDrop
        #region Menu
        #region Actions
        private void buttonAction_Click(object sender, EventArgs e) {
            contextMenuDocuments.Show(this, buttonDocument.Left, buttonDocument.Top + buttonDocument.Height);
        }

        private void toolStripMenuExport_Click(object sender, EventArgs e) {
            blankControl.MakeExcel();
        }

        private void toolStripMenuPrint_Click(object sender, EventArgs e) {
            blankControl.MakePrint(true);
        }

        #endregion Actions
        #region MenuBlank
        #region FormContextMenu
        /// <summary>
        /// Only over a data row: the grid's default items are replaced with add tab, delete tab and
        /// delete row.
        /// </summary>
        private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
            if (e.Menu == null || e.HitInfo.RowHandle < 0 || !e.HitInfo.InRow) return;
            e.Allow = true;
            e.Menu.Items.Clear();

            ContextMenuHelper.AddMenuItem(e.Menu, Production.Resources.ProductionOrderBlankFormAddBookmark, null, menuTabItemAdd_Click);
            ContextMenuHelper.AddMenuItem(e.Menu, Production.Resources.ProductionOrderBlankFormDeleteBookmark, null, menuTabItemDelete_Click);
            ContextMenuHelper.AddMenuItem(e.Menu, Production.Resources.ProductionOrderBlankFormDelete, null, buttonDelete_Click);
        }
        #endregion FormContextMenu

        private void buttonAddProduct_Click(object sender, EventArgs e) {
            AddProductToGrid(true);
        }

        private void buttonDelete_Click(object sender, EventArgs e) {
            DeleteSelectedItem();
        }

        /// <summary>
        /// Marks the document changed before the focused row is removed through blankControl.
        /// </summary>
        private void DeleteSelectedItem() {
            var item = gridView.GetFocusedRow<BlankItem>();
            if (item == null) return;
            OnDocumentChanged(true);
            blankControl.DeleteSelectedRecord(item);
        }

        /// <summary>
        /// blankControl receives the product list of the completion model; a null result means
        /// nothing was added and the document stays unchanged.
        /// </summary>
        private void AddProductToGrid(bool insertBefore) {
            var item = blankControl.AddProductToGrid(insertBefore, repositoryCompletionProduct.DataModel.Data);
            if (item == null) return;
            UpdateComboBoxProductContainerItems(item);
            OnDocumentChanged(true);
        }

        /// <summary>
        /// The empty container is stored on the row as null, and the data source is refreshed so
        /// the grid shows the new value.
        /// </summary>
        private void comboBoxProductContainer_EditValueChanged(object sender, EventArgs e) {
            var comboBox = sender as ComboBoxEdit;
            if (comboBox == null) return;
            var item = gridView.GetFocusedRow<BlankItem>();
            if (item == null) return;
            var container = comboBox.EditValue as Container;
            item.Container = !Container.IsNullOrEmpty(container) ? container : null;
            gridControl.RefreshDataSource();
        }
        #endregion MenuBlank
        #region TabContextMenu
        /// <summary>
        /// Moves the dragged tab page to the index of the page under the drop point, only when Alt
        /// is held. The index is read before removal: pages A, B, C with A dropped on C give B, C,
        /// A, and C dropped on A gives C, A, B.
        /// </summary>
        private void tabControl_DragDrop(object sender, DragEventArgs e) {
            if((e.KeyState & AltPressedMask) == 0) return;
            if (e.Data.GetFormats()[0] != typeof(XtraTabControl).ToString()) return;
            XtraTabHitInfo _hitInfo = tabControl.CalcHitInfo(tabControl.PointToClient(new Point(e.X, e.Y)));
            if (!_hitInfo.IsValid && _hitInfo.Page == null) return;
            int destinationIndex = tabControl.TabPages.IndexOf(_hitInfo.Page);
            if (destinationIndex < 0 || destinationIndex >= tabControl.TabPages.Count) return;
            tabControl.TabPages.Remove(tabHitInfo.Page);
            tabControl.TabPages.Insert(destinationIndex, tabHitInfo.Page);
            tabControl.SelectedTabPage = tabHitInfo.Page;
        }

        /// <summary>
        /// Any move with the left button held after a press on a tab starts a drag carrying the tab
        /// control itself.
        /// </summary>
        private void tabControl_MouseMove(object sender, MouseEventArgs e) {
            if (tabHitInfo == null) return;
            if (e.Button != MouseButtons.Left) return;
            tabControl.DoDragDrop(tabControl, DragDropEffects.All);
        }

        private void tabControl_MouseDown(object sender, MouseEventArgs e) {
            tabHitInfo = tabControl.CalcHitInfo(e.Location);
            if (!tabHitInfo.IsValid || tabHitInfo.Page == null) tabHitInfo = null;
        }

        /// <summary>
        /// Accepts only data whose first format is the XtraTabControl type name, over a page other
        /// than the dragged one.
        /// </summary>
        private void xtraTabControl1_DragOver(object sender, DragEventArgs e) {
            if (e.Data.GetFormats()[0] != typeof(XtraTabControl).ToString()) {
                e.Effect = DragDropEffects.None;
                return;
            }
            XtraTabHitInfo hitInfo = tabControl.CalcHitInfo(tabControl.PointToClient(new Point(e.X, e.Y)));
            e.Effect = hitInfo.IsValid && hitInfo.Page != null && hitInfo.Page != tabHitInfo.Page ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// Deleting is hidden while only one tab remains, so a blank always keeps at least one tab.
        /// </summary>
        private void contextTabMenu_Popup(object sender, EventArgs e) {
            menuTabItemDelete.Visible = tabControl.TabPages.Count > 1;
        }

        private void menuTabItemAdd_Click(object sender, EventArgs e) {
            blankControl.AddNewTabByUser();
        }

        private void menuTabItemDelete_Click(object sender, EventArgs e) {
            blankControl.DeleteTab();
        }

        private void menuTabItemRename_Click(object sender, EventArgs e) {
            blankControl.RenameTab();
        }

        /// <summary>
        /// Works only with exactly one selected row; it moves that row onto the previous visible
        /// row, and nothing happens at the top.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e) {
            if(blankControl.GridView.GetSelectedRows().Length != 1) return;
            int prevRow = blankControl.GridView.GetPrevVisibleRow(blankControl.GridView.GetSelectedRows()[0]);
            if (prevRow >= 0 ) {
                blankControl.MoveRecord(blankControl.GridView.GetSelectedRows()[0], prevRow);
            }
        }

        private void buttonDown_Click(object sender, EventArgs e) {
            int[] selectedRow = blankControl.GridView.GetSelectedRows();
            if (selectedRow.Length != 1) return;

            int nextRow = blankControl.GridView.GetNextVisibleRow(selectedRow[0]);
            // The new-item row cannot be a move target, so the last real row stays last.
            if (blankControl.GridView.IsNewItemRow(blankControl.GridView.GetVisibleRowHandle(nextRow))) {
                return;
            }

            if (nextRow >= 0) {
                blankControl.MoveRecord(selectedRow[0], nextRow);
            }
        }

        /// <summary>
        /// The document is marked changed only when a limit actually differs, but both limits are
        /// taken from the dialog whenever it closes with OK.
        /// </summary>
        private void buttonPeriodShowMode_Click(object sender, EventArgs e) {
            using(var orderTimeLimitForm = new OrderTimeLimitForm(orderTimeLimitPreEnd, orderTimeLimitEnd)) {
                if(orderTimeLimitForm.ShowDialog() == DialogResult.OK) {
                    var orderTimeLimitPreEndNew = orderTimeLimitForm.OrderTimeLimitPreEnd;
                    var orderTimeLimitEndNew = orderTimeLimitForm.OrderTimeLimitEnd;
                    if(IsOrderTimeLimitChanged(orderTimeLimitPreEnd, orderTimeLimitPreEndNew) || IsOrderTimeLimitChanged(orderTimeLimitEnd, orderTimeLimitEndNew)) {
                        OnDocumentChanged(true);
                    }
                    orderTimeLimitPreEnd = orderTimeLimitForm.OrderTimeLimitPreEnd;
                    orderTimeLimitEnd = orderTimeLimitForm.OrderTimeLimitEnd;                    
                }
            }
        }

        /// <summary>
        /// A null old limit counts as changed only when the new one is not null; otherwise the old
        /// limit's Equals decides.
        /// </summary>
        private static bool IsOrderTimeLimitChanged(OrderTimeLimit oldOrderTimeLimit, OrderTimeLimit newOrderTimeLimit) {
            if(oldOrderTimeLimit == null) {
                return newOrderTimeLimit != null;
            }
            return !oldOrderTimeLimit.Equals(newOrderTimeLimit);
        }

        #endregion TabContextMenu

        #region Filters
        private void completionStores_EditValueChanged(object sender, EventArgs e) {
            SetItemsByStore();
        }
        #region Store
        /// <summary>
        /// Passes the chosen store to blankControl as its row filter; null when nothing is
        /// selected.
        /// </summary>
        private void SetItemsByStore() {
            blankControl.SetItemsByStore(completionStores.EditValue as Store);
        }
        #endregion Store
        #endregion Filters
        #endregion Menu

        #region BrarovoOkCancelApply
        /// <summary>
        /// Нажата кнопка Ок
        /// </summary>
        public void OnBrarovoOk() {
            // Read-only blanks close at once; otherwise the tab closes only if SaveBlank passed
            // validation and sent the call.
            if (readOnly || SaveBlank()) {
                TabManager.INSTANCE.DeleteTab(TabManager.INSTANCE.GetCurrentTabId());
            }
        }
        /// <summary>
        /// Нажата кнопка Отмена
        /// </summary>
        public void OnBrarovoCancel() {
            TabManager.INSTANCE.DeleteTab(TabManager.INSTANCE.GetCurrentTabId());
        }
        /// <summary>
        /// Нажата кнопка Применить
        /// </summary>
        public void OnBrarovoApply() {
            // Saves without closing, so isNewBlank switches to update for the next save.
            SaveBlank();
        }
        /// <summary>
        /// Apply is enabled exactly when the document has unsaved changes.
        /// </summary>
        private void OnDocumentChanged(bool changed) {
            isChanged = changed;
            panelOkCancelApply.ButtonApply.Enabled = isChanged;
        }
        /// <summary>
        /// Shared handler for the name, comment and both date editors, wired in
        /// InitializeComponent; changes made while events are suppressed do not count.
        /// </summary>
        private void control_EditValueChanged(object sender, EventArgs e) {
            if(eventSuppressor.Suppress) {
                return;
            }
            OnDocumentChanged(true);
        }

        #endregion BrarovoOkCancelApply

        #region Component Designer generated code

        /// <summary>
        /// Owns the context menus and tool tip controllers created with it, and is disposed with
        /// this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelDateStart;
        private BrarovoDateEdit brarovoDateEditDateStart;
        private System.Windows.Forms.ContextMenuStrip contextMenuDocuments;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuExport;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuPrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ContextMenuStrip contextProductMenuAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripProductAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripProductDelete;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton buttonPeriodShowMode;
        private System.Windows.Forms.ContextMenu contextTabMenu;
        private System.Windows.Forms.MenuItem menuTabItemAdd;
        private System.Windows.Forms.MenuItem menuTabItemDelete;
        private System.Windows.Forms.MenuItem menuTabItemRename;
        private DevExpress.XtraEditors.SimpleButton buttonUp;
        private DevExpress.XtraEditors.SimpleButton buttonDown;
        private DevExpress.Utils.ToolTipController toolTipController2;
        private System.Windows.Forms.Label labelStore;
        /// <summary>
        /// Bound to blankControl in InitializeComponent.
        /// </summary>
        private BlankControlSearch blankSearch;
        private BlankControl blankControl;
        private RepositoryItemBrarovoCompletion repositoryCompletionProduct;
        private System.Windows.Forms.ContextMenuStrip contextTabMenuAdd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuAddTab;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuTabRename;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuTabDelete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        /// <summary>
        /// gridView, gridControl, columnProduct and columnContainer are taken from blankControl in
        /// SetupControls, not created by the designer.
        /// </summary>
        private BrarovoGridView gridView;
        private BrarovoGrid gridControl;
        private DevExpress.XtraGrid.Columns.GridColumn columnProduct;
        private DevExpress.XtraGrid.Columns.GridColumn columnContainer;
        /// <summary>
        /// Assigned in SetupControls only for editable blanks, so the tab drag handlers run only
        /// then.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraEditors.LabelControl labelBottomHelp;
        private DevExpress.XtraEditors.SimpleButton buttonAddTab;
        private DevExpress.XtraEditors.SimpleButton buttonEditTab;
        private DevExpress.XtraEditors.SimpleButton buttonDeleteTab;
        private BrarovoOkCancelApplyPanel panelOkCancelApply;
        private BrarovoCompletion completionStores;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBoxProductContainer;
        private DevExpress.XtraEditors.LabelControl LabelName;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private BrarovoDateEdit brarovoDateEditDateEnd;
        private System.Windows.Forms.Label labelEndDate;
        protected DropDownMemo memoComment;
        private DevExpress.XtraEditors.SimpleButton buttonDocument;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;

        /// <summary>
        /// Disposes designer components only; the product listener is removed by the Disposed
        /// handler instead.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls, and wires the shared change handler to the name,
        /// comment and date editors, the store filter to completionStores, and the menu and button
        /// clicks to their handlers.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductionOrderBlankForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.comboBoxProductContainer = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.contextMenuDocuments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.memoComment = new DropDownMemo();
            this.buttonDocument = new DevExpress.XtraEditors.SimpleButton();
            this.LabelName = new DevExpress.XtraEditors.LabelControl();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.labelDateStart = new System.Windows.Forms.Label();
            this.brarovoDateEditDateStart = new BrarovoDateEdit();
            this.brarovoDateEditDateEnd = new BrarovoDateEdit();
            this.labelEndDate = new System.Windows.Forms.Label();
            this.labelComment = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonPeriodShowMode = new DevExpress.XtraEditors.SimpleButton();
            this.blankSearch = new BlankControlSearch();
            this.blankControl = new BlankControl();
            this.buttonEditTab = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddTab = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUp = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDown = new DevExpress.XtraEditors.SimpleButton();
            this.labelStore = new System.Windows.Forms.Label();
            this.completionStores = new BrarovoCompletion();
            this.buttonDeleteTab = new DevExpress.XtraEditors.SimpleButton();
            this.contextProductMenuAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripProductAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripProductDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.labelBottomHelp = new DevExpress.XtraEditors.LabelControl();
            this.panelOkCancelApply = new BrarovoOkCancelApplyPanel();
            this.contextTabMenuAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuAddTab = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuTabRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuTabDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.contextTabMenu = new System.Windows.Forms.ContextMenu();
            this.menuTabItemAdd = new System.Windows.Forms.MenuItem();
            this.menuTabItemDelete = new System.Windows.Forms.MenuItem();
            this.menuTabItemRename = new System.Windows.Forms.MenuItem();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.toolTipController2 = new DevExpress.Utils.ToolTipController(this.components);
            this.repositoryCompletionProduct = new RepositoryItemBrarovoCompletion();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProductContainer)).BeginInit();
            this.contextMenuDocuments.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEditDateStart.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEditDateStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEditDateEnd.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEditDateEnd.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.completionStores.Properties)).BeginInit();
            this.contextProductMenuAdd.SuspendLayout();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.contextTabMenuAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCompletionProduct)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxProductContainer
            // 
            this.comboBoxProductContainer.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxProductContainer.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxProductContainer.Buttons"))))});
            this.comboBoxProductContainer.Name = "comboBoxProductContainer";
            this.comboBoxProductContainer.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxProductContainer.ValidateOnEnterKey = true;
            // 
            // contextMenuDocuments
            // 
            this.contextMenuDocuments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuExport,
            this.toolStripMenuPrint});
            this.contextMenuDocuments.Name = "contextMenuActions";
            resources.ApplyResources(this.contextMenuDocuments, "contextMenuDocuments");
            // 
            // toolStripMenuExport
            // 
            this.toolStripMenuExport.Name = "toolStripMenuExport";
            resources.ApplyResources(this.toolStripMenuExport, "toolStripMenuExport");
            this.toolStripMenuExport.Click += new System.EventHandler(this.toolStripMenuExport_Click);
            // 
            // toolStripMenuPrint
            // 
            this.toolStripMenuPrint.Name = "toolStripMenuPrint";
            resources.ApplyResources(this.toolStripMenuPrint, "toolStripMenuPrint");
            this.toolStripMenuPrint.Click += new System.EventHandler(this.toolStripMenuPrint_Click);
            // 
            // tableLayoutPanelHeader
            // 
            resources.ApplyResources(this.tableLayoutPanelHeader, "tableLayoutPanelHeader");
            this.tableLayoutPanelHeader.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.memoComment, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonDocument, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.LabelName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textEditName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDateStart, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.brarovoDateEditDateStart, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.brarovoDateEditDateEnd, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelEndDate, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelComment, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // memoComment
            // 
            resources.ApplyResources(this.memoComment, "memoComment");
            this.memoComment.EditText = null;
            this.memoComment.Name = "memoComment";
            this.memoComment.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("memoComment.Properties.AppearanceReadOnly.BackColor")));
            this.memoComment.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoComment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("memoComment.Properties.Buttons"))))});
            this.memoComment.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memoComment.Properties.ShowIcon = false;
            this.memoComment.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // buttonDocument
            // 
            resources.ApplyResources(this.buttonDocument, "buttonDocument");
            this.buttonDocument.Image = ((System.Drawing.Image)(resources.GetObject("buttonDocument.Image")));
            this.buttonDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonDocument.Name = "buttonDocument";
            this.buttonDocument.ShowToolTips = false;
            this.buttonDocument.Click += new System.EventHandler(this.buttonAction_Click);
            // 
            // LabelName
            // 
            resources.ApplyResources(this.LabelName, "LabelName");
            this.LabelName.Name = "LabelName";
            // 
            // textEditName
            // 
            resources.ApplyResources(this.textEditName, "textEditName");
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.MaxLength = 100;
            this.textEditName.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // labelDateStart
            // 
            resources.ApplyResources(this.labelDateStart, "labelDateStart");
            this.labelDateStart.Name = "labelDateStart";
            // 
            // brarovoDateEditDateStart
            // 
            resources.ApplyResources(this.brarovoDateEditDateStart, "brarovoDateEditDateStart");
            this.brarovoDateEditDateStart.Name = "brarovoDateEditDateStart";
            this.brarovoDateEditDateStart.Properties.AllowNull = true;
            this.brarovoDateEditDateStart.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.brarovoDateEditDateStart.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("brarovoDateEditDateStart.Properties.Appearance.BackColor")));
            this.brarovoDateEditDateStart.Properties.Appearance.Options.UseBackColor = true;
            this.brarovoDateEditDateStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("brarovoDateEditDateStart.Properties.Buttons"))))});
            this.brarovoDateEditDateStart.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.brarovoDateEditDateStart.Properties.CurrentPeriodOnly = true;
            this.brarovoDateEditDateStart.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("brarovoDateEditDateStart.Properties.Mask.MaskType")));
            this.brarovoDateEditDateStart.Properties.ShowClearButton = false;
            this.brarovoDateEditDateStart.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // brarovoDateEditDateEnd
            // 
            resources.ApplyResources(this.brarovoDateEditDateEnd, "brarovoDateEditDateEnd");
            this.brarovoDateEditDateEnd.Cursor = System.Windows.Forms.Cursors.Default;
            this.brarovoDateEditDateEnd.Name = "brarovoDateEditDateEnd";
            this.brarovoDateEditDateEnd.Properties.AllowNull = true;
            this.brarovoDateEditDateEnd.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.brarovoDateEditDateEnd.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("brarovoDateEditDateEnd.Properties.Appearance.BackColor")));
            this.brarovoDateEditDateEnd.Properties.Appearance.Options.UseBackColor = true;
            this.brarovoDateEditDateEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("brarovoDateEditDateEnd.Properties.Buttons"))))});
            this.brarovoDateEditDateEnd.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.brarovoDateEditDateEnd.Properties.CurrentPeriodOnly = true;
            this.brarovoDateEditDateEnd.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("brarovoDateEditDateEnd.Properties.Mask.MaskType")));
            this.brarovoDateEditDateEnd.Properties.ShowClearButton = true;
            this.brarovoDateEditDateEnd.EditValueChanged += new System.EventHandler(this.control_EditValueChanged);
            // 
            // labelEndDate
            // 
            resources.ApplyResources(this.labelEndDate, "labelEndDate");
            this.labelEndDate.Name = "labelEndDate";
            // 
            // labelComment
            // 
            resources.ApplyResources(this.labelComment, "labelComment");
            this.labelComment.Name = "labelComment";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.buttonPeriodShowMode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.blankSearch, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonEditTab, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // buttonPeriodShowMode
            // 
            resources.ApplyResources(this.buttonPeriodShowMode, "buttonPeriodShowMode");
            this.buttonPeriodShowMode.Name = "buttonPeriodShowMode";
            this.buttonPeriodShowMode.Click += new System.EventHandler(this.buttonPeriodShowMode_Click);
            // 
            // blankSearch
            // 
            resources.ApplyResources(this.blankSearch, "blankSearch");
            this.blankSearch.BlankControl = this.blankControl;
            this.blankSearch.Name = "blankSearch";
            // 
            // blankControl
            // 
            resources.ApplyResources(this.blankControl, "blankControl");
            this.blankControl.Name = "blankControl";
            this.blankControl.ReadOnly = false;
            this.blankControl.ShowArtikl = true;
            // 
            // buttonEditTab
            // 
            resources.ApplyResources(this.buttonEditTab, "buttonEditTab");
            this.buttonEditTab.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.buttonEditTab.Name = "buttonEditTab";
            this.buttonEditTab.Click += new System.EventHandler(this.menuTabItemRename_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.buttonAddTab, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonUp, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonDown, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.labelStore, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.completionStores, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonDeleteTab, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // buttonAddTab
            // 
            this.buttonAddTab.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.buttonAddTab, "buttonAddTab");
            this.buttonAddTab.Name = "buttonAddTab";
            this.buttonAddTab.Click += new System.EventHandler(this.menuTabItemAdd_Click);
            // 
            // buttonUp
            // 
            this.buttonUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonUp.Image")));
            resources.ApplyResources(this.buttonUp, "buttonUp");
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonDown.Image")));
            resources.ApplyResources(this.buttonDown, "buttonDown");
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // labelStore
            // 
            resources.ApplyResources(this.labelStore, "labelStore");
            this.labelStore.Name = "labelStore";
            // 
            // completionStores
            // 
            resources.ApplyResources(this.completionStores, "completionStores");
            this.completionStores.EnterMoveNextControl = true;
            this.completionStores.Name = "completionStores";
            this.completionStores.Properties.AddIfNotExists = false;
            this.completionStores.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.completionStores.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStores.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("completionStores.Properties.Buttons1"))), resources.GetString("completionStores.Properties.Buttons2"), ((int)(resources.GetObject("completionStores.Properties.Buttons3"))), ((bool)(resources.GetObject("completionStores.Properties.Buttons4"))), ((bool)(resources.GetObject("completionStores.Properties.Buttons5"))), ((bool)(resources.GetObject("completionStores.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("completionStores.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("completionStores.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("completionStores.Properties.Buttons9"), resources.GetObject("completionStores.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("completionStores.Properties.Buttons11"))), ((bool)(resources.GetObject("completionStores.Properties.Buttons12"))))});
            this.completionStores.Properties.CurrentObject = null;
            this.completionStores.Properties.DataModel = null;
            this.completionStores.Properties.DropDownRows = 13;
            this.completionStores.Properties.ExactNameDeletedITemsShow = true;
            this.completionStores.Properties.FirstColumnWidth = 20;
            this.completionStores.Properties.HotTrackItems = false;
            this.completionStores.Properties.ImmediatePopup = true;
            this.completionStores.Properties.NullText = resources.GetString("completionStores.Properties.NullText");
            this.completionStores.Properties.ShowAddButton = true;
            this.completionStores.Properties.ShowEditButton = true;
            this.completionStores.Properties.ShowFooter = false;
            this.completionStores.Properties.ShowHeader = false;
            this.completionStores.Properties.ShowPopupShadow = false;
            this.completionStores.Properties.SortData = true;
            this.completionStores.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.completionStores.Properties.ValidateOnEnterKey = true;
            this.completionStores.EditValueChanged += new System.EventHandler(this.completionStores_EditValueChanged);
            // 
            // buttonDeleteTab
            // 
            this.buttonDeleteTab.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            resources.ApplyResources(this.buttonDeleteTab, "buttonDeleteTab");
            this.buttonDeleteTab.Name = "buttonDeleteTab";
            this.buttonDeleteTab.Click += new System.EventHandler(this.menuTabItemDelete_Click);
            // 
            // contextProductMenuAdd
            // 
            this.contextProductMenuAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProductAdd,
            this.toolStripProductDelete});
            this.contextProductMenuAdd.Name = "contextProductMenuAdd";
            resources.ApplyResources(this.contextProductMenuAdd, "contextProductMenuAdd");
            // 
            // toolStripProductAdd
            // 
            this.toolStripProductAdd.Name = "toolStripProductAdd";
            resources.ApplyResources(this.toolStripProductAdd, "toolStripProductAdd");
            this.toolStripProductAdd.Click += new System.EventHandler(this.buttonAddProduct_Click);
            // 
            // toolStripProductDelete
            // 
            this.toolStripProductDelete.Name = "toolStripProductDelete";
            resources.ApplyResources(this.toolStripProductDelete, "toolStripProductDelete");
            this.toolStripProductDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // tableLayoutPanelBottom
            // 
            resources.ApplyResources(this.tableLayoutPanelBottom, "tableLayoutPanelBottom");
            this.tableLayoutPanelBottom.Controls.Add(this.labelBottomHelp, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.panelOkCancelApply, 1, 0);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.TabStop = true;
            // 
            // labelBottomHelp
            // 
            resources.ApplyResources(this.labelBottomHelp, "labelBottomHelp");
            this.labelBottomHelp.AutoEllipsis = true;
            this.labelBottomHelp.Name = "labelBottomHelp";
            // 
            // panelOkCancelApply
            // 
            resources.ApplyResources(this.panelOkCancelApply, "panelOkCancelApply");
            this.panelOkCancelApply.Name = "panelOkCancelApply";
            // 
            // contextTabMenuAdd
            // 
            this.contextTabMenuAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuAddTab,
            this.toolStripMenuTabRename,
            this.toolStripMenuTabDelete});
            this.contextTabMenuAdd.Name = "contextMenuActions";
            resources.ApplyResources(this.contextTabMenuAdd, "contextTabMenuAdd");
            // 
            // toolStripMenuAddTab
            // 
            this.toolStripMenuAddTab.Name = "toolStripMenuAddTab";
            resources.ApplyResources(this.toolStripMenuAddTab, "toolStripMenuAddTab");
            this.toolStripMenuAddTab.Click += new System.EventHandler(this.menuTabItemAdd_Click);
            // 
            // toolStripMenuTabRename
            // 
            this.toolStripMenuTabRename.Name = "toolStripMenuTabRename";
            resources.ApplyResources(this.toolStripMenuTabRename, "toolStripMenuTabRename");
            this.toolStripMenuTabRename.Click += new System.EventHandler(this.menuTabItemRename_Click);
            // 
            // toolStripMenuTabDelete
            // 
            this.toolStripMenuTabDelete.Name = "toolStripMenuTabDelete";
            resources.ApplyResources(this.toolStripMenuTabDelete, "toolStripMenuTabDelete");
            this.toolStripMenuTabDelete.Click += new System.EventHandler(this.menuTabItemDelete_Click);
            // 
            // contextTabMenu
            // 
            this.contextTabMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuTabItemAdd,
            this.menuTabItemDelete,
            this.menuTabItemRename});
            this.contextTabMenu.Popup += new System.EventHandler(this.contextTabMenu_Popup);
            // 
            // menuTabItemAdd
            // 
            this.menuTabItemAdd.Index = 0;
            resources.ApplyResources(this.menuTabItemAdd, "menuTabItemAdd");
            this.menuTabItemAdd.Click += new System.EventHandler(this.menuTabItemAdd_Click);
            // 
            // menuTabItemDelete
            // 
            this.menuTabItemDelete.Index = 1;
            resources.ApplyResources(this.menuTabItemDelete, "menuTabItemDelete");
            this.menuTabItemDelete.Click += new System.EventHandler(this.menuTabItemDelete_Click);
            // 
            // menuTabItemRename
            // 
            this.menuTabItemRename.Index = 2;
            resources.ApplyResources(this.menuTabItemRename, "menuTabItemRename");
            this.menuTabItemRename.Click += new System.EventHandler(this.menuTabItemRename_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.Active = false;
            this.toolTipController1.AutoPopDelay = 10000;
            // 
            // toolTipController2
            // 
            this.toolTipController2.Active = false;
            this.toolTipController2.AutoPopDelay = 10000;
            // 
            // repositoryCompletionProduct
            // 
            this.repositoryCompletionProduct.AddIfNotExists = false;
            this.repositoryCompletionProduct.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.repositoryCompletionProduct, "repositoryCompletionProduct");
            this.repositoryCompletionProduct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryCompletionProduct.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryCompletionProduct.Buttons1"))), resources.GetString("repositoryCompletionProduct.Buttons2"), ((int)(resources.GetObject("repositoryCompletionProduct.Buttons3"))), ((bool)(resources.GetObject("repositoryCompletionProduct.Buttons4"))), ((bool)(resources.GetObject("repositoryCompletionProduct.Buttons5"))), ((bool)(resources.GetObject("repositoryCompletionProduct.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryCompletionProduct.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("repositoryCompletionProduct.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("repositoryCompletionProduct.Buttons9"), resources.GetObject("repositoryCompletionProduct.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryCompletionProduct.Buttons11"))), ((bool)(resources.GetObject("repositoryCompletionProduct.Buttons12"))))});
            this.repositoryCompletionProduct.CurrentObject = null;
            this.repositoryCompletionProduct.DataModel = null;
            this.repositoryCompletionProduct.DropDownRows = 13;
            this.repositoryCompletionProduct.ExactNameDeletedITemsShow = true;
            this.repositoryCompletionProduct.FirstColumnWidth = 20;
            this.repositoryCompletionProduct.HotTrackItems = false;
            this.repositoryCompletionProduct.ImmediatePopup = true;
            this.repositoryCompletionProduct.Name = "repositoryCompletionProduct";
            this.repositoryCompletionProduct.ShowAddButton = true;
            this.repositoryCompletionProduct.ShowEditButton = true;
            this.repositoryCompletionProduct.ShowFooter = false;
            this.repositoryCompletionProduct.ShowHeader = false;
            this.repositoryCompletionProduct.ShowPopupShadow = false;
            this.repositoryCompletionProduct.SortData = true;
            this.repositoryCompletionProduct.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryCompletionProduct.ValidateOnEnterKey = true;
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelHeader, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.blankControl, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelBottom, 0, 2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.TabStop = true;
            // 
            // ProductionOrderBlankForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ProductionOrderBlankForm";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxProductContainer)).EndInit();
            this.contextMenuDocuments.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEditDateStart.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEditDateStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEditDateEnd.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brarovoDateEditDateEnd.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.completionStores.Properties)).EndInit();
            this.contextProductMenuAdd.ResumeLayout(false);
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.contextTabMenuAdd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryCompletionProduct)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
