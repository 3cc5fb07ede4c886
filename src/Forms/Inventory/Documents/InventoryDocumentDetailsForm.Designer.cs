namespace elevator_desktop.Forms.Inventory.Documents
{
    partial class InventoryDocumentDetailsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelHeader = new DevExpress.XtraEditors.PanelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.panelInfo = new DevExpress.XtraEditors.PanelControl();
            this.groupDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblNotesValue = new DevExpress.XtraEditors.LabelControl();
            this.lblNotesLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblRecipientValue = new DevExpress.XtraEditors.LabelControl();
            this.lblRecipientLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblCreatorValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCreatorLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouseValue = new DevExpress.XtraEditors.LabelControl();
            this.lblWarehouseLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblDateValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblDocNumberValue = new DevExpress.XtraEditors.LabelControl();
            this.lblDocNumberLabel = new DevExpress.XtraEditors.LabelControl();
            this.gridItems = new DevExpress.XtraGrid.GridControl();
            this.viewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).BeginInit();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).BeginInit();
            this.groupDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewItems)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lblStatus);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Controls.Add(this.btnBack);
            this.panelHeader.Controls.Add(this.btnPrint);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(900, 100);
            this.panelHeader.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.BackColor = System.Drawing.Color.FromArgb(40, 167, 69);
            this.lblStatus.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Appearance.Options.UseBackColor = true;
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(770, 60);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(100, 25);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "معتمد";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.Location = new System.Drawing.Point(438, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(432, 28);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "تفاصيل المستند";
            // 
            // btnBack
            // 
            this.btnBack.Appearance.BackColor = System.Drawing.Color.FromArgb(108, 117, 125);
            this.btnBack.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnBack.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnBack.Appearance.Options.UseBackColor = true;
            this.btnBack.Appearance.Options.UseFont = true;
            this.btnBack.Appearance.Options.UseForeColor = true;
            this.btnBack.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnBack.Location = new System.Drawing.Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(150, 35);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "العودة للقائمة";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnPrint.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Appearance.Options.UseBackColor = true;
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Appearance.Options.UseForeColor = true;
            this.btnPrint.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnPrint.Location = new System.Drawing.Point(168, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 35);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "طباعة";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.groupDetails);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point(0, 100);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(900, 180);
            this.panelInfo.TabIndex = 1;
            // 
            // groupDetails
            // 
            this.groupDetails.Controls.Add(this.lblNotesValue);
            this.groupDetails.Controls.Add(this.lblNotesLabel);
            this.groupDetails.Controls.Add(this.lblRecipientValue);
            this.groupDetails.Controls.Add(this.lblRecipientLabel);
            this.groupDetails.Controls.Add(this.lblCreatorValue);
            this.groupDetails.Controls.Add(this.lblCreatorLabel);
            this.groupDetails.Controls.Add(this.lblWarehouseValue);
            this.groupDetails.Controls.Add(this.lblWarehouseLabel);
            this.groupDetails.Controls.Add(this.lblDateValue);
            this.groupDetails.Controls.Add(this.lblDateLabel);
            this.groupDetails.Controls.Add(this.lblDocNumberValue);
            this.groupDetails.Controls.Add(this.lblDocNumberLabel);
            this.groupDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDetails.Location = new System.Drawing.Point(2, 2);
            this.groupDetails.Name = "groupDetails";
            this.groupDetails.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupDetails.Size = new System.Drawing.Size(896, 176);
            this.groupDetails.TabIndex = 0;
            this.groupDetails.Text = "معلومات المستند";
            // 
            // lblNotesValue
            // 
            this.lblNotesValue.Location = new System.Drawing.Point(20, 110);
            this.lblNotesValue.Name = "lblNotesValue";
            this.lblNotesValue.Size = new System.Drawing.Size(4, 13);
            this.lblNotesValue.TabIndex = 11;
            this.lblNotesValue.Text = "-";
            // 
            // lblNotesLabel
            // 
            this.lblNotesLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblNotesLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblNotesLabel.Appearance.Options.UseFont = true;
            this.lblNotesLabel.Appearance.Options.UseForeColor = true;
            this.lblNotesLabel.Location = new System.Drawing.Point(150, 110);
            this.lblNotesLabel.Name = "lblNotesLabel";
            this.lblNotesLabel.Size = new System.Drawing.Size(48, 13);
            this.lblNotesLabel.TabIndex = 10;
            this.lblNotesLabel.Text = "ملاحظات";
            // 
            // lblRecipientValue
            // 
            this.lblRecipientValue.Location = new System.Drawing.Point(20, 75);
            this.lblRecipientValue.Name = "lblRecipientValue";
            this.lblRecipientValue.Size = new System.Drawing.Size(4, 13);
            this.lblRecipientValue.TabIndex = 9;
            this.lblRecipientValue.Text = "-";
            // 
            // lblRecipientLabel
            // 
            this.lblRecipientLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblRecipientLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblRecipientLabel.Appearance.Options.UseFont = true;
            this.lblRecipientLabel.Appearance.Options.UseForeColor = true;
            this.lblRecipientLabel.Location = new System.Drawing.Point(150, 75);
            this.lblRecipientLabel.Name = "lblRecipientLabel";
            this.lblRecipientLabel.Size = new System.Drawing.Size(43, 13);
            this.lblRecipientLabel.TabIndex = 8;
            this.lblRecipientLabel.Text = "المستلم";
            // 
            // lblCreatorValue
            // 
            this.lblCreatorValue.Location = new System.Drawing.Point(20, 40);
            this.lblCreatorValue.Name = "lblCreatorValue";
            this.lblCreatorValue.Size = new System.Drawing.Size(4, 13);
            this.lblCreatorValue.TabIndex = 7;
            this.lblCreatorValue.Text = "-";
            // 
            // lblCreatorLabel
            // 
            this.lblCreatorLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblCreatorLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblCreatorLabel.Appearance.Options.UseFont = true;
            this.lblCreatorLabel.Appearance.Options.UseForeColor = true;
            this.lblCreatorLabel.Location = new System.Drawing.Point(150, 40);
            this.lblCreatorLabel.Name = "lblCreatorLabel";
            this.lblCreatorLabel.Size = new System.Drawing.Size(42, 13);
            this.lblCreatorLabel.TabIndex = 6;
            this.lblCreatorLabel.Text = "المنشئ";
            // 
            // lblWarehouseValue
            // 
            this.lblWarehouseValue.Location = new System.Drawing.Point(400, 110);
            this.lblWarehouseValue.Name = "lblWarehouseValue";
            this.lblWarehouseValue.Size = new System.Drawing.Size(4, 13);
            this.lblWarehouseValue.TabIndex = 5;
            this.lblWarehouseValue.Text = "-";
            // 
            // lblWarehouseLabel
            // 
            this.lblWarehouseLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblWarehouseLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblWarehouseLabel.Appearance.Options.UseFont = true;
            this.lblWarehouseLabel.Appearance.Options.UseForeColor = true;
            this.lblWarehouseLabel.Location = new System.Drawing.Point(520, 110);
            this.lblWarehouseLabel.Name = "lblWarehouseLabel";
            this.lblWarehouseLabel.Size = new System.Drawing.Size(37, 13);
            this.lblWarehouseLabel.TabIndex = 4;
            this.lblWarehouseLabel.Text = "المخزن";
            // 
            // lblDateValue
            // 
            this.lblDateValue.Location = new System.Drawing.Point(400, 75);
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Size = new System.Drawing.Size(4, 13);
            this.lblDateValue.TabIndex = 3;
            this.lblDateValue.Text = "-";
            // 
            // lblDateLabel
            // 
            this.lblDateLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblDateLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblDateLabel.Appearance.Options.UseFont = true;
            this.lblDateLabel.Appearance.Options.UseForeColor = true;
            this.lblDateLabel.Location = new System.Drawing.Point(520, 75);
            this.lblDateLabel.Name = "lblDateLabel";
            this.lblDateLabel.Size = new System.Drawing.Size(33, 13);
            this.lblDateLabel.TabIndex = 2;
            this.lblDateLabel.Text = "التاريخ";
            // 
            // lblDocNumberValue
            // 
            this.lblDocNumberValue.Location = new System.Drawing.Point(400, 40);
            this.lblDocNumberValue.Name = "lblDocNumberValue";
            this.lblDocNumberValue.Size = new System.Drawing.Size(4, 13);
            this.lblDocNumberValue.TabIndex = 1;
            this.lblDocNumberValue.Text = "-";
            // 
            // lblDocNumberLabel
            // 
            this.lblDocNumberLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblDocNumberLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblDocNumberLabel.Appearance.Options.UseFont = true;
            this.lblDocNumberLabel.Appearance.Options.UseForeColor = true;
            this.lblDocNumberLabel.Location = new System.Drawing.Point(520, 40);
            this.lblDocNumberLabel.Name = "lblDocNumberLabel";
            this.lblDocNumberLabel.Size = new System.Drawing.Size(71, 13);
            this.lblDocNumberLabel.TabIndex = 0;
            this.lblDocNumberLabel.Text = "رقم المستند";
            // 
            // gridItems
            // 
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.Location = new System.Drawing.Point(0, 280);
            this.gridItems.MainView = this.viewItems;
            this.gridItems.Name = "gridItems";
            this.gridItems.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridItems.Size = new System.Drawing.Size(900, 320);
            this.gridItems.TabIndex = 2;
            this.gridItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewItems});
            // 
            // viewItems
            // 
            this.viewItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemName,
            this.colUnit,
            this.colQuantity,
            this.colNote});
            this.viewItems.GridControl = this.gridItems;
            this.viewItems.Name = "viewItems";
            this.viewItems.OptionsView.ShowGroupPanel = false;
            // 
            // colItemName
            // 
            this.colItemName.Caption = "اسم الصنف";
            this.colItemName.FieldName = "item_name";
            this.colItemName.Name = "colItemName";
            this.colItemName.Visible = true;
            this.colItemName.VisibleIndex = 0;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "الوحدة";
            this.colUnit.FieldName = "unit_name";
            this.colUnit.Name = "colUnit";
            this.colUnit.Visible = true;
            this.colUnit.VisibleIndex = 1;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "الكمية";
            this.colQuantity.FieldName = "quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 2;
            // 
            // colNote
            // 
            this.colNote.Caption = "ملاحظات";
            this.colNote.FieldName = "notes";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 3;
            // 
            // InventoryDocumentDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.gridItems);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelHeader);
            this.Name = "InventoryDocumentDetailsForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تفاصيل المستند";
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).EndInit();
            this.groupDetails.ResumeLayout(false);
            this.groupDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewItems)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelHeader;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.PanelControl panelInfo;
        private DevExpress.XtraEditors.GroupControl groupDetails;
        private DevExpress.XtraEditors.LabelControl lblNotesValue;
        private DevExpress.XtraEditors.LabelControl lblNotesLabel;
        private DevExpress.XtraEditors.LabelControl lblRecipientValue;
        private DevExpress.XtraEditors.LabelControl lblRecipientLabel;
        private DevExpress.XtraEditors.LabelControl lblCreatorValue;
        private DevExpress.XtraEditors.LabelControl lblCreatorLabel;
        private DevExpress.XtraEditors.LabelControl lblWarehouseValue;
        private DevExpress.XtraEditors.LabelControl lblWarehouseLabel;
        private DevExpress.XtraEditors.LabelControl lblDateValue;
        private DevExpress.XtraEditors.LabelControl lblDateLabel;
        private DevExpress.XtraEditors.LabelControl lblDocNumberValue;
        private DevExpress.XtraEditors.LabelControl lblDocNumberLabel;
        private DevExpress.XtraGrid.GridControl gridItems;
        private DevExpress.XtraGrid.Views.Grid.GridView viewItems;
        private DevExpress.XtraGrid.Columns.GridColumn colItemName;
        private DevExpress.XtraGrid.Columns.GridColumn colUnit;
        private DevExpress.XtraGrid.Columns.GridColumn colQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
    }
}
