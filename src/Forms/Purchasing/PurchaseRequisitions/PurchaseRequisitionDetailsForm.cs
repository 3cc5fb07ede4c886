/*
 * Shows one purchase requisition in a read-only form. The constructor stores the id, builds the
 * grid columns and starts an asynchronous load. The load fills the header labels and binds the
 * requisition's item list to the grid. The item name, unit, cost center and total columns are
 * unbound, so a CustomUnboundColumnData handler fills them from _requisition.items by list-source
 * index. That handler needs _requisition set before the grid gets its data source. Status codes
 * are mapped to display text, and unknown codes are shown as they are.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Purchasing.PurchaseRequisitions
{
    public class PurchaseRequisitionDetailsForm : BaseXtraForm
    {
        private int _requisitionId;
        /// <summary>
        /// Null until LoadData's await completes, so the unbound-column handler checks it before
        /// reading items.
        /// </summary>
        private PurchaseRequisition _requisition;
        private GroupControl groupControl1;
        private LabelControl lblNotes;
        private LabelControl labelControl11;
        private LabelControl lblDescription;
        private LabelControl labelControl9;
        private LabelControl lblCostCenter;
        private LabelControl labelControl7;
        private LabelControl lblDate;
        private LabelControl labelControl5;
        private LabelControl lblStatus;
        private LabelControl labelControl3;
        private LabelControl lblNumber;
        private LabelControl labelControl1;
        private GridControl gridControl1;
        private GridView gridView1;
        private PanelControl panelControl1;
        private SimpleButton btnClose;
        private PurchasingService _purchasingService = new PurchasingService();
        private IContainer components = null;

        public PurchaseRequisitionDetailsForm(int id)
        {
            InitializeComponent();
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            _requisitionId = id;
            // SetupGrid runs first so the columns and unbound handler exist before binding.
            // LoadData is async void, so the constructor returns before data arrives and the
            // designer placeholder texts show until then.
            SetupGrid();
            LoadData();
        }

        private void SetupGrid()
        {
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowFooter = true;

            // Only the six columns added below are shown, whatever the grid might generate from
            // the item type.
            gridView1.Columns.Clear();

            var colItem = gridView1.Columns.AddVisible("item_name", "اسم الصنف");
            colItem.UnboundType = DevExpress.Data.UnboundColumnType.String;

            // Quantity and estimated price are bound straight to item properties; the other
            // columns get their values from the handler below.
            var colQuantity = gridView1.Columns.AddVisible("quantity", "الكمية");
            colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colQuantity.DisplayFormat.FormatString = "n2";

            var colUnit = gridView1.Columns.AddVisible("unit_name", "الوحدة");
            colUnit.UnboundType = DevExpress.Data.UnboundColumnType.String;

            var colEstPrice = gridView1.Columns.AddVisible("estimated_unit_price", "السعر التقديري");
            colEstPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colEstPrice.DisplayFormat.FormatString = "n2";

            var colTotal = gridView1.Columns.AddVisible("total", "الإجمالي");
            colTotal.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotal.DisplayFormat.FormatString = "n2";
            // The summed footer gives the requisition's estimated total; it appears only because
            // ShowFooter is enabled above.
            colTotal.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            colTotal.SummaryItem.DisplayFormat = "{0:n2}";

            var colCostCenter = gridView1.Columns.AddVisible("cost_center_name", "مركز التكلفة");
            colCostCenter.UnboundType = DevExpress.Data.UnboundColumnType.String;

            gridView1.CustomUnboundColumnData += (s, e) =>
            {
                // Reacts only to get requests, and only when the row index exists in the loaded
                // item list.
                if (e.IsGetData && _requisition != null && _requisition.items != null && e.ListSourceRowIndex < _requisition.items.Count)
                {
                    var item = _requisition.items[e.ListSourceRowIndex];
                    // A missing item or unit shows "N/A"; a missing cost center shows the same
                    // general label as the header.
                    if (e.Column.FieldName == "item_name") e.Value = item.item != null ? item.item.name : "N/A";
                    else if (e.Column.FieldName == "unit_name") e.Value = item.unit != null ? item.unit.name : "N/A";
                    else if (e.Column.FieldName == "cost_center_name") e.Value = item.cost_center != null ? item.cost_center.name : "عام";
                    else if (e.Column.FieldName == "total") e.Value = (item.estimated_unit_price ?? 0) * item.quantity;
                }
            };
        }

        private async void LoadData()
        {
            // The continuation resumes on the form's UI synchronization context, so the labels are
            // set directly. If the result is null, the placeholders stay.
            _requisition = await _purchasingService.GetPurchaseRequisition(_requisitionId);
            if (_requisition != null)
            {
                this.Text = "تفاصيل طلب الشراء الداخلي - " + _requisition.requisition_number;
                lblNumber.Text = _requisition.requisition_number;
                lblStatus.Text = GetStatusText(_requisition.status);
                lblDate.Text = _requisition.created_at;
                lblCostCenter.Text = _requisition.cost_center != null ? _requisition.cost_center.name : "عام";
                lblDescription.Text = _requisition.description;
                lblNotes.Text = _requisition.notes ?? "لا توجد ملاحظات";

                // Bound after _requisition is assigned so the unbound handler can find each row's
                // item. Columns are fitted after binding so they size to the real content.
                gridControl1.DataSource = _requisition.items;
                gridView1.BestFitColumns();
            }
        }

        /// <summary>
        /// Any status not listed, including null, is returned unchanged.
        /// </summary>
        private string GetStatusText(string status)
        {
            if (status == "draft") return "مسودة";
            if (status == "approved") return "موافق عليه";
            if (status == "rejected") return "مرفوض";
            return status;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added to Controls before the docked panel and group, so its Fill docking
        /// takes the space the top group and bottom panel leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl1 = new GroupControl();
            this.lblNumber = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.lblStatus = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.lblDate = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.lblCostCenter = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.lblDescription = new LabelControl();
            this.labelControl9 = new LabelControl();
            this.lblNotes = new LabelControl();
            this.labelControl11 = new LabelControl();
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.panelControl1 = new PanelControl();
            this.btnClose = new SimpleButton();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lblNotes);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.lblDescription);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.lblCostCenter);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.lblDate);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.lblStatus);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.lblNumber);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = DockStyle.Top;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(900, 240);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "معلومات الطلب";
            // 
            // lblNumber
            // 
            this.lblNumber.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lblNumber.Appearance.Options.UseFont = true;
            this.lblNumber.Location = new Point(550, 40);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new Size(100, 19);
            this.lblNumber.TabIndex = 1;
            this.lblNumber.Text = "RQS-000";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(750, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(84, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "رقم الطلب:";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new Point(200, 40);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(100, 19);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "مسودة";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(400, 40);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(43, 19);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "الحالة:";
            // 
            // lblDate
            // 
            this.lblDate.Location = new Point(550, 80);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(100, 19);
            this.lblDate.TabIndex = 5;
            this.lblDate.Text = "2024-01-01";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(750, 80);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(50, 19);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "التاريخ:";
            // 
            // lblCostCenter
            // 
            this.lblCostCenter.Location = new Point(200, 80);
            this.lblCostCenter.Name = "lblCostCenter";
            this.lblCostCenter.Size = new Size(100, 19);
            this.lblCostCenter.TabIndex = 7;
            this.lblCostCenter.Text = "عام";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new Point(400, 80);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(86, 19);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = "مركز التكلفة:";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(12, 120);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(730, 19);
            this.lblDescription.TabIndex = 9;
            this.lblDescription.Text = "وصف الطلب";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new Point(750, 120);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new Size(86, 19);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "وصف الطلب:";
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new Point(12, 160);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new Size(730, 19);
            this.lblNotes.TabIndex = 11;
            this.lblNotes.Text = "لا توجد ملاحظات";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new Point(750, 160);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new Size(64, 19);
            this.labelControl11.TabIndex = 10;
            this.labelControl11.Text = "ملاحظات:";
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 240);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(900, 300);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 540);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(900, 60);
            this.panelControl1.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(12, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(120, 40);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "إغلاق";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // PurchaseRequisitionDetailsForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.groupControl1);
            this.Name = "PurchaseRequisitionDetailsForm";
            this.Text = "تفاصيل طلب الشراء الداخلي";
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
