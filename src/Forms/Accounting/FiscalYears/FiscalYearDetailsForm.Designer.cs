using DevExpress.XtraEditors;
namespace elevator_desktop.Forms.Accounting.FiscalYears {
    partial class FiscalYearDetailsForm {
        private PanelControl panelHeader;
        private LabelControl lblStatus;
        private LabelControl lblFiscalYearName;
        private LabelControl lblTitle;
        private SimpleButton btnBack;
        private SimpleButton btnEdit;
        private SimpleButton btnCloseYear;
        private PanelControl panelInfo;
        private GroupControl groupDetails;
        private LabelControl lblNameLabel;
        private LabelControl lblNameValue;
        private LabelControl lblStatusLabel;
        private LabelControl lblStatusValue;
        private LabelControl lblStartDate;
        private LabelControl lblStartDateValue;
        private LabelControl lblEndDate;
        private LabelControl lblEndDateValue;
        private LabelControl lblNotes;
        private LabelControl lblNotesValue;
        private GroupControl groupPeriods;
        private SimpleButton btnAddPeriod;
        private DevExpress.XtraGrid.GridControl gridPeriods;
        private DevExpress.XtraGrid.Views.Grid.GridView viewPeriods;

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.panelHeader = new PanelControl();
            this.lblStatus = new LabelControl();
            this.lblFiscalYearName = new LabelControl();
            this.lblTitle = new LabelControl();
            this.btnBack = new SimpleButton();
            this.btnEdit = new SimpleButton();
            this.btnCloseYear = new SimpleButton();
            this.panelInfo = new PanelControl();
            this.groupDetails = new GroupControl();
            this.lblNotesValue = new LabelControl();
            this.lblNotes = new LabelControl();
            this.lblEndDateValue = new LabelControl();
            this.lblEndDate = new LabelControl();
            this.lblStartDateValue = new LabelControl();
            this.lblStartDate = new LabelControl();
            this.lblStatusValue = new LabelControl();
            this.lblStatusLabel = new LabelControl();
            this.lblNameValue = new LabelControl();
            this.lblNameLabel = new LabelControl();
            this.groupPeriods = new GroupControl();
            this.btnAddPeriod = new SimpleButton();
            this.gridPeriods = new DevExpress.XtraGrid.GridControl();
            this.viewPeriods = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).BeginInit();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).BeginInit();
            this.groupDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPeriods)).BeginInit();
            this.groupPeriods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPeriods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPeriods)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lblStatus);
            this.panelHeader.Controls.Add(this.lblFiscalYearName);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Controls.Add(this.btnBack);
            this.panelHeader.Controls.Add(this.btnEdit);
            this.panelHeader.Controls.Add(this.btnCloseYear);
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
            this.lblStatus.Text = "نشطة";
            // 
            // lblFiscalYearName
            // 
            this.lblFiscalYearName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFiscalYearName.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblFiscalYearName.Appearance.Options.UseFont = true;
            this.lblFiscalYearName.Appearance.Options.UseForeColor = true;
            this.lblFiscalYearName.Appearance.Options.UseTextOptions = true;
            this.lblFiscalYearName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFiscalYearName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFiscalYearName.Location = new System.Drawing.Point(550, 35);
            this.lblFiscalYearName.Name = "lblFiscalYearName";
            this.lblFiscalYearName.Size = new System.Drawing.Size(332, 20);
            this.lblFiscalYearName.TabIndex = 5;
            this.lblFiscalYearName.Text = "سنة 2026";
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
            this.lblTitle.Text = "تفاصيل السنة المالية";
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
            // btnCloseYear
            // 
            this.btnCloseYear.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.btnCloseYear.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnCloseYear.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnCloseYear.Appearance.Options.UseBackColor = true;
            this.btnCloseYear.Appearance.Options.UseFont = true;
            this.btnCloseYear.Appearance.Options.UseForeColor = true;
            this.btnCloseYear.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnCloseYear.Location = new System.Drawing.Point(244, 12);
            this.btnCloseYear.Name = "btnCloseYear";
            this.btnCloseYear.Size = new System.Drawing.Size(100, 35);
            this.btnCloseYear.TabIndex = 0;
            this.btnCloseYear.Text = "إغلاق";
            this.btnCloseYear.Click += new System.EventHandler(this.btnCloseYear_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.groupDetails);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point(0, 100);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(900, 150);
            this.panelInfo.TabIndex = 1;
            // 
            // groupDetails
            // 
            this.groupDetails.Controls.Add(this.lblNotesValue);
            this.groupDetails.Controls.Add(this.lblNotes);
            this.groupDetails.Controls.Add(this.lblEndDateValue);
            this.groupDetails.Controls.Add(this.lblEndDate);
            this.groupDetails.Controls.Add(this.lblStartDateValue);
            this.groupDetails.Controls.Add(this.lblStartDate);
            this.groupDetails.Controls.Add(this.lblStatusValue);
            this.groupDetails.Controls.Add(this.lblStatusLabel);
            this.groupDetails.Controls.Add(this.lblNameValue);
            this.groupDetails.Controls.Add(this.lblNameLabel);
            this.groupDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDetails.Location = new System.Drawing.Point(2, 2);
            this.groupDetails.Name = "groupDetails";
            this.groupDetails.Size = new System.Drawing.Size(896, 146);
            this.groupDetails.TabIndex = 0;
            this.groupDetails.Text = "معلومات السنة المالية";
            // 
            // lblNotesValue
            // 
            this.lblNotesValue.Location = new System.Drawing.Point(20, 100);
            this.lblNotesValue.Name = "lblNotesValue";
            this.lblNotesValue.Size = new System.Drawing.Size(103, 19);
            this.lblNotesValue.TabIndex = 9;
            this.lblNotesValue.Text = "لا توجد ملاحظات";
            // 
            // lblNotes
            // 
            this.lblNotes.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblNotes.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblNotes.Appearance.Options.UseFont = true;
            this.lblNotes.Appearance.Options.UseForeColor = true;
            this.lblNotes.Location = new System.Drawing.Point(180, 100);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(60, 17);
            this.lblNotes.TabIndex = 8;
            this.lblNotes.Text = "ملاحظات";
            // 
            // lblEndDateValue
            // 
            this.lblEndDateValue.Location = new System.Drawing.Point(300, 70);
            this.lblEndDateValue.Name = "lblEndDateValue";
            this.lblEndDateValue.Size = new System.Drawing.Size(84, 19);
            this.lblEndDateValue.TabIndex = 7;
            this.lblEndDateValue.Text = "2026-12-31";
            // 
            // lblEndDate
            // 
            this.lblEndDate.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblEndDate.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblEndDate.Appearance.Options.UseFont = true;
            this.lblEndDate.Appearance.Options.UseForeColor = true;
            this.lblEndDate.Location = new System.Drawing.Point(450, 70);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(85, 17);
            this.lblEndDate.TabIndex = 6;
            this.lblEndDate.Text = "تاريخ النهاية";
            // 
            // lblStartDateValue
            // 
            this.lblStartDateValue.Location = new System.Drawing.Point(600, 70);
            this.lblStartDateValue.Name = "lblStartDateValue";
            this.lblStartDateValue.Size = new System.Drawing.Size(84, 19);
            this.lblStartDateValue.TabIndex = 5;
            this.lblStartDateValue.Text = "2026-01-01";
            // 
            // lblStartDate
            // 
            this.lblStartDate.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblStartDate.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblStartDate.Appearance.Options.UseFont = true;
            this.lblStartDate.Appearance.Options.UseForeColor = true;
            this.lblStartDate.Location = new System.Drawing.Point(750, 70);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(84, 17);
            this.lblStartDate.TabIndex = 4;
            this.lblStartDate.Text = "تاريخ البداية";
            // 
            // lblStatusValue
            // 
            this.lblStatusValue.Location = new System.Drawing.Point(300, 40);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new System.Drawing.Size(39, 19);
            this.lblStatusValue.TabIndex = 3;
            this.lblStatusValue.Text = "نشطة";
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
            // lblNameValue
            // 
            this.lblNameValue.Location = new System.Drawing.Point(600, 40);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(65, 19);
            this.lblNameValue.TabIndex = 1;
            this.lblNameValue.Text = "سنة 2026";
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
            // groupPeriods
            // 
            this.groupPeriods.Controls.Add(this.btnAddPeriod);
            this.groupPeriods.Controls.Add(this.gridPeriods);
            this.groupPeriods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPeriods.Location = new System.Drawing.Point(0, 250);
            this.groupPeriods.Name = "groupPeriods";
            this.groupPeriods.Size = new System.Drawing.Size(900, 350);
            this.groupPeriods.TabIndex = 2;
            this.groupPeriods.Text = "الفترات المحاسبية";
            // 
            // btnAddPeriod
            // 
            this.btnAddPeriod.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(255)))));
            this.btnAddPeriod.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddPeriod.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnAddPeriod.Appearance.Options.UseBackColor = true;
            this.btnAddPeriod.Appearance.Options.UseFont = true;
            this.btnAddPeriod.Appearance.Options.UseForeColor = true;
            this.btnAddPeriod.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnAddPeriod.Location = new System.Drawing.Point(12, 30);
            this.btnAddPeriod.Name = "btnAddPeriod";
            this.btnAddPeriod.Size = new System.Drawing.Size(180, 35);
            this.btnAddPeriod.TabIndex = 1;
            this.btnAddPeriod.Text = "+ إضافة فترة محاسبية";
            this.btnAddPeriod.Click += new System.EventHandler(this.btnAddPeriod_Click);
            // 
            // gridPeriods
            // 
            this.gridPeriods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPeriods.Location = new System.Drawing.Point(2, 28);
            this.gridPeriods.MainView = this.viewPeriods;
            this.gridPeriods.Name = "gridPeriods";
            this.gridPeriods.Size = new System.Drawing.Size(896, 320);
            this.gridPeriods.TabIndex = 0;
            this.gridPeriods.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewPeriods});
            // 
            // viewPeriods
            // 
            this.viewPeriods.GridControl = this.gridPeriods;
            this.viewPeriods.Name = "viewPeriods";
            this.viewPeriods.OptionsView.ShowGroupPanel = false;
            // 
            // FiscalYearDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.groupPeriods);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelHeader);
            this.Name = "FiscalYearDetailsForm";
            this.Text = "تفاصيل السنة المالية";
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelInfo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).EndInit();
            this.groupDetails.ResumeLayout(false);
            this.groupDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPeriods)).EndInit();
            this.groupPeriods.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPeriods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewPeriods)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
