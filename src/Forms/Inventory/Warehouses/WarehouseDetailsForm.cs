/*
 * Shows one warehouse's details and its stock balances. The constructor stores the id, builds the
 * controls, sets up the grid, then starts LoadData. LoadData fetches the warehouse through
 * InventoryService, fills the labels with DisplayWarehouse, then binds the stock balances filtered
 * by the same id to the grid. The fetched Warehouse is kept so the edit button can pass it to
 * WarehouseCreateForm, and everything is reloaded when that dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Services;
using elevator_desktop.Models;

namespace elevator_desktop.Forms.Inventory.Warehouses
{
    public class WarehouseDetailsForm : BaseXtraForm
    {
        /// <summary>
        /// Set once in the constructor. Both service calls use it, including the reload after an
        /// edit.
        /// </summary>
        private int _warehouseId;
        private InventoryService _inventoryService = new InventoryService();
        /// <summary>
        /// Null until a fetch succeeds. btnEdit_Click does nothing while it is null.
        /// </summary>
        private Warehouse _warehouse;

        // Controls
        private DevExpress.XtraEditors.PanelControl panelHeader;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblWarehouseName;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnEdit;

        private DevExpress.XtraEditors.PanelControl panelInfo;
        private DevExpress.XtraEditors.GroupControl groupDetails;
        private DevExpress.XtraEditors.LabelControl lblNameLabel;
        private DevExpress.XtraEditors.LabelControl lblNameValue;
        private DevExpress.XtraEditors.LabelControl lblCodeLabel;
        private DevExpress.XtraEditors.LabelControl lblCodeValue;
        private DevExpress.XtraEditors.LabelControl lblStatusLabel;
        private DevExpress.XtraEditors.LabelControl lblStatusValue;
        private DevExpress.XtraEditors.LabelControl lblAddressLabel;
        private DevExpress.XtraEditors.LabelControl lblAddressValue;
        private DevExpress.XtraEditors.LabelControl lblDescriptionLabel;
        private DevExpress.XtraEditors.LabelControl lblDescriptionValue;
        private DevExpress.XtraEditors.LabelControl lblManagersLabel;
        private DevExpress.XtraEditors.LabelControl lblManagersValue;

        private DevExpress.XtraEditors.GroupControl groupInventory;
        private DevExpress.XtraGrid.GridControl gridInventory;
        private DevExpress.XtraGrid.Views.Grid.GridView viewInventory;

        private System.ComponentModel.IContainer components = null;

        public WarehouseDetailsForm(int warehouseId)
        {
            // This must run first, because SetupGrid and LoadData use the controls it creates.
            InitializeComponent();
            _warehouseId = warehouseId;
            
            // RTL Setup
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            
            SetupGrid();
            // LoadData is async void, so the constructor returns before any data arrives. Until
            // then the labels keep their designer defaults.
            LoadData();
        }

        private void SetupGrid()
        {
            viewInventory.OptionsBehavior.Editable = false;
            viewInventory.OptionsBehavior.ReadOnly = true;
            viewInventory.OptionsView.ShowGroupPanel = false;
            viewInventory.OptionsView.ColumnAutoWidth = true;
            // After clearing, only the four columns added below are shown. Each field name must
            // match a property on the items from GetStockBalances, or that column has nothing to
            // bind to.
            viewInventory.Columns.Clear();

            var colName = viewInventory.Columns.AddVisible("name", "اسم الصنف");
            colName.VisibleIndex = 0;

            var colQty = viewInventory.Columns.AddVisible("current_quantity", "الكمية المتوفرة");
            colQty.VisibleIndex = 1;
            colQty.AppearanceCell.Options.UseTextOptions = true;
            colQty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            var colUnit = viewInventory.Columns.AddVisible("primary_unit_name", "الوحدة");
            colUnit.VisibleIndex = 2;

            var colValue = viewInventory.Columns.AddVisible("total_value", "إجمالي التكلفة");
            colValue.VisibleIndex = 3;
            colValue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // "n2" shows two decimals with group separators, so 1234.5 displays as 1,234.50 in a
            // culture using those separators.
            colValue.DisplayFormat.FormatString = "n2";

            // Color coding
            viewInventory.CustomDrawCell += (s, e) => {
                if (e.Column.FieldName == "current_quantity")
                {
                    // Convert.ToDecimal turns null into 0. Without this return, a null cell would
                    // be painted red like an empty stock.
                    if (e.CellValue == null) return;
                    decimal qty = Convert.ToDecimal(e.CellValue);
                    // Zero counts as out of stock: 0 or -3 shows red, while 0.5 shows dark green.
                    if (qty <= 0)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                    else
                    {
                        e.Appearance.ForeColor = Color.DarkGreen; 
                    }
                }
            };
        }

        private async void LoadData()
        {
            try
            {
                // A null result shows a message and closes the form before the grid is loaded.
                _warehouse = await _inventoryService.GetWarehouse(_warehouseId);
                if (_warehouse == null)
                {
                    XtraMessageBox.Show("تعذر جلب بيانات المخزن");
                    Close();
                    return;
                }

                DisplayWarehouse(_warehouse);

                // Load Stock Balances for this warehouse
                var inventory = await _inventoryService.GetStockBalances(warehouseId: _warehouseId);
                // The balances come from a second call filtered by this warehouse id. It runs only
                // after the details have been shown.
                gridInventory.DataSource = inventory;
                // Best-fit runs after binding so that column widths match the loaded rows.
                viewInventory.BestFitColumns();
            }
            catch (Exception ex)
            {
                // An exception from either fetch ends up here and the form stays open. Labels set
                // before the failure keep their new text.
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }

        private void DisplayWarehouse(Warehouse warehouse)
        {
            lblWarehouseName.Text = "عرض بيانات المخزن: " + warehouse.name;
            this.Text = "تفاصيل المخزن: " + warehouse.name;

            lblNameValue.Text = warehouse.name;
            lblCodeValue.Text = warehouse.code;
            // A null or empty address or description shows as "-". Name, code and managers are
            // assigned as they are.
            lblAddressValue.Text = string.IsNullOrEmpty(warehouse.address) ? "-" : warehouse.address;
            lblDescriptionValue.Text = string.IsNullOrEmpty(warehouse.description) ? "-" : warehouse.description;
            lblManagersValue.Text = warehouse.ManagersNames;

            lblStatusValue.Text = warehouse.is_active ? "نشط" : "غير نشط";
            // The header badge copies the status text, and its colour below follows the same flag.
            lblStatus.Text = lblStatusValue.Text;
            
            if (warehouse.is_active)
            {
                // Active gives a green badge (40,167,69), and inactive gives a red one
                // (220,53,69). The text is white in both cases.
                lblStatus.Appearance.BackColor = Color.FromArgb(40, 167, 69);
                lblStatus.Appearance.ForeColor = Color.White;
            }
            else
            {
                lblStatus.Appearance.BackColor = Color.FromArgb(220, 53, 69);
                lblStatus.Appearance.ForeColor = Color.White;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (_warehouse != null)
            {
                using (var form = new WarehouseCreateForm(_warehouse))
                {
                    // Only an OK result reloads. LoadData repeats the whole sequence, so both the
                    // details and the balances are fetched again.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        LoadData(); // Refresh
                    }
                }
            }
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
        /// The header (100 px) and info panel (160 px) dock to the top. The inventory group is
        /// added before them, so Fill docking gives it the space below.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new DevExpress.XtraEditors.PanelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouseName = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.panelInfo = new DevExpress.XtraEditors.PanelControl();
            this.groupDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblManagersValue = new DevExpress.XtraEditors.LabelControl();
            this.lblManagersLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblDescriptionValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblAddressValue = new DevExpress.XtraEditors.LabelControl();
            this.lblAddressLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusValue = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblCodeValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCodeLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblNameValue = new DevExpress.XtraEditors.LabelControl();
            this.lblNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.groupInventory = new DevExpress.XtraEditors.GroupControl();
            this.gridInventory = new DevExpress.XtraGrid.GridControl();
            this.viewInventory = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).BeginInit();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).BeginInit();
            this.groupDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupInventory)).BeginInit();
            this.groupInventory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewInventory)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lblStatus);
            this.panelHeader.Controls.Add(this.lblWarehouseName);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Controls.Add(this.btnBack);
            this.panelHeader.Controls.Add(this.btnEdit);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(900, 100);
            this.panelHeader.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(167)))), ((int)(((byte)(69)))));
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Appearance.Options.UseBackColor = true;
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(800, 60);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 25);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "نشط";
            // 
            // lblWarehouseName
            // 
            this.lblWarehouseName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblWarehouseName.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblWarehouseName.Appearance.Options.UseFont = true;
            this.lblWarehouseName.Appearance.Options.UseForeColor = true;
            this.lblWarehouseName.Appearance.Options.UseTextOptions = true;
            this.lblWarehouseName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWarehouseName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarehouseName.Location = new System.Drawing.Point(550, 35);
            this.lblWarehouseName.Name = "lblWarehouseName";
            this.lblWarehouseName.Size = new System.Drawing.Size(332, 20);
            this.lblWarehouseName.TabIndex = 5;
            this.lblWarehouseName.Text = "المخزن الرئيسي";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.Location = new System.Drawing.Point(550, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(332, 28);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "تفاصيل المخزن";
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(120, 35);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "العودة إلى القائمة";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(193)))), ((int)(((byte)(7)))));
            this.btnEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnEdit.Appearance.Options.UseBackColor = true;
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Appearance.Options.UseForeColor = true;
            this.btnEdit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnEdit.Location = new System.Drawing.Point(138, 12);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(100, 35);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "تعديل";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.groupDetails);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point(0, 100);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(900, 160);
            this.panelInfo.TabIndex = 1;
            // 
            // groupDetails
            // 
            this.groupDetails.Controls.Add(this.lblManagersValue);
            this.groupDetails.Controls.Add(this.lblManagersLabel);
            this.groupDetails.Controls.Add(this.lblDescriptionValue);
            this.groupDetails.Controls.Add(this.lblDescriptionLabel);
            this.groupDetails.Controls.Add(this.lblAddressValue);
            this.groupDetails.Controls.Add(this.lblAddressLabel);
            this.groupDetails.Controls.Add(this.lblStatusValue);
            this.groupDetails.Controls.Add(this.lblStatusLabel);
            this.groupDetails.Controls.Add(this.lblCodeValue);
            this.groupDetails.Controls.Add(this.lblCodeLabel);
            this.groupDetails.Controls.Add(this.lblNameValue);
            this.groupDetails.Controls.Add(this.lblNameLabel);
            this.groupDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDetails.Location = new System.Drawing.Point(2, 2);
            this.groupDetails.Name = "groupDetails";
            this.groupDetails.Size = new System.Drawing.Size(896, 156);
            this.groupDetails.TabIndex = 0;
            this.groupDetails.Text = "معلومات المخزن";
            // 
            // lblManagersValue
            // 
            this.lblManagersValue.Location = new System.Drawing.Point(20, 110);
            this.lblManagersValue.Name = "lblManagersValue";
            this.lblManagersValue.Size = new System.Drawing.Size(12, 19);
            this.lblManagersValue.TabIndex = 11;
            this.lblManagersValue.Text = "-";
            // 
            // lblManagersLabel
            // 
            this.lblManagersLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblManagersLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblManagersLabel.Appearance.Options.UseFont = true;
            this.lblManagersLabel.Appearance.Options.UseForeColor = true;
            this.lblManagersLabel.Location = new System.Drawing.Point(180, 110);
            this.lblManagersLabel.Name = "lblManagersLabel";
            this.lblManagersLabel.Size = new System.Drawing.Size(84, 17);
            this.lblManagersLabel.TabIndex = 10;
            this.lblManagersLabel.Text = "مديرو المخزن";
            // 
            // lblDescriptionValue
            // 
            this.lblDescriptionValue.Location = new System.Drawing.Point(300, 110);
            this.lblDescriptionValue.Name = "lblDescriptionValue";
            this.lblDescriptionValue.Size = new System.Drawing.Size(12, 19);
            this.lblDescriptionValue.TabIndex = 9;
            this.lblDescriptionValue.Text = "-";
            // 
            // lblDescriptionLabel
            // 
            this.lblDescriptionLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblDescriptionLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblDescriptionLabel.Appearance.Options.UseFont = true;
            this.lblDescriptionLabel.Appearance.Options.UseForeColor = true;
            this.lblDescriptionLabel.Location = new System.Drawing.Point(450, 110);
            this.lblDescriptionLabel.Name = "lblDescriptionLabel";
            this.lblDescriptionLabel.Size = new System.Drawing.Size(43, 17);
            this.lblDescriptionLabel.TabIndex = 8;
            this.lblDescriptionLabel.Text = "الوصف";
            // 
            // lblAddressValue
            // 
            this.lblAddressValue.Location = new System.Drawing.Point(600, 110);
            this.lblAddressValue.Name = "lblAddressValue";
            this.lblAddressValue.Size = new System.Drawing.Size(12, 19);
            this.lblAddressValue.TabIndex = 7;
            this.lblAddressValue.Text = "-";
            // 
            // lblAddressLabel
            // 
            this.lblAddressLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblAddressLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblAddressLabel.Appearance.Options.UseFont = true;
            this.lblAddressLabel.Appearance.Options.UseForeColor = true;
            this.lblAddressLabel.Location = new System.Drawing.Point(750, 110);
            this.lblAddressLabel.Name = "lblAddressLabel";
            this.lblAddressLabel.Size = new System.Drawing.Size(44, 17);
            this.lblAddressLabel.TabIndex = 6;
            this.lblAddressLabel.Text = "العنوان";
            // 
            // lblStatusValue
            // 
            this.lblStatusValue.Location = new System.Drawing.Point(300, 40);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new System.Drawing.Size(34, 19);
            this.lblStatusValue.TabIndex = 3;
            this.lblStatusValue.Text = "نشط";
            // 
            // lblStatusLabel
            // 
            this.lblStatusLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblStatusLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblStatusLabel.Appearance.Options.UseFont = true;
            this.lblStatusLabel.Appearance.Options.UseForeColor = true;
            this.lblStatusLabel.Location = new System.Drawing.Point(450, 40);
            this.lblStatusLabel.Name = "lblStatusLabel";
            this.lblStatusLabel.Size = new System.Drawing.Size(38, 17);
            this.lblStatusLabel.TabIndex = 2;
            this.lblStatusLabel.Text = "الحالة";
            // 
            // lblCodeValue
            // 
            this.lblCodeValue.Location = new System.Drawing.Point(20, 40);
            this.lblCodeValue.Name = "lblCodeValue";
            this.lblCodeValue.Size = new System.Drawing.Size(12, 19);
            this.lblCodeValue.TabIndex = 5;
            this.lblCodeValue.Text = "-";
            // 
            // lblCodeLabel
            // 
            this.lblCodeLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblCodeLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblCodeLabel.Appearance.Options.UseFont = true;
            this.lblCodeLabel.Appearance.Options.UseForeColor = true;
            this.lblCodeLabel.Location = new System.Drawing.Point(180, 40);
            this.lblCodeLabel.Name = "lblCodeLabel";
            this.lblCodeLabel.Size = new System.Drawing.Size(33, 17);
            this.lblCodeLabel.TabIndex = 4;
            this.lblCodeLabel.Text = "الكود";
            // 
            // lblNameValue
            // 
            this.lblNameValue.Location = new System.Drawing.Point(600, 40);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(12, 19);
            this.lblNameValue.TabIndex = 1;
            this.lblNameValue.Text = "-";
            // 
            // lblNameLabel
            // 
            this.lblNameLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblNameLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblNameLabel.Appearance.Options.UseFont = true;
            this.lblNameLabel.Appearance.Options.UseForeColor = true;
            this.lblNameLabel.Location = new System.Drawing.Point(750, 40);
            this.lblNameLabel.Name = "lblNameLabel";
            this.lblNameLabel.Size = new System.Drawing.Size(43, 17);
            this.lblNameLabel.TabIndex = 0;
            this.lblNameLabel.Text = "الاسم";
            // 
            // groupInventory
            // 
            this.groupInventory.Controls.Add(this.gridInventory);
            this.groupInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupInventory.Location = new System.Drawing.Point(0, 260);
            this.groupInventory.Name = "groupInventory";
            this.groupInventory.Size = new System.Drawing.Size(900, 340);
            this.groupInventory.TabIndex = 2;
            this.groupInventory.Text = "الأصناف المتوفرة في المخزن";
            // 
            // gridInventory
            // 
            this.gridInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInventory.Location = new System.Drawing.Point(2, 28);
            this.gridInventory.MainView = this.viewInventory;
            this.gridInventory.Name = "gridInventory";
            this.gridInventory.Size = new System.Drawing.Size(896, 310);
            this.gridInventory.TabIndex = 0;
            this.gridInventory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewInventory});
            // 
            // viewInventory
            // 
            this.viewInventory.GridControl = this.gridInventory;
            this.viewInventory.Name = "viewInventory";
            this.viewInventory.OptionsView.ShowGroupPanel = false;
            // 
            // WarehouseDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.groupInventory);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelHeader);
            this.Name = "WarehouseDetailsForm";
            this.Text = "تفاصيل المخزن";
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).EndInit();
            this.groupDetails.ResumeLayout(false);
            this.groupDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupInventory)).EndInit();
            this.groupInventory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewInventory)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
