namespace elevator_desktop.Forms.Treasury.Treasuries
{
    partial class TreasuryDetailsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblCodeValue = new DevExpress.XtraEditors.LabelControl();
            this.lblNameValue = new DevExpress.XtraEditors.LabelControl();
            this.lblBranchValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLocationValue = new DevExpress.XtraEditors.LabelControl();
            this.lblResponsibleValue = new DevExpress.XtraEditors.LabelControl();
            this.lblInitialBalanceValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentBalanceValue = new DevExpress.XtraEditors.LabelControl();
            this.lblStatusValue = new DevExpress.XtraEditors.LabelControl();
            this.lblCreatedAtValue = new DevExpress.XtraEditors.LabelControl();
            this.lblUpdatedAtValue = new DevExpress.XtraEditors.LabelControl();
            this.gridTransactions = new DevExpress.XtraGrid.GridControl();
            this.viewTransactions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddDeposit = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddPayment = new DevExpress.XtraEditors.SimpleButton();
            this.btnTransfer = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewAllTransactions = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTitle = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBranch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocation = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciResponsible = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInitialBalance = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCurrentBalance = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCreatedAt = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUpdatedAt = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpTransactions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciViewAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpActions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddDeposit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddPayment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTransfer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDelete = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResponsible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInitialBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreatedAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdatedAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciViewAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddDeposit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lblTitle);
            this.layoutControl1.Controls.Add(this.lblCodeValue);
            this.layoutControl1.Controls.Add(this.lblNameValue);
            this.layoutControl1.Controls.Add(this.lblBranchValue);
            this.layoutControl1.Controls.Add(this.lblLocationValue);
            this.layoutControl1.Controls.Add(this.lblResponsibleValue);
            this.layoutControl1.Controls.Add(this.lblInitialBalanceValue);
            this.layoutControl1.Controls.Add(this.lblCurrentBalanceValue);
            this.layoutControl1.Controls.Add(this.lblStatusValue);
            this.layoutControl1.Controls.Add(this.lblCreatedAtValue);
            this.layoutControl1.Controls.Add(this.lblUpdatedAtValue);
            this.layoutControl1.Controls.Add(this.gridTransactions);
            this.layoutControl1.Controls.Add(this.btnEdit);
            this.layoutControl1.Controls.Add(this.btnAddDeposit);
            this.layoutControl1.Controls.Add(this.btnAddPayment);
            this.layoutControl1.Controls.Add(this.btnTransfer);
            this.layoutControl1.Controls.Add(this.btnDelete);
            this.layoutControl1.Controls.Add(this.btnViewAllTransactions);
            this.layoutControl1.Controls.Add(this.btnClose);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.RightToLeftMirroringApplied = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 750);
            this.layoutControl1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(976, 28);
            this.lblTitle.StyleController = this.layoutControl1;
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "تفاصيل الخزينة";
            // 
            // lblCodeValue
            // 
            this.lblCodeValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCodeValue.Appearance.Options.UseFont = true;
            this.lblCodeValue.Location = new System.Drawing.Point(24, 116);
            this.lblCodeValue.Name = "lblCodeValue";
            this.lblCodeValue.Size = new System.Drawing.Size(326, 21);
            this.lblCodeValue.StyleController = this.layoutControl1;
            this.lblCodeValue.TabIndex = 5;
            this.lblCodeValue.Text = "-";
            // 
            // lblNameValue
            // 
            this.lblNameValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblNameValue.Appearance.Options.UseFont = true;
            this.lblNameValue.Location = new System.Drawing.Point(504, 116);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(322, 21);
            this.lblNameValue.StyleController = this.layoutControl1;
            this.lblNameValue.TabIndex = 6;
            this.lblNameValue.Text = "-";
            // 
            // lblBranchValue
            // 
            this.lblBranchValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblBranchValue.Appearance.Options.UseFont = true;
            this.lblBranchValue.Location = new System.Drawing.Point(24, 141);
            this.lblBranchValue.Name = "lblBranchValue";
            this.lblBranchValue.Size = new System.Drawing.Size(326, 21);
            this.lblBranchValue.StyleController = this.layoutControl1;
            this.lblBranchValue.TabIndex = 7;
            this.lblBranchValue.Text = "-";
            // 
            // lblLocationValue
            // 
            this.lblLocationValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblLocationValue.Appearance.Options.UseFont = true;
            this.lblLocationValue.Location = new System.Drawing.Point(504, 141);
            this.lblLocationValue.Name = "lblLocationValue";
            this.lblLocationValue.Size = new System.Drawing.Size(322, 21);
            this.lblLocationValue.StyleController = this.layoutControl1;
            this.lblLocationValue.TabIndex = 8;
            this.lblLocationValue.Text = "-";
            // 
            // lblResponsibleValue
            // 
            this.lblResponsibleValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblResponsibleValue.Appearance.Options.UseFont = true;
            this.lblResponsibleValue.Location = new System.Drawing.Point(504, 166);
            this.lblResponsibleValue.Name = "lblResponsibleValue";
            this.lblResponsibleValue.Size = new System.Drawing.Size(322, 21);
            this.lblResponsibleValue.StyleController = this.layoutControl1;
            this.lblResponsibleValue.TabIndex = 9;
            this.lblResponsibleValue.Text = "-";
            // 
            // lblInitialBalanceValue
            // 
            this.lblInitialBalanceValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblInitialBalanceValue.Appearance.Options.UseFont = true;
            this.lblInitialBalanceValue.Location = new System.Drawing.Point(24, 191);
            this.lblInitialBalanceValue.Name = "lblInitialBalanceValue";
            this.lblInitialBalanceValue.Size = new System.Drawing.Size(326, 21);
            this.lblInitialBalanceValue.StyleController = this.layoutControl1;
            this.lblInitialBalanceValue.TabIndex = 10;
            this.lblInitialBalanceValue.Text = "0.00";
            // 
            // lblCurrentBalanceValue
            // 
            this.lblCurrentBalanceValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCurrentBalanceValue.Appearance.Options.UseFont = true;
            this.lblCurrentBalanceValue.Location = new System.Drawing.Point(504, 191);
            this.lblCurrentBalanceValue.Name = "lblCurrentBalanceValue";
            this.lblCurrentBalanceValue.Size = new System.Drawing.Size(322, 21);
            this.lblCurrentBalanceValue.StyleController = this.layoutControl1;
            this.lblCurrentBalanceValue.TabIndex = 11;
            this.lblCurrentBalanceValue.Text = "0.00";
            // 
            // lblStatusValue
            // 
            this.lblStatusValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblStatusValue.Appearance.Options.UseFont = true;
            this.lblStatusValue.Location = new System.Drawing.Point(24, 166);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new System.Drawing.Size(326, 21);
            this.lblStatusValue.StyleController = this.layoutControl1;
            this.lblStatusValue.TabIndex = 12;
            this.lblStatusValue.Text = "-";
            // 
            // lblCreatedAtValue
            // 
            this.lblCreatedAtValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblCreatedAtValue.Appearance.Options.UseFont = true;
            this.lblCreatedAtValue.Location = new System.Drawing.Point(504, 216);
            this.lblCreatedAtValue.Name = "lblCreatedAtValue";
            this.lblCreatedAtValue.Size = new System.Drawing.Size(322, 21);
            this.lblCreatedAtValue.StyleController = this.layoutControl1;
            this.lblCreatedAtValue.TabIndex = 13;
            this.lblCreatedAtValue.Text = "-";
            // 
            // lblUpdatedAtValue
            // 
            this.lblUpdatedAtValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblUpdatedAtValue.Appearance.Options.UseFont = true;
            this.lblUpdatedAtValue.Location = new System.Drawing.Point(24, 216);
            this.lblUpdatedAtValue.Name = "lblUpdatedAtValue";
            this.lblUpdatedAtValue.Size = new System.Drawing.Size(326, 21);
            this.lblUpdatedAtValue.StyleController = this.layoutControl1;
            this.lblUpdatedAtValue.TabIndex = 14;
            this.lblUpdatedAtValue.Text = "-";
            // 
            // gridTransactions
            // 
            this.gridTransactions.Location = new System.Drawing.Point(24, 334);
            this.gridTransactions.MainView = this.viewTransactions;
            this.gridTransactions.Name = "gridTransactions";
            this.gridTransactions.Size = new System.Drawing.Size(952, 277);
            this.gridTransactions.TabIndex = 15;
            this.gridTransactions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewTransactions});
            // 
            // viewTransactions
            // 
            this.viewTransactions.GridControl = this.gridTransactions;
            this.viewTransactions.Name = "viewTransactions";
            this.viewTransactions.OptionsView.ShowGroupPanel = false;
            // 
            // btnEdit
            // 
            this.btnEdit.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            this.btnEdit.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnEdit.Appearance.Options.UseBackColor = true;
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Location = new System.Drawing.Point(822, 694);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(154, 32);
            this.btnEdit.StyleController = this.layoutControl1;
            this.btnEdit.TabIndex = 16;
            this.btnEdit.Text = "تعديل";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAddDeposit
            // 
            this.btnAddDeposit.Appearance.BackColor = System.Drawing.Color.FromArgb(40, 167, 69);
            this.btnAddDeposit.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddDeposit.Appearance.Options.UseBackColor = true;
            this.btnAddDeposit.Appearance.Options.UseFont = true;
            this.btnAddDeposit.Location = new System.Drawing.Point(645, 694);
            this.btnAddDeposit.Name = "btnAddDeposit";
            this.btnAddDeposit.Size = new System.Drawing.Size(173, 32);
            this.btnAddDeposit.StyleController = this.layoutControl1;
            this.btnAddDeposit.TabIndex = 17;
            this.btnAddDeposit.Text = "إضافة إيداع";
            this.btnAddDeposit.Click += new System.EventHandler(this.btnAddDeposit_Click);
            // 
            // btnAddPayment
            // 
            this.btnAddPayment.Appearance.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            this.btnAddPayment.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnAddPayment.Appearance.Options.UseBackColor = true;
            this.btnAddPayment.Appearance.Options.UseFont = true;
            this.btnAddPayment.Location = new System.Drawing.Point(461, 694);
            this.btnAddPayment.Name = "btnAddPayment";
            this.btnAddPayment.Size = new System.Drawing.Size(180, 32);
            this.btnAddPayment.StyleController = this.layoutControl1;
            this.btnAddPayment.TabIndex = 18;
            this.btnAddPayment.Text = "إضافة سند صرف";
            this.btnAddPayment.Click += new System.EventHandler(this.btnAddPayment_Click);
            // 
            // btnTransfer
            // 
            this.btnTransfer.Appearance.BackColor = System.Drawing.Color.FromArgb(23, 162, 184);
            this.btnTransfer.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnTransfer.Appearance.Options.UseBackColor = true;
            this.btnTransfer.Appearance.Options.UseFont = true;
            this.btnTransfer.Location = new System.Drawing.Point(312, 694);
            this.btnTransfer.Name = "btnTransfer";
            this.btnTransfer.Size = new System.Drawing.Size(145, 32);
            this.btnTransfer.StyleController = this.layoutControl1;
            this.btnTransfer.TabIndex = 19;
            this.btnTransfer.Text = "تحويل";
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.BackColor = System.Drawing.Color.FromArgb(220, 53, 69);
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnDelete.Appearance.Options.UseBackColor = true;
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Location = new System.Drawing.Point(171, 694);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(137, 32);
            this.btnDelete.StyleController = this.layoutControl1;
            this.btnDelete.TabIndex = 20;
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnViewAllTransactions
            // 
            this.btnViewAllTransactions.Appearance.BackColor = System.Drawing.Color.FromArgb(23, 162, 184);
            this.btnViewAllTransactions.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.btnViewAllTransactions.Appearance.Options.UseBackColor = true;
            this.btnViewAllTransactions.Appearance.Options.UseFont = true;
            this.btnViewAllTransactions.Location = new System.Drawing.Point(24, 615);
            this.btnViewAllTransactions.Name = "btnViewAllTransactions";
            this.btnViewAllTransactions.Size = new System.Drawing.Size(952, 32);
            this.btnViewAllTransactions.StyleController = this.layoutControl1;
            this.btnViewAllTransactions.TabIndex = 21;
            this.btnViewAllTransactions.Text = "عرض جميع المعاملات";
            this.btnViewAllTransactions.Click += new System.EventHandler(this.btnViewAllTransactions_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(24, 694);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(143, 32);
            this.btnClose.StyleController = this.layoutControl1;
            this.btnClose.TabIndex = 22;
            this.btnClose.Text = "إغلاق";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciTitle,
            this.grpInfo,
            this.grpTransactions,
            this.grpActions});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1000, 750);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciTitle
            // 
            this.lciTitle.Control = this.lblTitle;
            this.lciTitle.Location = new System.Drawing.Point(0, 0);
            this.lciTitle.Name = "lciTitle";
            this.lciTitle.Size = new System.Drawing.Size(980, 32);
            this.lciTitle.TextSize = new System.Drawing.Size(0, 0);
            this.lciTitle.TextVisible = false;
            // 
            // grpInfo
            // 
            this.grpInfo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.grpInfo.AppearanceGroup.Options.UseFont = true;
            this.grpInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciName,
            this.lciCode,
            this.lciBranch,
            this.lciLocation,
            this.lciResponsible,
            this.lciInitialBalance,
            this.lciCurrentBalance,
            this.lciStatus,
            this.lciCreatedAt,
            this.lciUpdatedAt});
            this.grpInfo.Location = new System.Drawing.Point(0, 32);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(980, 218);
            this.grpInfo.Text = "بيانات الخزينة";
            // 
            // lciName
            // 
            this.lciName.Control = this.lblNameValue;
            this.lciName.Location = new System.Drawing.Point(480, 34);
            this.lciName.Name = "lciName";
            this.lciName.Size = new System.Drawing.Size(476, 25);
            this.lciName.Text = "اسم الخزينة:";
            this.lciName.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciCode
            // 
            this.lciCode.Control = this.lblCodeValue;
            this.lciCode.Location = new System.Drawing.Point(0, 34);
            this.lciCode.Name = "lciCode";
            this.lciCode.Size = new System.Drawing.Size(480, 25);
            this.lciCode.Text = "الكود:";
            this.lciCode.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciBranch
            // 
            this.lciBranch.Control = this.lblBranchValue;
            this.lciBranch.Location = new System.Drawing.Point(0, 59);
            this.lciBranch.Name = "lciBranch";
            this.lciBranch.Size = new System.Drawing.Size(480, 25);
            this.lciBranch.Text = "الفرع:";
            this.lciBranch.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciLocation
            // 
            this.lciLocation.Control = this.lblLocationValue;
            this.lciLocation.Location = new System.Drawing.Point(480, 59);
            this.lciLocation.Name = "lciLocation";
            this.lciLocation.Size = new System.Drawing.Size(476, 25);
            this.lciLocation.Text = "الموقع:";
            this.lciLocation.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciResponsible
            // 
            this.lciResponsible.Control = this.lblResponsibleValue;
            this.lciResponsible.Location = new System.Drawing.Point(480, 84);
            this.lciResponsible.Name = "lciResponsible";
            this.lciResponsible.Size = new System.Drawing.Size(476, 25);
            this.lciResponsible.Text = "المسؤول:";
            this.lciResponsible.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciInitialBalance
            // 
            this.lciInitialBalance.Control = this.lblInitialBalanceValue;
            this.lciInitialBalance.Location = new System.Drawing.Point(0, 109);
            this.lciInitialBalance.Name = "lciInitialBalance";
            this.lciInitialBalance.Size = new System.Drawing.Size(480, 25);
            this.lciInitialBalance.Text = "الرصيد الافتتاحي:";
            this.lciInitialBalance.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciCurrentBalance
            // 
            this.lciCurrentBalance.Control = this.lblCurrentBalanceValue;
            this.lciCurrentBalance.Location = new System.Drawing.Point(480, 109);
            this.lciCurrentBalance.Name = "lciCurrentBalance";
            this.lciCurrentBalance.Size = new System.Drawing.Size(476, 25);
            this.lciCurrentBalance.Text = "الرصيد الحالي:";
            this.lciCurrentBalance.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciStatus
            // 
            this.lciStatus.Control = this.lblStatusValue;
            this.lciStatus.Location = new System.Drawing.Point(0, 84);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Size = new System.Drawing.Size(480, 25);
            this.lciStatus.Text = "الحالة:";
            this.lciStatus.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciCreatedAt
            // 
            this.lciCreatedAt.Control = this.lblCreatedAtValue;
            this.lciCreatedAt.Location = new System.Drawing.Point(480, 134);
            this.lciCreatedAt.Name = "lciCreatedAt";
            this.lciCreatedAt.Size = new System.Drawing.Size(476, 34);
            this.lciCreatedAt.Text = "تاريخ الإنشاء:";
            this.lciCreatedAt.TextSize = new System.Drawing.Size(146, 19);
            // 
            // lciUpdatedAt
            // 
            this.lciUpdatedAt.Control = this.lblUpdatedAtValue;
            this.lciUpdatedAt.Location = new System.Drawing.Point(0, 134);
            this.lciUpdatedAt.Name = "lciUpdatedAt";
            this.lciUpdatedAt.Size = new System.Drawing.Size(480, 34);
            this.lciUpdatedAt.Text = "آخر تحديث:";
            this.lciUpdatedAt.TextSize = new System.Drawing.Size(146, 19);
            // 
            // grpTransactions
            // 
            this.grpTransactions.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.grpTransactions.AppearanceGroup.Options.UseFont = true;
            this.grpTransactions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGrid,
            this.lciViewAll});
            this.grpTransactions.Location = new System.Drawing.Point(0, 250);
            this.grpTransactions.Name = "grpTransactions";
            this.grpTransactions.Size = new System.Drawing.Size(980, 401);
            this.grpTransactions.Text = "آخر المعاملات";
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.gridTransactions;
            this.lciGrid.Location = new System.Drawing.Point(0, 34);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Size = new System.Drawing.Size(956, 281);
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextVisible = false;
            // 
            // lciViewAll
            // 
            this.lciViewAll.Control = this.btnViewAllTransactions;
            this.lciViewAll.Location = new System.Drawing.Point(0, 315);
            this.lciViewAll.Name = "lciViewAll";
            this.lciViewAll.Size = new System.Drawing.Size(956, 36);
            this.lciViewAll.TextSize = new System.Drawing.Size(0, 0);
            this.lciViewAll.TextVisible = false;
            // 
            // grpActions
            // 
            this.grpActions.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.grpActions.AppearanceGroup.Options.UseFont = true;
            this.grpActions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciEdit,
            this.lciAddDeposit,
            this.lciAddPayment,
            this.lciTransfer,
            this.lciDelete,
            this.lciClose,
            this.emptySpaceItem1});
            this.grpActions.Location = new System.Drawing.Point(0, 651);
            this.grpActions.Name = "grpActions";
            this.grpActions.Size = new System.Drawing.Size(980, 79);
            this.grpActions.Text = "الإجراءات";
            // 
            // lciEdit
            // 
            this.lciEdit.Control = this.btnEdit;
            this.lciEdit.Location = new System.Drawing.Point(798, 0);
            this.lciEdit.Name = "lciEdit";
            this.lciEdit.Size = new System.Drawing.Size(158, 36);
            this.lciEdit.TextSize = new System.Drawing.Size(0, 0);
            this.lciEdit.TextVisible = false;
            // 
            // lciAddDeposit
            // 
            this.lciAddDeposit.Control = this.btnAddDeposit;
            this.lciAddDeposit.Location = new System.Drawing.Point(621, 0);
            this.lciAddDeposit.Name = "lciAddDeposit";
            this.lciAddDeposit.Size = new System.Drawing.Size(177, 36);
            this.lciAddDeposit.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddDeposit.TextVisible = false;
            // 
            // lciAddPayment
            // 
            this.lciAddPayment.Control = this.btnAddPayment;
            this.lciAddPayment.Location = new System.Drawing.Point(437, 0);
            this.lciAddPayment.Name = "lciAddPayment";
            this.lciAddPayment.Size = new System.Drawing.Size(184, 36);
            this.lciAddPayment.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddPayment.TextVisible = false;
            // 
            // lciTransfer
            // 
            this.lciTransfer.Control = this.btnTransfer;
            this.lciTransfer.Location = new System.Drawing.Point(288, 0);
            this.lciTransfer.Name = "lciTransfer";
            this.lciTransfer.Size = new System.Drawing.Size(149, 36);
            this.lciTransfer.TextSize = new System.Drawing.Size(0, 0);
            this.lciTransfer.TextVisible = false;
            // 
            // lciDelete
            // 
            this.lciDelete.Control = this.btnDelete;
            this.lciDelete.Location = new System.Drawing.Point(147, 0);
            this.lciDelete.Name = "lciDelete";
            this.lciDelete.Size = new System.Drawing.Size(141, 36);
            this.lciDelete.TextSize = new System.Drawing.Size(0, 0);
            this.lciDelete.TextVisible = false;
            // 
            // lciClose
            // 
            this.lciClose.Control = this.btnClose;
            this.lciClose.Location = new System.Drawing.Point(0, 0);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new System.Drawing.Size(147, 36);
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 36);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(956, 11);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // TreasuryDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 750);
            this.Controls.Add(this.layoutControl1);
            this.Name = "TreasuryDetailsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "تفاصيل الخزينة";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResponsible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInitialBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCurrentBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreatedAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdatedAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciViewAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddDeposit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblCodeValue;
        private DevExpress.XtraEditors.LabelControl lblNameValue;
        private DevExpress.XtraEditors.LabelControl lblBranchValue;
        private DevExpress.XtraEditors.LabelControl lblLocationValue;
        private DevExpress.XtraEditors.LabelControl lblResponsibleValue;
        private DevExpress.XtraEditors.LabelControl lblInitialBalanceValue;
        private DevExpress.XtraEditors.LabelControl lblCurrentBalanceValue;
        private DevExpress.XtraEditors.LabelControl lblStatusValue;
        private DevExpress.XtraEditors.LabelControl lblCreatedAtValue;
        private DevExpress.XtraEditors.LabelControl lblUpdatedAtValue;
        private DevExpress.XtraGrid.GridControl gridTransactions;
        private DevExpress.XtraGrid.Views.Grid.GridView viewTransactions;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnAddDeposit;
        private DevExpress.XtraEditors.SimpleButton btnAddPayment;
        private DevExpress.XtraEditors.SimpleButton btnTransfer;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnViewAllTransactions;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciTitle;
        private DevExpress.XtraLayout.LayoutControlGroup grpInfo;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraLayout.LayoutControlItem lciCode;
        private DevExpress.XtraLayout.LayoutControlItem lciBranch;
        private DevExpress.XtraLayout.LayoutControlItem lciLocation;
        private DevExpress.XtraLayout.LayoutControlItem lciResponsible;
        private DevExpress.XtraLayout.LayoutControlItem lciInitialBalance;
        private DevExpress.XtraLayout.LayoutControlItem lciCurrentBalance;
        private DevExpress.XtraLayout.LayoutControlItem lciStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciCreatedAt;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdatedAt;
        private DevExpress.XtraLayout.LayoutControlGroup grpTransactions;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciViewAll;
        private DevExpress.XtraLayout.LayoutControlGroup grpActions;
        private DevExpress.XtraLayout.LayoutControlItem lciEdit;
        private DevExpress.XtraLayout.LayoutControlItem lciAddDeposit;
        private DevExpress.XtraLayout.LayoutControlItem lciAddPayment;
        private DevExpress.XtraLayout.LayoutControlItem lciTransfer;
        private DevExpress.XtraLayout.LayoutControlItem lciDelete;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
