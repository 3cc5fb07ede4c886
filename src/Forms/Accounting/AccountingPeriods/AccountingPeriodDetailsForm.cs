/*
 * A details screen for a single accounting period: the constructor stores the period id and starts
 * an asynchronous load from AccountingService. The loaded period then fills the header and details
 * labels, colours the status badge and decides whether the close button shows. Closing asks for
 * confirmation, calls the service with the same stored id, then reloads so the screen reflects the
 * period's new state. If loading returns nothing or throws, the user gets a message and the form
 * closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using elevator_desktop.Models;
using elevator_desktop.Services;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace elevator_desktop.Forms.Accounting.AccountingPeriods
{
    public class AccountingPeriodDetailsForm : BaseXtraForm
    {
        /// <summary>
        /// Id of the period that is both fetched and closed, so loading and closing always act on
        /// the same period.
        /// </summary>
        private int _periodId;
        /// <summary>
        /// One service instance serves both LoadData and the close handler.
        /// </summary>
        private AccountingService _accountingService = new AccountingService();
        #region Designer Generated Code
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelHeader;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblPeriodName;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.SimpleButton btnBack;
        private DevExpress.XtraEditors.SimpleButton btnClosePeriod;
        private DevExpress.XtraEditors.GroupControl groupDetails;
        private DevExpress.XtraEditors.LabelControl lblEndDateValue;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.LabelControl lblStartDateValue;
        private DevExpress.XtraEditors.LabelControl lblStartDate;
        private DevExpress.XtraEditors.LabelControl lblStatusValue;
        private DevExpress.XtraEditors.LabelControl lblStatusLabel;
        private DevExpress.XtraEditors.LabelControl lblNameValue;
        private DevExpress.XtraEditors.LabelControl lblNameLabel;
        private DevExpress.XtraEditors.LabelControl lblFiscalYearValue;
        private DevExpress.XtraEditors.LabelControl lblFiscalYear;
        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a header panel docked to the top and a details group that fills the rest; the
        /// label texts set here show until DisplayPeriod overwrites them.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new DevExpress.XtraEditors.PanelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblPeriodName = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.btnBack = new DevExpress.XtraEditors.SimpleButton();
            this.btnClosePeriod = new DevExpress.XtraEditors.SimpleButton();
            this.groupDetails = new DevExpress.XtraEditors.GroupControl();
            this.lblFiscalYearValue = new DevExpress.XtraEditors.LabelControl();
            this.lblFiscalYear = new DevExpress.XtraEditors.LabelControl();
            this.lblEndDateValue = new DevExpress.XtraEditors.LabelControl();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.lblStartDateValue = new DevExpress.XtraEditors.LabelControl();
            this.lblStartDate = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusValue = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblNameValue = new DevExpress.XtraEditors.LabelControl();
            this.lblNameLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).BeginInit();
            this.groupDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lblStatus);
            this.panelHeader.Controls.Add(this.lblPeriodName);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Controls.Add(this.btnBack);
            this.panelHeader.Controls.Add(this.btnClosePeriod);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(900, 100);
            this.panelHeader.TabIndex = 0;
            // 
            // btnClosePeriod
            // 
            this.btnClosePeriod.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.btnClosePeriod.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnClosePeriod.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnClosePeriod.Appearance.Options.UseBackColor = true;
            this.btnClosePeriod.Appearance.Options.UseFont = true;
            this.btnClosePeriod.Appearance.Options.UseForeColor = true;
            this.btnClosePeriod.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClosePeriod.Location = new System.Drawing.Point(138, 12);
            this.btnClosePeriod.Name = "btnClosePeriod";
            this.btnClosePeriod.Size = new System.Drawing.Size(100, 35);
            this.btnClosePeriod.TabIndex = 7;
            this.btnClosePeriod.Text = "إغلاق الفترة";
            this.btnClosePeriod.Click += new System.EventHandler(this.btnClosePeriod_Click);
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
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblStatus.Location = new System.Drawing.Point(800, 60);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 25);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "نشطة";
            // 
            // lblPeriodName
            // 
            this.lblPeriodName.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPeriodName.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblPeriodName.Appearance.Options.UseFont = true;
            this.lblPeriodName.Appearance.Options.UseForeColor = true;
            this.lblPeriodName.Appearance.Options.UseTextOptions = true;
            this.lblPeriodName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPeriodName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblPeriodName.Location = new System.Drawing.Point(550, 35);
            this.lblPeriodName.Name = "lblPeriodName";
            this.lblPeriodName.Size = new System.Drawing.Size(332, 20);
            this.lblPeriodName.TabIndex = 5;
            this.lblPeriodName.Text = "فترة سنة 2026";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblTitle.Location = new System.Drawing.Point(550, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(332, 28);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "تفاصيل الفترة المحاسبية";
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
            // groupDetails
            // 
            this.groupDetails.Controls.Add(this.lblFiscalYearValue);
            this.groupDetails.Controls.Add(this.lblFiscalYear);
            this.groupDetails.Controls.Add(this.lblEndDateValue);
            this.groupDetails.Controls.Add(this.lblEndDate);
            this.groupDetails.Controls.Add(this.lblStartDateValue);
            this.groupDetails.Controls.Add(this.lblStartDate);
            this.groupDetails.Controls.Add(this.lblStatusValue);
            this.groupDetails.Controls.Add(this.lblStatusLabel);
            this.groupDetails.Controls.Add(this.lblNameValue);
            this.groupDetails.Controls.Add(this.lblNameLabel);
            this.groupDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupDetails.Location = new System.Drawing.Point(0, 100);
            this.groupDetails.Name = "groupDetails";
            this.groupDetails.Size = new System.Drawing.Size(900, 350);
            this.groupDetails.TabIndex = 1;
            this.groupDetails.Text = "معلومات الفترة المحاسبية";
            // 
            // lblFiscalYearValue
            // 
            this.lblFiscalYearValue.Location = new System.Drawing.Point(20, 40);
            this.lblFiscalYearValue.Name = "lblFiscalYearValue";
            this.lblFiscalYearValue.Size = new System.Drawing.Size(65, 19);
            this.lblFiscalYearValue.TabIndex = 11;
            this.lblFiscalYearValue.Text = "سنة 2026";
            // 
            // lblFiscalYear
            // 
            this.lblFiscalYear.Appearance.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblFiscalYear.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.lblFiscalYear.Appearance.Options.UseFont = true;
            this.lblFiscalYear.Appearance.Options.UseForeColor = true;
            this.lblFiscalYear.Location = new System.Drawing.Point(180, 40);
            this.lblFiscalYear.Name = "lblFiscalYear";
            this.lblFiscalYear.Size = new System.Drawing.Size(90, 17);
            this.lblFiscalYear.TabIndex = 10;
            this.lblFiscalYear.Text = "السنة المالية";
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
            this.lblStatusValue.Text = "مفتوحة";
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
            this.lblNameValue.Size = new System.Drawing.Size(100, 19);
            this.lblNameValue.TabIndex = 1;
            this.lblNameValue.Text = "فترة سنة 2026";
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
            // AccountingPeriodDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.groupDetails);
            this.Controls.Add(this.panelHeader);
            this.Name = "AccountingPeriodDetailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تفاصيل الفترة المحاسبية";
            ((System.ComponentModel.ISupportInitialize)(this.panelHeader)).EndInit();
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupDetails)).EndInit();
            this.groupDetails.ResumeLayout(false);
            this.groupDetails.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        public AccountingPeriodDetailsForm(int periodId)
        {
            InitializeComponent();
            // This must be assigned before LoadData runs, because LoadData reads it for the
            // service call.
            _periodId = periodId;

            // ضبط اتجاه الفورم
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;

            // تحميل البيانات
            LoadData();
        }
        #endregion

        #region Loading Logic
        /// <summary>
        /// Because this is async void, the constructor does not wait for it. The labels keep their
        /// designer text until the awaited fetch completes.
        /// </summary>
        private async void LoadData()
        {
            try
            {
                var period = await _accountingService.GetAccountingPeriod(_periodId);

                if (period != null)
                {
                    DisplayPeriod(period);
                }
                else
                {
                    XtraMessageBox.Show("تعذر جلب بيانات الفترة المحاسبية");
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show($"حدث خطأ أثناء تحميل البيانات: {ex.Message}");
                this.Close();
            }
        }

        /// <summary>
        /// Fills every label from the period; a missing fiscal year shows as empty text.
        /// </summary>
        private void DisplayPeriod(AccountingPeriod period)
        {
            // عرض عنوان الفترة
            lblPeriodName.Text = period.name;
            lblNameValue.Text = period.name;

            // عرض بيانات إضافية
            lblFiscalYearValue.Text = period.fiscal_year != null ? period.fiscal_year.name : "";
            // Both date labels are cleared first, so a missing or unparseable date shows blank
            // instead of the designer text.
            lblStartDateValue.Text = lblEndDateValue.Text = "";

            if (!string.IsNullOrEmpty(period.start_date))
            {
                DateTime startDate;
                // Parsing uses the current culture, and the result is reformatted as yyyy-MM-dd,
                // so a value carrying a time part shows only its date.
                if (DateTime.TryParse(period.start_date, out startDate))
                    lblStartDateValue.Text = startDate.ToString("yyyy-MM-dd");
            }
            if (!string.IsNullOrEmpty(period.end_date))
            {
                DateTime endDate;
                if (DateTime.TryParse(period.end_date, out endDate))
                    lblEndDateValue.Text = endDate.ToString("yyyy-MM-dd");
            }

            // عرض الحالة
            lblStatusValue.Text = period.status == "open" ? "مفتوحة" :
                                (period.status == "closed" ? "مغلقة" : period.status);
            // The badge shows the same text as the details value: "open" and "closed" are
            // translated, and any other status appears as its raw string.
            lblStatus.Text = lblStatusValue.Text;

            // التحكم بظهور زر الإغلاق
            btnClosePeriod.Visible = period.status == "open";

            // تلوين شارة الحالة حسب الحالة
            if (period.status == "open")
            {
                // Only "open" and "closed" recolour the badge; any other status keeps whatever
                // colours the badge already had.
                lblStatus.Appearance.BackColor = Color.FromArgb(200, 245, 200);
                lblStatus.Appearance.ForeColor = Color.DarkGreen;
            }
            else if (period.status == "closed")
            {
                lblStatus.Appearance.BackColor = Color.FromArgb(255, 220, 220);
                lblStatus.Appearance.ForeColor = Color.DarkRed;
            }
        }
        #endregion

        #region Event Handlers
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Nothing is sent to the service unless the user answers Yes in the confirmation dialog.
        /// </summary>
        private async void btnClosePeriod_Click(object sender, EventArgs e)
        {
            var result = XtraMessageBox.Show("هل أنت متأكد من إغلاق هذه الفترة المحاسبية؟ لا يمكن التراجع عن هذا الإجراء.",
                "تأكيد الإغلاق", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // If the service returns false, an error message is shown and the form is left
                // unchanged.
                bool success = await _accountingService.CloseAccountingPeriod(_periodId);

                if (success)
                {
                    XtraMessageBox.Show("تم إغلاق الفترة المحاسبية بنجاح");
                    // Reloading refreshes the status texts, the badge colours and the close
                    // button's visibility from the period the service now returns.
                    LoadData(); // إعادة تحميل البيانات
                }
                else
                {
                    XtraMessageBox.Show("حدث خطأ أثناء إغلاق الفترة المحاسبية");
                }
            }
        }
        #endregion
    }
}
