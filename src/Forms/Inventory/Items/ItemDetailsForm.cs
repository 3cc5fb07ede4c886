/*
 * Shows read-only details of one inventory item fetched by id. The constructor builds the
 * controls, switches the layout to right-to-left, then starts an asynchronous load. When the
 * service returns the item, DisplayItem copies its fields into the value labels and sets the
 * header badge's text and colour from the active flag. A missing item closes the form after a
 * message, while a thrown error only shows a message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elevator_desktop.Services;
using elevator_desktop.Models;

namespace elevator_desktop.Forms.Inventory.Items
{
    public class ItemDetailsForm : BaseXtraForm
    {
        private InventoryService _inventoryService = new InventoryService();
        /// <summary>
        /// Set in the constructor before LoadData runs, because the load reads it.
        /// </summary>
        private int _itemId;
        private Item _item;

        private System.ComponentModel.IContainer components = null;
        private PanelControl panelHeader;
        private LabelControl lblStatus;
        private LabelControl lblItemName;
        private LabelControl lblTitle;
        private SimpleButton btnBack;
        private SimpleButton btnEdit;
        private PanelControl panelInfo;
        private GroupControl groupDetails;
        private LabelControl lblNameLabel;
        private LabelControl lblNameValue;
        private LabelControl lblCodeLabel;
        private LabelControl lblCodeValue;
        private LabelControl lblCategoryLabel;
        private LabelControl lblCategoryValue;
        private LabelControl lblUnitLabel;
        private LabelControl lblUnitValue;
        private LabelControl lblStatusLabel;
        private LabelControl lblStatusValue;
        private LabelControl lblDescriptionLabel;
        private LabelControl lblDescriptionValue;

        public ItemDetailsForm(int itemId)
        {
            // Must come first so the labels exist before LoadData writes to them.
            InitializeComponent();
            _itemId = itemId;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            // LoadData is async void, so the constructor returns before the item arrives; until
            // then every value label shows its designer placeholder.
            LoadData();
        }

        private async void LoadData()
        {
            try
            {
                _item = await _inventoryService.GetItem(_itemId);
                // A null item shows a message and closes the form, so DisplayItem never receives
                // null.
                if (_item == null)
                {
                    XtraMessageBox.Show("تعذر جلب بيانات الصنف");
                    Close();
                    return;
                }
                
                DisplayItem(_item);
            }
            catch (Exception ex)
            {
                // On an exception the form stays open with its placeholder text.
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }

        private void DisplayItem(Item item)
        {
            lblItemName.Text = @"عرض بيانات الصنف: " + item.name;
            Text = @"تفاصيل الصنف: " + item.name;
            
            lblNameValue.Text = item.name;
            lblCodeValue.Text = item.code;
            lblCategoryValue.Text = item.CategoryName;
            lblUnitValue.Text = item.UnitName;
            // Null or empty descriptions appear as "-", matching the placeholder.
            lblDescriptionValue.Text = string.IsNullOrEmpty(item.description) ? "-" : item.description;
            
            // The same text feeds both the details field and the header badge.
            string statusText = item.is_active ? "نشط" : "غير نشط";
            lblStatusValue.Text = statusText;
            lblStatus.Text = statusText;
            
            // Both colours are set in each branch, so the badge also changes correctly when it
            // starts from the designer's active colour.
            if (item.is_active)
            {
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
            XtraMessageBox.Show(@"تعديل الصنف - قيد التنفيذ");
        }

        protected override void Dispose(bool disposing)
        {
            // Only runs when disposing is true and the designer container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelHeader = new PanelControl();
            this.lblStatus = new LabelControl();
            this.lblItemName = new LabelControl();
            this.lblTitle = new LabelControl();
            this.btnBack = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.panelInfo = new PanelControl();
            this.groupDetails = new GroupControl();
            this.lblStatusValue = new LabelControl();
            this.lblStatusLabel = new LabelControl();
            this.lblDescriptionValue = new LabelControl();
            this.lblDescriptionLabel = new LabelControl();
            this.lblUnitValue = new LabelControl();
            this.lblUnitLabel = new LabelControl();
            this.lblCategoryValue = new LabelControl();
            this.lblCategoryLabel = new LabelControl();
            this.lblCodeValue = new LabelControl();
            this.lblCodeLabel = new LabelControl();
            this.lblNameValue = new LabelControl();
            this.lblNameLabel = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).BeginInit();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).BeginInit();
            this.groupDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lblStatus);
            this.panelHeader.Controls.Add(this.lblItemName);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Controls.Add(this.btnBack);
            this.panelHeader.Controls.Add(this.btnEdit);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new Size(800, 100);
            this.panelHeader.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.BackColor = Color.FromArgb(40, 167, 69);
            this.lblStatus.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblStatus.Appearance.ForeColor = Color.White;
            this.lblStatus.Appearance.Options.UseBackColor = true;
            this.lblStatus.Appearance.Options.UseFont = true;
            this.lblStatus.Appearance.Options.UseForeColor = true;
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lblStatus.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblStatus.Location = new Point(670, 60);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(100, 25);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "نشط";
            // 
            // lblItemName
            // 
            this.lblItemName.Appearance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblItemName.Appearance.ForeColor = Color.DimGray;
            this.lblItemName.Appearance.Options.UseFont = true;
            this.lblItemName.Appearance.Options.UseForeColor = true;
            this.lblItemName.Appearance.Options.UseTextOptions = true;
            this.lblItemName.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblItemName.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblItemName.Location = new Point(438, 35);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new Size(332, 20);
            this.lblItemName.TabIndex = 5;
            this.lblItemName.Text = "اسم الصنف";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblTitle.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblTitle.Location = new Point(438, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(332, 28);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "تفاصيل الصنف";
            // 
            // btnBack
            // 
            this.btnBack.Appearance.BackColor = Color.FromArgb(108, 117, 125);
            this.btnBack.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.btnBack.Appearance.ForeColor = Color.White;
            this.btnBack.Appearance.Options.UseBackColor = true;
            this.btnBack.Appearance.Options.UseFont = true;
            this.btnBack.Appearance.Options.UseForeColor = true;
            this.btnBack.ButtonStyle = BorderStyles.HotFlat;
            this.btnBack.Location = new Point(12, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(150, 35);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "العودة إلى القائمة";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.BackColor = Color.FromArgb(255, 193, 7);
            this.btnEdit.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.btnEdit.Appearance.ForeColor = Color.Black;
            this.btnEdit.Appearance.Options.UseBackColor = true;
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Appearance.Options.UseForeColor = true;
            this.btnEdit.ButtonStyle = BorderStyles.HotFlat;
            this.btnEdit.Location = new Point(168, 12);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(100, 35);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "تعديل";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.groupDetails);
            this.panelInfo.Dock = DockStyle.Fill;
            this.panelInfo.Location = new Point(0, 100);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new Size(800, 350);
            this.panelInfo.TabIndex = 1;
            // 
            // groupDetails
            // 
            this.groupDetails.Controls.Add(this.lblStatusValue);
            this.groupDetails.Controls.Add(this.lblStatusLabel);
            this.groupDetails.Controls.Add(this.lblDescriptionValue);
            this.groupDetails.Controls.Add(this.lblDescriptionLabel);
            this.groupDetails.Controls.Add(this.lblUnitValue);
            this.groupDetails.Controls.Add(this.lblUnitLabel);
            this.groupDetails.Controls.Add(this.lblCategoryValue);
            this.groupDetails.Controls.Add(this.lblCategoryLabel);
            this.groupDetails.Controls.Add(this.lblCodeValue);
            this.groupDetails.Controls.Add(this.lblCodeLabel);
            this.groupDetails.Controls.Add(this.lblNameValue);
            this.groupDetails.Controls.Add(this.lblNameLabel);
            this.groupDetails.Dock = DockStyle.Fill;
            this.groupDetails.Location = new Point(2, 2);
            this.groupDetails.Name = "groupDetails";
            this.groupDetails.Size = new Size(796, 346);
            this.groupDetails.TabIndex = 0;
            this.groupDetails.Text = "معلومات الصنف";
            // 
            // lblStatusValue
            // 
            this.lblStatusValue.Location = new Point(20, 110);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new Size(4, 13);
            this.lblStatusValue.TabIndex = 11;
            this.lblStatusValue.Text = "-";
            // 
            // lblStatusLabel
            // 
            this.lblStatusLabel.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lblStatusLabel.Appearance.ForeColor = Color.Gray;
            this.lblStatusLabel.Appearance.Options.UseFont = true;
            this.lblStatusLabel.Appearance.Options.UseForeColor = true;
            this.lblStatusLabel.Location = new Point(150, 110);
            this.lblStatusLabel.Name = "lblStatusLabel";
            this.lblStatusLabel.Size = new Size(30, 13);
            this.lblStatusLabel.TabIndex = 10;
            this.lblStatusLabel.Text = "الحالة";
            // 
            // lblDescriptionValue
            // 
            this.lblDescriptionValue.Appearance.Options.UseTextOptions = true;
            this.lblDescriptionValue.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.lblDescriptionValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblDescriptionValue.Location = new Point(20, 150);
            this.lblDescriptionValue.Name = "lblDescriptionValue";
            this.lblDescriptionValue.Size = new Size(650, 100);
            this.lblDescriptionValue.TabIndex = 9;
            this.lblDescriptionValue.Text = "-";
            // 
            // lblDescriptionLabel
            // 
            this.lblDescriptionLabel.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lblDescriptionLabel.Appearance.ForeColor = Color.Gray;
            this.lblDescriptionLabel.Appearance.Options.UseFont = true;
            this.lblDescriptionLabel.Appearance.Options.UseForeColor = true;
            this.lblDescriptionLabel.Location = new Point(700, 150);
            this.lblDescriptionLabel.Name = "lblDescriptionLabel";
            this.lblDescriptionLabel.Size = new Size(35, 13);
            this.lblDescriptionLabel.TabIndex = 8;
            this.lblDescriptionLabel.Text = "الوصف";
            // 
            // lblUnitValue
            // 
            this.lblUnitValue.Location = new Point(400, 110);
            this.lblUnitValue.Name = "lblUnitValue";
            this.lblUnitValue.Size = new Size(4, 13);
            this.lblUnitValue.TabIndex = 7;
            this.lblUnitValue.Text = "-";
            // 
            // lblUnitLabel
            // 
            this.lblUnitLabel.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lblUnitLabel.Appearance.ForeColor = Color.Gray;
            this.lblUnitLabel.Appearance.Options.UseFont = true;
            this.lblUnitLabel.Appearance.Options.UseForeColor = true;
            this.lblUnitLabel.Location = new Point(520, 110);
            this.lblUnitLabel.Name = "lblUnitLabel";
            this.lblUnitLabel.Size = new Size(67, 13);
            this.lblUnitLabel.TabIndex = 6;
            this.lblUnitLabel.Text = "وحدة القياس";
            // 
            // lblCategoryValue
            // 
            this.lblCategoryValue.Location = new Point(400, 75);
            this.lblCategoryValue.Name = "lblCategoryValue";
            this.lblCategoryValue.Size = new Size(4, 13);
            this.lblCategoryValue.TabIndex = 5;
            this.lblCategoryValue.Text = "-";
            // 
            // lblCategoryLabel
            // 
            this.lblCategoryLabel.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lblCategoryLabel.Appearance.ForeColor = Color.Gray;
            this.lblCategoryLabel.Appearance.Options.UseFont = true;
            this.lblCategoryLabel.Appearance.Options.UseForeColor = true;
            this.lblCategoryLabel.Location = new Point(520, 75);
            this.lblCategoryLabel.Name = "lblCategoryLabel";
            this.lblCategoryLabel.Size = new Size(44, 13);
            this.lblCategoryLabel.TabIndex = 4;
            this.lblCategoryLabel.Text = "التصنيف";
            // 
            // lblCodeValue
            // 
            this.lblCodeValue.Location = new Point(400, 40);
            this.lblCodeValue.Name = "lblCodeValue";
            this.lblCodeValue.Size = new Size(4, 13);
            this.lblCodeValue.TabIndex = 3;
            this.lblCodeValue.Text = "-";
            // 
            // lblCodeLabel
            // 
            this.lblCodeLabel.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lblCodeLabel.Appearance.ForeColor = Color.Gray;
            this.lblCodeLabel.Appearance.Options.UseFont = true;
            this.lblCodeLabel.Appearance.Options.UseForeColor = true;
            this.lblCodeLabel.Location = new Point(520, 40);
            this.lblCodeLabel.Name = "lblCodeLabel";
            this.lblCodeLabel.Size = new Size(26, 13);
            this.lblCodeLabel.TabIndex = 2;
            this.lblCodeLabel.Text = "الكود";
            // 
            // lblNameValue
            // 
            this.lblNameValue.Location = new Point(20, 40);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new Size(4, 13);
            this.lblNameValue.TabIndex = 1;
            this.lblNameValue.Text = "-";
            // 
            // lblNameLabel
            // 
            this.lblNameLabel.Appearance.Font = new Font("Tahoma", 8F, FontStyle.Bold);
            this.lblNameLabel.Appearance.ForeColor = Color.Gray;
            this.lblNameLabel.Appearance.Options.UseFont = true;
            this.lblNameLabel.Appearance.Options.UseForeColor = true;
            this.lblNameLabel.Location = new Point(150, 40);
            this.lblNameLabel.Name = "lblNameLabel";
            this.lblNameLabel.Size = new Size(32, 13);
            this.lblNameLabel.TabIndex = 0;
            this.lblNameLabel.Text = "الاسم";
            // 
            // ItemDetailsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelHeader);
            this.Name = "ItemDetailsForm";
            this.Text = "تفاصيل الصنف";
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).EndInit();
            this.groupDetails.ResumeLayout(false);
            this.groupDetails.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
