/*
 * Collects a new treasury deposit in a right-to-left dialog and sends it through the treasury
 * service. The constructor builds the controls, binds the cost-center grid to an in-memory list
 * and fills the defaults. It also starts loading the lookups without awaiting them, so the form
 * can appear before the dropdowns have data. LoadDropdowns fills the treasury, branch, account,
 * cost-center and method choices from three services. Save checks the account and amount, then
 * posts a payload with any cost-center rows, and closes with OK only when the service reports
 * success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Treasury.Deposits
{
    public class DepositCreateForm : BaseXtraForm
    {
        /// <summary>
        /// Fixed treasury for this deposit; the payload always sends this value rather than the
        /// value in lueTreasury.
        /// </summary>
        private int _treasuryId;
        private TreasuryService _treasuryService = new TreasuryService();
        private AccountingService _accountingService = new AccountingService();
        private CostCenterService _costCenterService = new CostCenterService();

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LookUpEdit lueTreasury;
        private DevExpress.XtraEditors.LookUpEdit lueBranch;
        private DevExpress.XtraEditors.TextEdit txtReferenceNumber;
        private DevExpress.XtraEditors.DateEdit deDate;
        private DevExpress.XtraEditors.SpinEdit nmAmount;
        private DevExpress.XtraEditors.ComboBoxEdit cbeMethod;
        private DevExpress.XtraEditors.LookUpEdit lueAccount;
        private DevExpress.XtraEditors.TextEdit txtSource;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private DevExpress.XtraGrid.GridControl gcCostCenters;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCostCenters;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciTreasury;
        private DevExpress.XtraLayout.LayoutControlItem lciBranch;
        private DevExpress.XtraLayout.LayoutControlItem lciReferenceNumber;
        private DevExpress.XtraLayout.LayoutControlItem lciDate;
        private DevExpress.XtraLayout.LayoutControlItem lciAmount;
        private DevExpress.XtraLayout.LayoutControlItem lciMethod;
        private DevExpress.XtraLayout.LayoutControlItem lciAccount;
        private DevExpress.XtraLayout.LayoutControlItem lciSource;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
        private DevExpress.XtraLayout.LayoutControlGroup grpCostCenters;
        private DevExpress.XtraLayout.LayoutControlItem lciCostCenters;
        private DevExpress.XtraLayout.LayoutControlItem lciSave;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private GridColumn colCostCenter;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lueCostCenterRepo;
        private GridColumn colAmount;
        private GridColumn colPercentage;
        private IContainer components = null;

        /// <summary>
        /// Row type for the cost-center grid; its lowercase property names match the grid columns'
        /// FieldName values and the payload keys.
        /// </summary>
        public class DepositCostCenter
        {
            public int cost_center_id { get; set; }
            public decimal amount { get; set; }
            public decimal percentage { get; set; }
        }

        /// <summary>
        /// The grid's data source, so rows typed into the grid's bottom new-item row are added here
        /// and read back on save.
        /// </summary>
        private BindingList<DepositCostCenter> _costCenters = new BindingList<DepositCostCenter>();

        public DepositCreateForm(int treasuryId)
        {
            InitializeComponent();
            _treasuryId = treasuryId;

            // Mirrors the form for Arabic; the layout control applies the matching mirroring
            // itself.
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "إضافة إيداع جديد";

            // Setup GridControl
            gcCostCenters.DataSource = _costCenters;
            
            // Load Dropdowns
            LoadDropdowns();

            // Set Defaults
            deDate.DateTime = DateTime.Now;
            // Random.Next excludes the upper bound, so the suffix is 100–998, always three digits,
            // giving a value such as DEP-yyyyMMdd-457.
            txtReferenceNumber.Text = "DEP-" + DateTime.Now.ToString("yyyyMMdd") + "-" + new Random().Next(100, 999);
        }

        /// <summary>
        /// Runs as async void from the constructor, so its awaits finish after construction
        /// returns; exceptions are caught here, where they would otherwise go unobserved.
        /// </summary>
        private async void LoadDropdowns()
        {
            // The steps run in sequence inside one try, so a failed call skips every later step,
            // including filling the method list.
            try
            {
                // 1. Treasuries
                var treasuries = await _treasuryService.GetTreasuries();
                lueTreasury.Properties.DataSource = treasuries;
                lueTreasury.Properties.DisplayMember = "name";
                lueTreasury.Properties.ValueMember = "id";
                // lueTreasury is set read-only in InitializeComponent, so the treasury passed in
                // cannot be changed here.
                lueTreasury.EditValue = _treasuryId;

                // 2. Branches (Dependencies)
                var deps = await _treasuryService.GetDependencies();
                // The branch list is optional; without it the branch stays empty and is sent as
                // null.
                if (deps != null && deps.branches != null)
                {
                    lueBranch.Properties.DataSource = deps.branches;
                    lueBranch.Properties.DisplayMember = "name";
                    lueBranch.Properties.ValueMember = "id";

                    // Set default branch matches treasury
                    var treasury = treasuries.FirstOrDefault(x => x.id == _treasuryId);
                    // Preselects the treasury's own branch only when that treasury is in the
                    // loaded list; otherwise no branch is chosen.
                    if (treasury != null) lueBranch.EditValue = treasury.branch_id;
                }

                // 3. Chart of Accounts
                var accounts = await _accountingService.GetChartOfAccounts(false);
                lueAccount.Properties.DataSource = accounts;
                lueAccount.Properties.DisplayMember = "name";
                lueAccount.Properties.ValueMember = "id";
                lueAccount.Properties.Columns.Clear();
                lueAccount.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "اسم الحساب", 150));
                lueAccount.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("code", "الكود", 100));

                // 4. Cost Centers
                var costCenters = await _costCenterService.GetCostCenters();
                // This repository item is the in-cell editor for the grid's cost_center_id column,
                // so the grid shows names while rows store ids.
                lueCostCenterRepo.DataSource = costCenters;
                lueCostCenterRepo.DisplayMember = "name";
                lueCostCenterRepo.ValueMember = "id";
                lueCostCenterRepo.Columns.Clear();
                lueCostCenterRepo.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", "مركز التكلفة", 150));
                lueCostCenterRepo.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("code", "الكود", 100));

                // 5. Methods
                cbeMethod.Properties.Items.Clear();
                cbeMethod.Properties.Items.Add("cash");
                cbeMethod.Properties.Items.Add("transfer");
                cbeMethod.Properties.Items.Add("check");
                // Selects "cash" by default; save also falls back to "cash" when nothing is
                // selected.
                cbeMethod.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل البيانات: " + ex.Message);
            }
        }

        /// <summary>
        /// Only the account and a positive amount are required; branch, source, description and
        /// cost-center rows may be empty.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // The editor starts at 0, so an untouched amount fails this check.
            if (lueAccount.EditValue == null || nmAmount.Value <= 0)
            {
                XtraMessageBox.Show("يرجى إكمال البيانات الأساسية (الحساب والمبلغ)", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Prepare deposit payload
            var depositData = new
            {
                treasury_id = _treasuryId,
                branch_id = lueBranch.EditValue,
                reference_number = txtReferenceNumber.Text,
                account_id = lueAccount.EditValue,
                deposit_date = deDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                amount = nmAmount.Value,
                method = cbeMethod.EditValue != null ? cbeMethod.EditValue.ToString() : "cash",
                source = txtSource.Text,
                description = txtDescription.Text,
                status = "pending",
                cost_centers = _costCenters.Select(c => new
                {
                    cost_center_id = c.cost_center_id,
                    amount = c.amount,
                    percentage = c.percentage
                }).ToList()
            };

            // Disables Save while the request is pending, so repeated clicks cannot post the same
            // deposit twice; it is re-enabled whether the save succeeds or fails.
            btnSave.Enabled = false;
            bool result = await _treasuryService.CreateDeposit(depositData);
            btnSave.Enabled = true;
            if (result)
            {
                XtraMessageBox.Show("تم الحفظ بنجاح");
                // Setting OK before closing lets a caller using ShowDialog know a deposit was
                // created.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                XtraMessageBox.Show("فشل في حفظ البيانات");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting OK, so a caller sees no deposit was saved.
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true; the controls are released
        /// through the form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column layout of fields above a full-width description, then the
        /// cost-center grid with a new-item row at the bottom, then Save and Cancel wired to their
        /// click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.lueTreasury = new DevExpress.XtraEditors.LookUpEdit();
            this.lueBranch = new DevExpress.XtraEditors.LookUpEdit();
            this.txtReferenceNumber = new DevExpress.XtraEditors.TextEdit();
            this.deDate = new DevExpress.XtraEditors.DateEdit();
            this.nmAmount = new DevExpress.XtraEditors.SpinEdit();
            this.cbeMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lueAccount = new DevExpress.XtraEditors.LookUpEdit();
            this.txtSource = new DevExpress.XtraEditors.TextEdit();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.gcCostCenters = new DevExpress.XtraGrid.GridControl();
            this.gvCostCenters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCostCenter = new GridColumn();
            this.lueCostCenterRepo = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAmount = new GridColumn();
            this.colPercentage = new GridColumn();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciTreasury = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBranch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciReferenceNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAmount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMethod = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAccount = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpCostCenters = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCostCenters = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.lueTreasury.Properties)).BeginInit();
            ((ISupportInitialize)(this.lueBranch.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtReferenceNumber.Properties)).BeginInit();
            ((ISupportInitialize)(this.deDate.Properties.CalendarTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.deDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.nmAmount.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbeMethod.Properties)).BeginInit();
            ((ISupportInitialize)(this.lueAccount.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtSource.Properties)).BeginInit();
            ((ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((ISupportInitialize)(this.gcCostCenters)).BeginInit();
            ((ISupportInitialize)(this.gvCostCenters)).BeginInit();
            ((ISupportInitialize)(this.lueCostCenterRepo)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.lciTreasury)).BeginInit();
            ((ISupportInitialize)(this.lciBranch)).BeginInit();
            ((ISupportInitialize)(this.lciReferenceNumber)).BeginInit();
            ((ISupportInitialize)(this.lciDate)).BeginInit();
            ((ISupportInitialize)(this.lciAmount)).BeginInit();
            ((ISupportInitialize)(this.lciMethod)).BeginInit();
            ((ISupportInitialize)(this.lciAccount)).BeginInit();
            ((ISupportInitialize)(this.lciSource)).BeginInit();
            ((ISupportInitialize)(this.lciDescription)).BeginInit();
            ((ISupportInitialize)(this.grpCostCenters)).BeginInit();
            ((ISupportInitialize)(this.lciCostCenters)).BeginInit();
            ((ISupportInitialize)(this.lciSave)).BeginInit();
            ((ISupportInitialize)(this.lciCancel)).BeginInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.lueTreasury);
            this.layoutControl1.Controls.Add(this.lueBranch);
            this.layoutControl1.Controls.Add(this.txtReferenceNumber);
            this.layoutControl1.Controls.Add(this.deDate);
            this.layoutControl1.Controls.Add(this.nmAmount);
            this.layoutControl1.Controls.Add(this.cbeMethod);
            this.layoutControl1.Controls.Add(this.lueAccount);
            this.layoutControl1.Controls.Add(this.txtSource);
            this.layoutControl1.Controls.Add(this.txtDescription);
            this.layoutControl1.Controls.Add(this.gcCostCenters);
            this.layoutControl1.Controls.Add(this.btnSave);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.RightToLeftMirroringApplied = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(800, 600);
            this.layoutControl1.TabIndex = 0;
            // 
            // lueTreasury
            // 
            this.lueTreasury.Location = new Point(402, 12);
            this.lueTreasury.Name = "lueTreasury";
            this.lueTreasury.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueTreasury.Properties.NullText = "اختر الخزينة";
            this.lueTreasury.Properties.ReadOnly = true;
            this.lueTreasury.Size = new Size(283, 26);
            this.lueTreasury.StyleController = this.layoutControl1;
            this.lueTreasury.TabIndex = 4;
            // 
            // lueBranch
            // 
            this.lueBranch.Location = new Point(12, 12);
            this.lueBranch.Name = "lueBranch";
            this.lueBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueBranch.Properties.NullText = "اختر الفرع";
            this.lueBranch.Size = new Size(283, 26);
            this.lueBranch.StyleController = this.layoutControl1;
            this.lueBranch.TabIndex = 5;
            // 
            // txtReferenceNumber
            // 
            this.txtReferenceNumber.Location = new Point(402, 42);
            this.txtReferenceNumber.Name = "txtReferenceNumber";
            this.txtReferenceNumber.Size = new Size(283, 26);
            this.txtReferenceNumber.StyleController = this.layoutControl1;
            this.txtReferenceNumber.TabIndex = 6;
            // 
            // deDate
            // 
            this.deDate.EditValue = null;
            this.deDate.Location = new Point(12, 42);
            this.deDate.Name = "deDate";
            this.deDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deDate.Size = new Size(283, 26);
            this.deDate.StyleController = this.layoutControl1;
            this.deDate.TabIndex = 7;
            // 
            // nmAmount
            // 
            this.nmAmount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.nmAmount.Location = new Point(402, 72);
            this.nmAmount.Name = "nmAmount";
            this.nmAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.nmAmount.Properties.DisplayFormat.FormatString = "n2";
            this.nmAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nmAmount.Properties.Mask.EditMask = "n2";
            this.nmAmount.Size = new Size(283, 26);
            this.nmAmount.StyleController = this.layoutControl1;
            this.nmAmount.TabIndex = 8;
            // 
            // cbeMethod
            // 
            this.cbeMethod.Location = new Point(12, 72);
            this.cbeMethod.Name = "cbeMethod";
            this.cbeMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeMethod.Size = new Size(283, 26);
            this.cbeMethod.StyleController = this.layoutControl1;
            this.cbeMethod.TabIndex = 9;
            // 
            // lueAccount
            // 
            this.lueAccount.Location = new Point(402, 102);
            this.lueAccount.Name = "lueAccount";
            this.lueAccount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueAccount.Properties.NullText = "اختر الحساب";
            this.lueAccount.Size = new Size(283, 26);
            this.lueAccount.StyleController = this.layoutControl1;
            this.lueAccount.TabIndex = 10;
            // 
            // txtSource
            // 
            this.txtSource.Location = new Point(12, 102);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new Size(283, 26);
            this.txtSource.StyleController = this.layoutControl1;
            this.txtSource.TabIndex = 11;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(12, 132);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(673, 80);
            this.txtDescription.StyleController = this.layoutControl1;
            this.txtDescription.TabIndex = 12;
            // 
            // gcCostCenters
            // 
            this.gcCostCenters.Location = new Point(24, 261);
            this.gcCostCenters.MainView = this.gvCostCenters;
            this.gcCostCenters.Name = "gcCostCenters";
            this.gcCostCenters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.lueCostCenterRepo});
            this.gcCostCenters.Size = new Size(752, 271);
            this.gcCostCenters.TabIndex = 13;
            this.gcCostCenters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gvCostCenters});
            // 
            // gvCostCenters
            // 
            this.gvCostCenters.Columns.AddRange(new GridColumn[] {
                this.colCostCenter,
                this.colAmount,
                this.colPercentage});
            this.gvCostCenters.GridControl = this.gcCostCenters;
            this.gvCostCenters.Name = "gvCostCenters";
            this.gvCostCenters.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gvCostCenters.OptionsView.ShowGroupPanel = false;
            // 
            // colCostCenter
            // 
            this.colCostCenter.Caption = "مركز التكلفة";
            this.colCostCenter.ColumnEdit = this.lueCostCenterRepo;
            this.colCostCenter.FieldName = "cost_center_id";
            this.colCostCenter.Name = "colCostCenter";
            this.colCostCenter.Visible = true;
            this.colCostCenter.VisibleIndex = 0;
            this.colCostCenter.Width = 400;
            // 
            // lueCostCenterRepo
            // 
            this.lueCostCenterRepo.AutoHeight = false;
            this.lueCostCenterRepo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueCostCenterRepo.Name = "lueCostCenterRepo";
            this.lueCostCenterRepo.NullText = "اختر مركز التكلفة";
            // 
            // colAmount
            // 
            this.colAmount.Caption = "المبلغ";
            this.colAmount.FieldName = "amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 1;
            this.colAmount.Width = 150;
            // 
            // colPercentage
            // 
            this.colPercentage.Caption = "النسبة %";
            this.colPercentage.FieldName = "percentage";
            this.colPercentage.Name = "colPercentage";
            this.colPercentage.Visible = true;
            this.colPercentage.VisibleIndex = 2;
            this.colPercentage.Width = 100;
            // 
            // btnSave
            // 
            this.btnSave.Appearance.BackColor = Color.FromArgb(0, 123, 255);
            this.btnSave.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.btnSave.Appearance.ForeColor = Color.White;
            this.btnSave.Appearance.Options.UseBackColor = true;
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Appearance.Options.UseForeColor = true;
            this.btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnSave.Location = new Point(402, 556);
            this.btnSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.btnSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(386, 32);
            this.btnSave.StyleController = this.layoutControl1;
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "حفظ";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(12, 556);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(386, 32);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "إلغاء";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciTreasury,
                this.lciBranch,
                this.lciReferenceNumber,
                this.lciDate,
                this.lciAmount,
                this.lciMethod,
                this.lciAccount,
                this.lciSource,
                this.lciDescription,
                this.grpCostCenters,
                this.lciSave,
                this.lciCancel,
                this.emptySpaceItem1});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(800, 600);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciTreasury
            // 
            this.lciTreasury.Control = this.lueTreasury;
            this.lciTreasury.Location = new Point(390, 0);
            this.lciTreasury.Name = "lciTreasury";
            this.lciTreasury.Size = new Size(390, 30);
            this.lciTreasury.Text = "الخزينة:";
            this.lciTreasury.TextSize = new Size(100, 19);
            // 
            // lciBranch
            // 
            this.lciBranch.Control = this.lueBranch;
            this.lciBranch.Location = new Point(0, 0);
            this.lciBranch.Name = "lciBranch";
            this.lciBranch.Size = new Size(390, 30);
            this.lciBranch.Text = "الفرع:";
            this.lciBranch.TextSize = new Size(100, 19);
            // 
            // lciReferenceNumber
            // 
            this.lciReferenceNumber.Control = this.txtReferenceNumber;
            this.lciReferenceNumber.Location = new Point(390, 30);
            this.lciReferenceNumber.Name = "lciReferenceNumber";
            this.lciReferenceNumber.Size = new Size(390, 30);
            this.lciReferenceNumber.Text = "رقم المرجع:";
            this.lciReferenceNumber.TextSize = new Size(100, 19);
            // 
            // lciDate
            // 
            this.lciDate.Control = this.deDate;
            this.lciDate.Location = new Point(0, 30);
            this.lciDate.Name = "lciDate";
            this.lciDate.Size = new Size(390, 30);
            this.lciDate.Text = "تاريخ الإيداع:";
            this.lciDate.TextSize = new Size(100, 19);
            // 
            // lciAmount
            // 
            this.lciAmount.Control = this.nmAmount;
            this.lciAmount.Location = new Point(390, 60);
            this.lciAmount.Name = "lciAmount";
            this.lciAmount.Size = new Size(390, 30);
            this.lciAmount.Text = "المبلغ:";
            this.lciAmount.TextSize = new Size(100, 19);
            // 
            // lciMethod
            // 
            this.lciMethod.Control = this.cbeMethod;
            this.lciMethod.Location = new Point(0, 60);
            this.lciMethod.Name = "lciMethod";
            this.lciMethod.Size = new Size(390, 30);
            this.lciMethod.Text = "نوع الإيداع:";
            this.lciMethod.TextSize = new Size(100, 19);
            // 
            // lciAccount
            // 
            this.lciAccount.Control = this.lueAccount;
            this.lciAccount.Location = new Point(390, 90);
            this.lciAccount.Name = "lciAccount";
            this.lciAccount.Size = new Size(390, 30);
            this.lciAccount.Text = "الحساب:";
            this.lciAccount.TextSize = new Size(100, 19);
            // 
            // lciSource
            // 
            this.lciSource.Control = this.txtSource;
            this.lciSource.Location = new Point(0, 90);
            this.lciSource.Name = "lciSource";
            this.lciSource.Size = new Size(390, 30);
            this.lciSource.Text = "مصدر الإيداع:";
            this.lciSource.TextSize = new Size(100, 19);
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.txtDescription;
            this.lciDescription.Location = new Point(0, 120);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Size = new Size(780, 84);
            this.lciDescription.Text = "الوصف:";
            this.lciDescription.TextSize = new Size(100, 19);
            // 
            // grpCostCenters
            // 
            this.grpCostCenters.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.lciCostCenters});
            this.grpCostCenters.Location = new Point(0, 214);
            this.grpCostCenters.Name = "grpCostCenters";
            this.grpCostCenters.Size = new Size(780, 330);
            this.grpCostCenters.Text = "مراكز التكلفة (اختياري)";
            // 
            // lciCostCenters
            // 
            this.lciCostCenters.Control = this.gcCostCenters;
            this.lciCostCenters.Location = new Point(0, 0);
            this.lciCostCenters.Name = "lciCostCenters";
            this.lciCostCenters.Size = new Size(756, 275);
            this.lciCostCenters.TextSize = new Size(0, 0);
            this.lciCostCenters.TextVisible = false;
            // 
            // lciSave
            // 
            this.lciSave.Control = this.btnSave;
            this.lciSave.Location = new Point(390, 544);
            this.lciSave.Name = "lciSave";
            this.lciSave.Size = new Size(390, 36);
            this.lciSave.TextSize = new Size(0, 0);
            this.lciSave.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.btnCancel;
            this.lciCancel.Location = new Point(0, 544);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Size = new Size(390, 36);
            this.lciCancel.TextSize = new Size(0, 0);
            this.lciCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 204);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(780, 10);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // DepositCreateForm
            // 
            this.AutoScaleDimensions = new SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.layoutControl1);
            this.Name = "DepositCreateForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "إضافة إيداع جديد";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.lueTreasury.Properties)).EndInit();
            ((ISupportInitialize)(this.lueBranch.Properties)).EndInit();
            ((ISupportInitialize)(this.txtReferenceNumber.Properties)).EndInit();
            ((ISupportInitialize)(this.deDate.Properties.CalendarTimeProperties)).EndInit();
            ((ISupportInitialize)(this.deDate.Properties)).EndInit();
            ((ISupportInitialize)(this.nmAmount.Properties)).EndInit();
            ((ISupportInitialize)(this.cbeMethod.Properties)).EndInit();
            ((ISupportInitialize)(this.lueAccount.Properties)).EndInit();
            ((ISupportInitialize)(this.txtSource.Properties)).EndInit();
            ((ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((ISupportInitialize)(this.gcCostCenters)).EndInit();
            ((ISupportInitialize)(this.gvCostCenters)).EndInit();
            ((ISupportInitialize)(this.lueCostCenterRepo)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.lciTreasury)).EndInit();
            ((ISupportInitialize)(this.lciBranch)).EndInit();
            ((ISupportInitialize)(this.lciReferenceNumber)).EndInit();
            ((ISupportInitialize)(this.lciDate)).EndInit();
            ((ISupportInitialize)(this.lciAmount)).EndInit();
            ((ISupportInitialize)(this.lciMethod)).EndInit();
            ((ISupportInitialize)(this.lciAccount)).EndInit();
            ((ISupportInitialize)(this.lciSource)).EndInit();
            ((ISupportInitialize)(this.lciDescription)).EndInit();
            ((ISupportInitialize)(this.grpCostCenters)).EndInit();
            ((ISupportInitialize)(this.lciCostCenters)).EndInit();
            ((ISupportInitialize)(this.lciSave)).EndInit();
            ((ISupportInitialize)(this.lciCancel)).EndInit();
            ((ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
