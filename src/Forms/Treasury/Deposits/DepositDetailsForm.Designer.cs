namespace elevator_desktop.Forms.Treasury.Deposits
{
    public partial class DepositDetailsForm : BaseXtraForm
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
            lblTitle = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            lblId = new DevExpress.XtraEditors.LabelControl();
            lblReference = new DevExpress.XtraEditors.LabelControl();
            lblAmount = new DevExpress.XtraEditors.LabelControl();
            lblDate = new DevExpress.XtraEditors.LabelControl();
            lblTreasury = new DevExpress.XtraEditors.LabelControl();
            lblAccount = new DevExpress.XtraEditors.LabelControl();
            lblStatus = new DevExpress.XtraEditors.LabelControl();
            lblCreatedAt = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            lblDescription = new DevExpress.XtraEditors.LabelControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            lblTitle.Appearance.ForeColor = System.Drawing.Color.Navy;
            lblTitle.Appearance.Options.UseFont = true;
            lblTitle.Appearance.Options.UseForeColor = true;
            lblTitle.Location = new System.Drawing.Point(623, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(123, 19);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "تفاصيل الإيداع";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(650, 40);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(70, 14);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "رقم الإيداع:";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Location = new System.Drawing.Point(260, 40);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(78, 14);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "رقم المرجع:";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl3.Appearance.Options.UseFont = true;
            labelControl3.Location = new System.Drawing.Point(650, 75);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(53, 14);
            labelControl3.TabIndex = 3;
            labelControl3.Text = "الخزينة:";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl4.Appearance.Options.UseFont = true;
            labelControl4.Location = new System.Drawing.Point(260, 75);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(52, 14);
            labelControl4.TabIndex = 4;
            labelControl4.Text = "الحساب:";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Location = new System.Drawing.Point(650, 110);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(43, 14);
            labelControl5.TabIndex = 5;
            labelControl5.Text = "المبلغ:";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Location = new System.Drawing.Point(260, 110);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(42, 14);
            labelControl6.TabIndex = 6;
            labelControl6.Text = "الحالة:";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Location = new System.Drawing.Point(650, 145);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(83, 14);
            labelControl7.TabIndex = 7;
            labelControl7.Text = "تاريخ الإيداع:";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl8.Appearance.Options.UseFont = true;
            labelControl8.Location = new System.Drawing.Point(260, 145);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(85, 14);
            labelControl8.TabIndex = 8;
            labelControl8.Text = "تاريخ الإنشاء:";
            // 
            // lblId
            // 
            lblId.Location = new System.Drawing.Point(540, 40);
            lblId.Name = "lblId";
            lblId.Size = new System.Drawing.Size(12, 13);
            lblId.TabIndex = 9;
            lblId.Text = "---";
            // 
            // lblReference
            // 
            lblReference.Location = new System.Drawing.Point(100, 40);
            lblReference.Name = "lblReference";
            lblReference.Size = new System.Drawing.Size(12, 13);
            lblReference.TabIndex = 10;
            lblReference.Text = "---";
            // 
            // lblAmount
            // 
            lblAmount.Location = new System.Drawing.Point(540, 110);
            lblAmount.Name = "lblAmount";
            lblAmount.Size = new System.Drawing.Size(12, 13);
            lblAmount.TabIndex = 11;
            lblAmount.Text = "---";
            // 
            // lblDate
            // 
            lblDate.Location = new System.Drawing.Point(480, 145);
            lblDate.Name = "lblDate";
            lblDate.Size = new System.Drawing.Size(12, 13);
            lblDate.TabIndex = 12;
            lblDate.Text = "---";
            // 
            // lblTreasury
            // 
            lblTreasury.Location = new System.Drawing.Point(540, 75);
            lblTreasury.Name = "lblTreasury";
            lblTreasury.Size = new System.Drawing.Size(12, 13);
            lblTreasury.TabIndex = 13;
            lblTreasury.Text = "---";
            // 
            // lblAccount
            // 
            lblAccount.Location = new System.Drawing.Point(100, 75);
            lblAccount.Name = "lblAccount";
            lblAccount.Size = new System.Drawing.Size(12, 13);
            lblAccount.TabIndex = 14;
            lblAccount.Text = "---";
            // 
            // lblStatus
            // 
            lblStatus.Location = new System.Drawing.Point(100, 110);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(12, 13);
            lblStatus.TabIndex = 15;
            lblStatus.Text = "---";
            // 
            // lblCreatedAt
            // 
            lblCreatedAt.Location = new System.Drawing.Point(100, 145);
            lblCreatedAt.Name = "lblCreatedAt";
            lblCreatedAt.Size = new System.Drawing.Size(12, 13);
            lblCreatedAt.TabIndex = 16;
            lblCreatedAt.Text = "---";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Location = new System.Drawing.Point(650, 200);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(46, 14);
            labelControl9.TabIndex = 17;
            labelControl9.Text = "الوصف:";
            // 
            // lblDescription
            // 
            lblDescription.Appearance.Options.UseTextOptions = true;
            lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblDescription.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple3D;
            lblDescription.Location = new System.Drawing.Point(40, 220);
            lblDescription.Name = "lblDescription";
            lblDescription.Size = new System.Drawing.Size(680, 80);
            lblDescription.TabIndex = 18;
            lblDescription.Text = "لا يوجد وصف";
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(btnClose);
            panelControl1.Controls.Add(btnPrint);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl1.Location = new System.Drawing.Point(0, 340);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(760, 50);
            panelControl1.TabIndex = 19;
            // 
            // btnPrint
            // 
            btnPrint.Location = new System.Drawing.Point(140, 10);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(120, 30);
            btnPrint.TabIndex = 0;
            btnPrint.Text = "طباعة السند";
            btnPrint.Click += btnPrint_Click;
            // 
            // btnClose
            // 
            btnClose.Location = new System.Drawing.Point(10, 10);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(120, 30);
            btnClose.TabIndex = 1;
            btnClose.Text = "إغلاق";
            btnClose.Click += btnClose_Click;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(labelControl1);
            groupControl1.Controls.Add(labelControl2);
            groupControl1.Controls.Add(labelControl3);
            groupControl1.Controls.Add(labelControl4);
            groupControl1.Controls.Add(labelControl5);
            groupControl1.Controls.Add(labelControl6);
            groupControl1.Controls.Add(labelControl7);
            groupControl1.Controls.Add(labelControl8);
            groupControl1.Controls.Add(lblId);
            groupControl1.Controls.Add(lblReference);
            groupControl1.Controls.Add(lblAmount);
            groupControl1.Controls.Add(lblDate);
            groupControl1.Controls.Add(lblTreasury);
            groupControl1.Controls.Add(lblAccount);
            groupControl1.Controls.Add(lblStatus);
            groupControl1.Controls.Add(lblCreatedAt);
            groupControl1.Controls.Add(labelControl9);
            groupControl1.Controls.Add(lblDescription);
            groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl1.Location = new System.Drawing.Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.ShowCaption = false;
            groupControl1.Size = new System.Drawing.Size(760, 340);
            groupControl1.TabIndex = 20;
            // 
            // DepositDetailsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(760, 390);
            Controls.Add(lblTitle);
            Controls.Add(groupControl1);
            Controls.Add(panelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DepositDetailsForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "تفاصيل السند";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl lblId;
        private DevExpress.XtraEditors.LabelControl lblReference;
        private DevExpress.XtraEditors.LabelControl lblAmount;
        private DevExpress.XtraEditors.LabelControl lblDate;
        private DevExpress.XtraEditors.LabelControl lblTreasury;
        private DevExpress.XtraEditors.LabelControl lblAccount;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblCreatedAt;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
