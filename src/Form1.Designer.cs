namespace elevator_desktop
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnRoleList = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateRole = new DevExpress.XtraBars.BarButtonItem();
            this.btnAssignRole = new DevExpress.XtraBars.BarButtonItem();
            this.btnUserList = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateUser = new DevExpress.XtraBars.BarButtonItem();
            this.btnChartOfAccounts = new DevExpress.XtraBars.BarButtonItem();
            this.btnChartOfAccountsTree = new DevExpress.XtraBars.BarButtonItem();
            this.btnAccountCategories = new DevExpress.XtraBars.BarButtonItem();
            this.btnJournalEntries = new DevExpress.XtraBars.BarButtonItem();
            this.btnFiscalYears = new DevExpress.XtraBars.BarButtonItem();
            this.btnAccountingPeriods = new DevExpress.XtraBars.BarButtonItem();
            this.btnTrialBalance = new DevExpress.XtraBars.BarButtonItem();
            this.btnBalanceSheet = new DevExpress.XtraBars.BarButtonItem();
            this.btnIncomeStatement = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostCenters = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostCentersTree = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostCenterTypes = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostCenterCategories = new DevExpress.XtraBars.BarButtonItem();
            this.btnCostCenterProfitLoss = new DevExpress.XtraBars.BarButtonItem();
            this.btnTreasuryList = new DevExpress.XtraBars.BarButtonItem();
            this.btnPaymentsList = new DevExpress.XtraBars.BarButtonItem();
            this.btnDepositsList = new DevExpress.XtraBars.BarButtonItem();
            this.btnTransfersList = new DevExpress.XtraBars.BarButtonItem();
            this.btnTreasuryReports = new DevExpress.XtraBars.BarButtonItem();
            this.btnCompanyList = new DevExpress.XtraBars.BarButtonItem();
            this.btnBranchList = new DevExpress.XtraBars.BarButtonItem();
            this.btnBankList = new DevExpress.XtraBars.BarButtonItem();
            this.btnBankAccountList = new DevExpress.XtraBars.BarButtonItem();
            this.btnDepositList = new DevExpress.XtraBars.BarButtonItem();
            this.btnWithdrawalList = new DevExpress.XtraBars.BarButtonItem();
            this.btnCheckList = new DevExpress.XtraBars.BarButtonItem();
            this.btnReconciliationList = new DevExpress.XtraBars.BarButtonItem();
            this.btnBankingReports = new DevExpress.XtraBars.BarButtonItem();
            this.btnWarehouseList = new DevExpress.XtraBars.BarButtonItem();
            this.btnUnitList = new DevExpress.XtraBars.BarButtonItem();
            this.btnItemList = new DevExpress.XtraBars.BarButtonItem();
            this.btnReceiptList = new DevExpress.XtraBars.BarButtonItem();
            this.btnTransferList = new DevExpress.XtraBars.BarButtonItem();
            this.btnInventoryCountList = new DevExpress.XtraBars.BarButtonItem();
            this.btnInventoryReports = new DevExpress.XtraBars.BarButtonItem();
            this.btnRawMaterialsIssue = new DevExpress.XtraBars.BarButtonItem();
            this.btnFinishedGoodsIssue = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateCompany = new DevExpress.XtraBars.BarButtonItem();
            this.btnCreateBranch = new DevExpress.XtraBars.BarButtonItem();
            this.btnSupplierList = new DevExpress.XtraBars.BarButtonItem();
            this.btnSupplierContractList = new DevExpress.XtraBars.BarButtonItem();
            this.btnSupplierInvoiceList = new DevExpress.XtraBars.BarButtonItem();
            this.btnSupplierPaymentList = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomerList = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomerContractList = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomerInvoiceList = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomerPaymentList = new DevExpress.XtraBars.BarButtonItem();
            this.btnCustomerReturnList = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseRequisitionList = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchaseOrderList = new DevExpress.XtraBars.BarButtonItem();
            this.btnQuotationList = new DevExpress.XtraBars.BarButtonItem();
            this.btnQuotationRequestList = new DevExpress.XtraBars.BarButtonItem();
            this.btnGoodsReceiptNoteList = new DevExpress.XtraBars.BarButtonItem();
            this.btnPurchasingReports = new DevExpress.XtraBars.BarButtonItem();
            this.btnAssetCategories = new DevExpress.XtraBars.BarButtonItem();
            this.btnAssets = new DevExpress.XtraBars.BarButtonItem();
            this.btnAssetDepreciations = new DevExpress.XtraBars.BarButtonItem();
            this.btnAssetMaintenances = new DevExpress.XtraBars.BarButtonItem();
            this.btnAssetDisposals = new DevExpress.XtraBars.BarButtonItem();
            this.btnZatcaDashboard = new DevExpress.XtraBars.BarButtonItem();
            this.btnZatcaSettings = new DevExpress.XtraBars.BarButtonItem();
            this.btnEInvoicesList = new DevExpress.XtraBars.BarButtonItem();
            this.btnEInvoiceTracking = new DevExpress.XtraBars.BarButtonItem();
            this.beiLanguage = new DevExpress.XtraBars.BarEditItem();
            this.bsiUser = new DevExpress.XtraBars.BarStaticItem();
            this.bsiServer = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage4 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupCostCenters = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupCostCenterReports = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage3 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupTreasury = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupTreasuryOps = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupTreasuryReports = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage5 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup9 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage6 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupBanking = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBankingOps = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupBankingReports = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage7 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupInventory = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupInventoryOps = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupInventoryReports = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage8 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup8 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupSupplierOps = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage9 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup10 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage10 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup11 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage11 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup12 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage12 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup13 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.documentManager1 = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.btnRoleList,
            this.btnCreateRole,
            this.btnAssignRole,
            this.btnUserList,
            this.btnCreateUser,
            this.btnChartOfAccounts,
            this.btnChartOfAccountsTree,
            this.btnAccountCategories,
            this.btnJournalEntries,
            this.btnFiscalYears,
            this.btnAccountingPeriods,
            this.btnTrialBalance,
            this.btnBalanceSheet,
            this.btnIncomeStatement,
            this.btnCostCenters,
            this.btnCostCentersTree,
            this.btnCostCenterTypes,
            this.btnCostCenterCategories,
            this.btnCostCenterProfitLoss,
            this.btnTreasuryList,
            this.btnPaymentsList,
            this.btnDepositsList,
            this.btnTransfersList,
            this.btnTreasuryReports,
            this.btnCompanyList,
            this.btnBranchList,
            this.btnBankList,
            this.btnBankAccountList,
            this.btnDepositList,
            this.btnWithdrawalList,
            this.btnCheckList,
            this.btnReconciliationList,
            this.btnBankingReports,
            this.btnWarehouseList,
            this.btnUnitList,
            this.btnItemList,
            this.btnReceiptList,
            this.btnTransferList,
            this.btnInventoryCountList,
            this.btnInventoryReports,
            this.btnRawMaterialsIssue,
            this.btnFinishedGoodsIssue,
            this.btnCreateCompany,
            this.btnCreateBranch,
            this.btnSupplierList,
            this.btnSupplierContractList,
            this.btnSupplierInvoiceList,
            this.btnSupplierPaymentList,
            this.btnCustomerList,
            this.btnCustomerContractList,
            this.btnCustomerInvoiceList,
            this.btnCustomerPaymentList,
            this.btnCustomerReturnList,
            this.btnPurchaseRequisitionList,
            this.btnPurchaseOrderList,
            this.btnQuotationList,
            this.btnQuotationRequestList,
            this.btnGoodsReceiptNoteList,
            this.btnPurchasingReports,
            this.btnAssetCategories,
            this.btnAssets,
            this.btnAssetDepreciations,
            this.btnAssetMaintenances,
            this.btnAssetDisposals,
            this.btnZatcaDashboard,
            this.btnZatcaSettings,
            this.btnEInvoicesList,
            this.btnEInvoiceTracking,
            this.beiLanguage,
            this.bsiUser,
            this.bsiServer});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 105;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            // 
            // bsiUser
            // 
            this.bsiUser.Caption = "المستخدم: ";
            this.bsiUser.Id = 101;
            this.bsiUser.Name = "bsiUser";
            // 
            // bsiServer
            // 
            this.bsiServer.Caption = "السيرفر: ";
            this.bsiServer.Id = 102;
            this.bsiServer.Name = "bsiServer";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.bsiUser);
            this.ribbonStatusBar1.ItemLinks.Add(this.bsiServer);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 680);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(926, 31);
            this.Controls.Add(this.ribbonStatusBar1);
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage2,
            this.ribbonPage4,
            this.ribbonPage3,
            this.ribbonPage5,
            this.ribbonPage6,
            this.ribbonPage7,
            this.ribbonPage8,
            this.ribbonPage9,
            this.ribbonPage10,
            this.ribbonPage11,
            this.ribbonPage12});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2013;
            this.ribbonControl1.Size = new System.Drawing.Size(926, 143);
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // btnRoleList
            // 
            this.btnRoleList.Caption = "قائمة الأدوار";
            this.btnRoleList.Id = 1;
            this.btnRoleList.Name = "btnRoleList";
            this.btnRoleList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRoleList_ItemClick);
            // 
            // btnCreateRole
            // 
            this.btnCreateRole.Caption = "إضافة دور";
            this.btnCreateRole.Id = 2;
            this.btnCreateRole.Name = "btnCreateRole";
            this.btnCreateRole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateRole_ItemClick);
            // 
            // btnAssignRole
            // 
            this.btnAssignRole.Caption = "تعيين صلاحية";
            this.btnAssignRole.Id = 3;
            this.btnAssignRole.Name = "btnAssignRole";
            this.btnAssignRole.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAssignRole_ItemClick);
            // 
            // btnUserList
            // 
            this.btnUserList.Caption = "قائمة المستخدمين";
            this.btnUserList.Id = 4;
            this.btnUserList.Name = "btnUserList";
            this.btnUserList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUserList_ItemClick);
            // 
            // btnCreateUser
            // 
            this.btnCreateUser.Caption = "إضافة مستخدم";
            this.btnCreateUser.Id = 5;
            this.btnCreateUser.Name = "btnCreateUser";
            this.btnCreateUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateUser_ItemClick);
            // 
            // btnChartOfAccounts
            // 
            this.btnChartOfAccounts.Caption = "دليل الحسابات";
            this.btnChartOfAccounts.Id = 6;
            this.btnChartOfAccounts.Name = "btnChartOfAccounts";
            this.btnChartOfAccounts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnChartOfAccounts_ItemClick);
            // 
            // btnChartOfAccountsTree
            // 
            this.btnChartOfAccountsTree.Caption = "شجرة الحسابات";
            this.btnChartOfAccountsTree.Id = 15;
            this.btnChartOfAccountsTree.Name = "btnChartOfAccountsTree";
            this.btnChartOfAccountsTree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnChartOfAccountsTree_ItemClick);
            // 
            // btnAccountCategories
            // 
            this.btnAccountCategories.Caption = "فئات الحسابات";
            this.btnAccountCategories.Id = 7;
            this.btnAccountCategories.Name = "btnAccountCategories";
            this.btnAccountCategories.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAccountCategories_ItemClick);
            // 
            // btnJournalEntries
            // 
            this.btnJournalEntries.Caption = "قيود اليومية";
            this.btnJournalEntries.Id = 8;
            this.btnJournalEntries.Name = "btnJournalEntries";
            this.btnJournalEntries.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnJournalEntries_ItemClick);
            // 
            // btnFiscalYears
            // 
            this.btnFiscalYears.Caption = "السنوات المالية";
            this.btnFiscalYears.Id = 9;
            this.btnFiscalYears.Name = "btnFiscalYears";
            this.btnFiscalYears.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFiscalYears_ItemClick);
            // 
            // btnAccountingPeriods
            // 
            this.btnAccountingPeriods.Caption = "الفترات المحاسبية";
            this.btnAccountingPeriods.Id = 10;
            this.btnAccountingPeriods.Name = "btnAccountingPeriods";
            this.btnAccountingPeriods.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAccountingPeriods_ItemClick);
            // 
            // btnTrialBalance
            // 
            this.btnTrialBalance.Caption = "ميزان المراجعة";
            this.btnTrialBalance.Id = 11;
            this.btnTrialBalance.Name = "btnTrialBalance";
            this.btnTrialBalance.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTrialBalance_ItemClick);
            // 
            // btnBalanceSheet
            // 
            this.btnBalanceSheet.Caption = "الميزانية العمومية";
            this.btnBalanceSheet.Id = 12;
            this.btnBalanceSheet.Name = "btnBalanceSheet";
            this.btnBalanceSheet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBalanceSheet_ItemClick);
            // 
            // btnIncomeStatement
            // 
            this.btnIncomeStatement.Caption = "قائمة الدخل";
            this.btnIncomeStatement.Id = 13;
            this.btnIncomeStatement.Name = "btnIncomeStatement";
            this.btnIncomeStatement.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIncomeStatement_ItemClick);
            // 
            // btnCostCenters
            // 
            this.btnCostCenters.Caption = "مراكز التكلفة";
            this.btnCostCenters.Id = 17;
            this.btnCostCenters.Name = "btnCostCenters";
            this.btnCostCenters.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCostCenters_ItemClick);
            // 
            // btnCostCentersTree
            // 
            this.btnCostCentersTree.Caption = "شجرة مراكز التكلفة";
            this.btnCostCentersTree.Id = 18;
            this.btnCostCentersTree.Name = "btnCostCentersTree";
            this.btnCostCentersTree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCostCentersTree_ItemClick);
            // 
            // btnCostCenterTypes
            // 
            this.btnCostCenterTypes.Caption = "أنواع مراكز التكلفة";
            this.btnCostCenterTypes.Id = 19;
            this.btnCostCenterTypes.Name = "btnCostCenterTypes";
            this.btnCostCenterTypes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCostCenterTypes_ItemClick);
            // 
            // btnCostCenterCategories
            // 
            this.btnCostCenterCategories.Caption = "فئات مراكز التكلفة";
            this.btnCostCenterCategories.Id = 20;
            this.btnCostCenterCategories.Name = "btnCostCenterCategories";
            this.btnCostCenterCategories.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCostCenterCategories_ItemClick);
            // 
            // btnCostCenterProfitLoss
            // 
            this.btnCostCenterProfitLoss.Caption = "تقرير الربح والخسارة";
            this.btnCostCenterProfitLoss.Id = 21;
            this.btnCostCenterProfitLoss.Name = "btnCostCenterProfitLoss";
            this.btnCostCenterProfitLoss.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCostCenterProfitLoss_ItemClick);
            // 
            // btnTreasuryList
            // 
            this.btnTreasuryList.Caption = "الخزائن";
            this.btnTreasuryList.Id = 22;
            this.btnTreasuryList.Name = "btnTreasuryList";
            this.btnTreasuryList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTreasuryList_ItemClick);
            // 
            // btnPaymentsList
            // 
            this.btnPaymentsList.Caption = "سندات الصرف";
            this.btnPaymentsList.Id = 23;
            this.btnPaymentsList.Name = "btnPaymentsList";
            this.btnPaymentsList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaymentsList_ItemClick);
            // 
            // btnDepositsList
            // 
            this.btnDepositsList.Caption = "سندات القبض/الإيداع";
            this.btnDepositsList.Id = 24;
            this.btnDepositsList.Name = "btnDepositsList";
            this.btnDepositsList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDepositsList_ItemClick);
            // 
            // btnTransfersList
            // 
            this.btnTransfersList.Caption = "التحويلات بين الخزائن";
            this.btnTransfersList.Id = 25;
            this.btnTransfersList.Name = "btnTransfersList";
            this.btnTransfersList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTransfersList_ItemClick);
            // 
            // btnTreasuryReports
            // 
            this.btnTreasuryReports.Caption = "تقارير الخزينة";
            this.btnTreasuryReports.Id = 26;
            this.btnTreasuryReports.Name = "btnTreasuryReports";
            this.btnTreasuryReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTreasuryReports_ItemClick);
            // 
            // btnCompanyList
            // 
            this.btnCompanyList.Caption = "قائمة الشركات";
            this.btnCompanyList.Id = 27;
            this.btnCompanyList.Name = "btnCompanyList";
            this.btnCompanyList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCompanyList_ItemClick);
            // 
            // btnBranchList
            // 
            this.btnBranchList.Caption = "قائمة الفروع";
            this.btnBranchList.Id = 28;
            this.btnBranchList.Name = "btnBranchList";
            this.btnBranchList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBranchList_ItemClick);
            // 
            // btnBankList
            // 
            this.btnBankList.Caption = "البنوك";
            this.btnBankList.Id = 30;
            this.btnBankList.Name = "btnBankList";
            this.btnBankList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBankList_ItemClick);
            // 
            // btnBankAccountList
            // 
            this.btnBankAccountList.Caption = "الحسابات البنكية";
            this.btnBankAccountList.Id = 31;
            this.btnBankAccountList.Name = "btnBankAccountList";
            this.btnBankAccountList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBankAccountList_ItemClick);
            // 
            // btnDepositList
            // 
            this.btnDepositList.Caption = "عمليات الإيداع";
            this.btnDepositList.Id = 32;
            this.btnDepositList.Name = "btnDepositList";
            this.btnDepositList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDepositList_ItemClick);
            // 
            // btnWithdrawalList
            // 
            this.btnWithdrawalList.Caption = "عمليات السحب";
            this.btnWithdrawalList.Id = 33;
            this.btnWithdrawalList.Name = "btnWithdrawalList";
            this.btnWithdrawalList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWithdrawalList_ItemClick);
            // 
            // btnCheckList
            // 
            this.btnCheckList.Caption = "إدارة الشيكات";
            this.btnCheckList.Id = 34;
            this.btnCheckList.Name = "btnCheckList";
            this.btnCheckList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCheckList_ItemClick);
            // 
            // btnReconciliationList
            // 
            this.btnReconciliationList.Caption = "التسويات البنكية";
            this.btnReconciliationList.Id = 35;
            this.btnReconciliationList.Name = "btnReconciliationList";
            this.btnReconciliationList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReconciliationList_ItemClick);
            // 
            // btnBankingReports
            // 
            this.btnBankingReports.Caption = "تقارير البنوك";
            this.btnBankingReports.Id = 36;
            this.btnBankingReports.Name = "btnBankingReports";
            this.btnBankingReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBankingReports_ItemClick);
            // 
            // btnWarehouseList
            // 
            this.btnWarehouseList.Caption = "المخازن";
            this.btnWarehouseList.Id = 75;
            this.btnWarehouseList.Name = "btnWarehouseList";
            this.btnWarehouseList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnWarehouseList_ItemClick);
            // 
            // btnUnitList
            // 
            this.btnUnitList.Caption = "وحدات القياس";
            this.btnUnitList.Id = 76;
            this.btnUnitList.Name = "btnUnitList";
            this.btnUnitList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnitList_ItemClick);
            // 
            // btnItemList
            // 
            this.btnItemList.Caption = "قائمة الأصناف";
            this.btnItemList.Id = 77;
            this.btnItemList.Name = "btnItemList";
            this.btnItemList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnItemList_ItemClick);
            // 
            // btnReceiptList
            // 
            this.btnReceiptList.Caption = "سندات الإضافة";
            this.btnReceiptList.Id = 78;
            this.btnReceiptList.Name = "btnReceiptList";
            this.btnReceiptList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReceiptList_ItemClick);
            // 
            // btnTransferList
            // 
            this.btnTransferList.Caption = "سندات التحويل";
            this.btnTransferList.Id = 79;
            this.btnTransferList.Name = "btnTransferList";
            this.btnTransferList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTransferList_ItemClick);
            // 
            // btnInventoryCountList
            // 
            this.btnInventoryCountList.Caption = "جرد المخازن";
            this.btnInventoryCountList.Id = 80;
            this.btnInventoryCountList.Name = "btnInventoryCountList";
            this.btnInventoryCountList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInventoryCountList_ItemClick);
            // 
            // btnInventoryReports
            // 
            this.btnInventoryReports.Caption = "تقارير المخازن";
            this.btnInventoryReports.Id = 37;
            this.btnInventoryReports.Name = "btnInventoryReports";
            this.btnInventoryReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnInventoryReports_ItemClick);
            // 
            // btnRawMaterialsIssue
            // 
            this.btnRawMaterialsIssue.Caption = "صرف خامات";
            this.btnRawMaterialsIssue.Id = 38;
            this.btnRawMaterialsIssue.Name = "btnRawMaterialsIssue";
            this.btnRawMaterialsIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRawMaterialsIssue_ItemClick);
            // 
            // btnFinishedGoodsIssue
            // 
            this.btnFinishedGoodsIssue.Caption = "صرف إنتاج تام";
            this.btnFinishedGoodsIssue.Id = 39;
            this.btnFinishedGoodsIssue.Name = "btnFinishedGoodsIssue";
            this.btnFinishedGoodsIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFinishedGoodsIssue_ItemClick);
            // 
            // btnCreateCompany
            // 
            this.btnCreateCompany.Caption = "إضافة شركة";
            this.btnCreateCompany.Id = 40;
            this.btnCreateCompany.Name = "btnCreateCompany";
            this.btnCreateCompany.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateCompany_ItemClick);
            // 
            // btnCreateBranch
            // 
            this.btnCreateBranch.Caption = "إضافة فرع";
            this.btnCreateBranch.Id = 41;
            this.btnCreateBranch.Name = "btnCreateBranch";
            this.btnCreateBranch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCreateBranch_ItemClick);
            // 
            // btnSupplierList
            // 
            this.btnSupplierList.Caption = "قائمة الموردين";
            this.btnSupplierList.Id = 46;
            this.btnSupplierList.Name = "btnSupplierList";
            this.btnSupplierList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSupplierList_ItemClick);
            // 
            // btnSupplierContractList
            // 
            this.btnSupplierContractList.Caption = "عقود الموردين";
            this.btnSupplierContractList.Id = 47;
            this.btnSupplierContractList.Name = "btnSupplierContractList";
            this.btnSupplierContractList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSupplierContractList_ItemClick);
            // 
            // btnSupplierInvoiceList
            // 
            this.btnSupplierInvoiceList.Caption = "فواتير الموردين";
            this.btnSupplierInvoiceList.Id = 48;
            this.btnSupplierInvoiceList.Name = "btnSupplierInvoiceList";
            this.btnSupplierInvoiceList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSupplierInvoiceList_ItemClick);
            // 
            // btnSupplierPaymentList
            // 
            this.btnSupplierPaymentList.Caption = "مدفوعات الموردين";
            this.btnSupplierPaymentList.Id = 49;
            this.btnSupplierPaymentList.Name = "btnSupplierPaymentList";
            this.btnSupplierPaymentList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSupplierPaymentList_ItemClick);
            // 
            // btnCustomerList
            // 
            this.btnCustomerList.Caption = "قائمة العملاء";
            this.btnCustomerList.Id = 50;
            this.btnCustomerList.Name = "btnCustomerList";
            this.btnCustomerList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomerList_ItemClick);
            // 
            // btnCustomerContractList
            // 
            this.btnCustomerContractList.Caption = "عقود العملاء";
            this.btnCustomerContractList.Id = 51;
            this.btnCustomerContractList.Name = "btnCustomerContractList";
            this.btnCustomerContractList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomerContractList_ItemClick);
            // 
            // btnCustomerInvoiceList
            // 
            this.btnCustomerInvoiceList.Caption = "فواتير العملاء";
            this.btnCustomerInvoiceList.Id = 52;
            this.btnCustomerInvoiceList.Name = "btnCustomerInvoiceList";
            this.btnCustomerInvoiceList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomerInvoiceList_ItemClick);
            // 
            // btnCustomerPaymentList
            // 
            this.btnCustomerPaymentList.Caption = "مدفوعات العملاء";
            this.btnCustomerPaymentList.Id = 53;
            this.btnCustomerPaymentList.Name = "btnCustomerPaymentList";
            this.btnCustomerPaymentList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomerPaymentList_ItemClick);
            // 
            // btnCustomerReturnList
            // 
            this.btnCustomerReturnList.Caption = "مرتجع فواتير العملاء";
            this.btnCustomerReturnList.Id = 54;
            this.btnCustomerReturnList.Name = "btnCustomerReturnList";
            this.btnCustomerReturnList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCustomerReturnList_ItemClick);
            // 
            // btnPurchaseRequisitionList
            // 
            this.btnPurchaseRequisitionList.Caption = "طلبات الشراء";
            this.btnPurchaseRequisitionList.Id = 55;
            this.btnPurchaseRequisitionList.Name = "btnPurchaseRequisitionList";
            this.btnPurchaseRequisitionList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPurchaseRequisitionList_ItemClick);
            // 
            // btnPurchaseOrderList
            // 
            this.btnPurchaseOrderList.Caption = "أوامر الشراء";
            this.btnPurchaseOrderList.Id = 56;
            this.btnPurchaseOrderList.Name = "btnPurchaseOrderList";
            this.btnPurchaseOrderList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPurchaseOrderList_ItemClick);
            // 
            // btnQuotationList
            // 
            this.btnQuotationList.Caption = "عروض الأسعار";
            this.btnQuotationList.Id = 57;
            this.btnQuotationList.Name = "btnQuotationList";
            this.btnQuotationList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQuotationList_ItemClick);
            // 
            // btnQuotationRequestList
            // 
            this.btnQuotationRequestList.Caption = "طلبات عروض الأسعار";
            this.btnQuotationRequestList.Id = 58;
            this.btnQuotationRequestList.Name = "btnQuotationRequestList";
            this.btnQuotationRequestList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnQuotationRequestList_ItemClick);
            // 
            // btnGoodsReceiptNoteList
            // 
            this.btnGoodsReceiptNoteList.Caption = "سندات استلام البضائع";
            this.btnGoodsReceiptNoteList.Id = 59;
            this.btnGoodsReceiptNoteList.Name = "btnGoodsReceiptNoteList";
            this.btnGoodsReceiptNoteList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGoodsReceiptNoteList_ItemClick);
            // 
            // btnPurchasingReports
            // 
            this.btnPurchasingReports.Caption = "تقارير المشتريات";
            this.btnPurchasingReports.Id = 60;
            this.btnPurchasingReports.Name = "btnPurchasingReports";
            this.btnPurchasingReports.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPurchasingReports_ItemClick);
            // 
            // btnAssetCategories
            // 
            this.btnAssetCategories.Caption = "فئات الأصول";
            this.btnAssetCategories.Id = 61;
            this.btnAssetCategories.Name = "btnAssetCategories";
            this.btnAssetCategories.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAssetCategories_ItemClick);
            // 
            // btnAssets
            // 
            this.btnAssets.Caption = "الأصول";
            this.btnAssets.Id = 62;
            this.btnAssets.Name = "btnAssets";
            this.btnAssets.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAssets_ItemClick);
            // 
            // btnAssetDepreciations
            // 
            this.btnAssetDepreciations.Caption = "إهلاك الأصول";
            this.btnAssetDepreciations.Id = 63;
            this.btnAssetDepreciations.Name = "btnAssetDepreciations";
            this.btnAssetDepreciations.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAssetDepreciations_ItemClick);
            // 
            // btnAssetMaintenances
            // 
            this.btnAssetMaintenances.Caption = "صيانة الأصول";
            this.btnAssetMaintenances.Id = 64;
            this.btnAssetMaintenances.Name = "btnAssetMaintenances";
            this.btnAssetMaintenances.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAssetMaintenances_ItemClick);
            // 
            // btnAssetDisposals
            // 
            this.btnAssetDisposals.Caption = "التخلص من الأصول";
            this.btnAssetDisposals.Id = 65;
            this.btnAssetDisposals.Name = "btnAssetDisposals";
            this.btnAssetDisposals.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAssetDisposals_ItemClick);
            // 
            // btnZatcaDashboard
            // 
            this.btnZatcaDashboard.Caption = "لوحة التحكم";
            this.btnZatcaDashboard.Id = 71;
            this.btnZatcaDashboard.Name = "btnZatcaDashboard";
            this.btnZatcaDashboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZatcaDashboard_ItemClick);
            // 
            // btnZatcaSettings
            // 
            this.btnZatcaSettings.Caption = "إعدادات ZATCA";
            this.btnZatcaSettings.Id = 72;
            this.btnZatcaSettings.Name = "btnZatcaSettings";
            this.btnZatcaSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZatcaSettings_ItemClick);
            // 
            // btnEInvoicesList
            // 
            this.btnEInvoicesList.Caption = "قائمة الفواتير";
            this.btnEInvoicesList.Id = 73;
            this.btnEInvoicesList.Name = "btnEInvoicesList";
            this.btnEInvoicesList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEInvoicesList_ItemClick);
            // 
            // btnEInvoiceTracking
            // 
            this.btnEInvoiceTracking.Caption = "تتبع الفواتير";
            this.btnEInvoiceTracking.Id = 74;
            this.btnEInvoiceTracking.Name = "btnEInvoiceTracking";
            this.btnEInvoiceTracking.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEInvoiceTracking_ItemClick);
            // 
            // beiLanguage
            // 
            this.beiLanguage.Caption = "Language";
            this.beiLanguage.Edit = this.repositoryItemLookUpEdit1;
            this.beiLanguage.EditWidth = 100;
            this.beiLanguage.Id = 16;
            this.beiLanguage.Name = "beiLanguage";
            this.beiLanguage.EditValueChanged += new System.EventHandler(this.beiLanguage_EditValueChanged);
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "Select Language";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup7,
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "الإعدادات";
            // 
            // ribbonPageGroup7
            // 
            this.ribbonPageGroup7.ItemLinks.Add(this.beiLanguage);
            this.ribbonPageGroup7.Name = "ribbonPageGroup7";
            this.ribbonPageGroup7.Text = "Language / اللغة";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.btnRoleList);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnCreateRole);
            this.ribbonPageGroup1.ItemLinks.Add(this.btnAssignRole);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "إدارة الصلاحيات";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.btnUserList);
            this.ribbonPageGroup2.ItemLinks.Add(this.btnCreateUser);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "إدارة المستخدمين";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5,
            this.ribbonPageGroup6});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "الحسابات";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.btnChartOfAccounts);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnChartOfAccountsTree);
            this.ribbonPageGroup3.ItemLinks.Add(this.btnAccountCategories);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "دليل الحسابات";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.btnJournalEntries);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "العمليات";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.btnFiscalYears);
            this.ribbonPageGroup5.ItemLinks.Add(this.btnAccountingPeriods);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "الفترات والسنوات المالية";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.btnTrialBalance);
            this.ribbonPageGroup6.ItemLinks.Add(this.btnBalanceSheet);
            this.ribbonPageGroup6.ItemLinks.Add(this.btnIncomeStatement);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "التقارير المالية";
            // 
            // ribbonPage4
            // 
            this.ribbonPage4.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupCostCenters,
            this.ribbonPageGroupCostCenterReports});
            this.ribbonPage4.Name = "ribbonPage4";
            this.ribbonPage4.Text = "مراكز التكلفة";
            // 
            // ribbonPageGroupCostCenters
            // 
            this.ribbonPageGroupCostCenters.ItemLinks.Add(this.btnCostCenters);
            this.ribbonPageGroupCostCenters.ItemLinks.Add(this.btnCostCentersTree);
            this.ribbonPageGroupCostCenters.ItemLinks.Add(this.btnCostCenterTypes);
            this.ribbonPageGroupCostCenters.ItemLinks.Add(this.btnCostCenterCategories);
            this.ribbonPageGroupCostCenters.Name = "ribbonPageGroupCostCenters";
            this.ribbonPageGroupCostCenters.Text = "إدارة مراكز التكلفة";
            // 
            // ribbonPageGroupCostCenterReports
            // 
            this.ribbonPageGroupCostCenterReports.ItemLinks.Add(this.btnCostCenterProfitLoss);
            this.ribbonPageGroupCostCenterReports.Name = "ribbonPageGroupCostCenterReports";
            this.ribbonPageGroupCostCenterReports.Text = "تقارير مراكز التكلفة";
            // 
            // ribbonPage3
            // 
            this.ribbonPage3.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupTreasury,
            this.ribbonPageGroupTreasuryOps,
            this.ribbonPageGroupTreasuryReports});
            this.ribbonPage3.Name = "ribbonPage3";
            this.ribbonPage3.Text = "نظام الخزينة ";
            // 
            // ribbonPageGroupTreasury
            // 
            this.ribbonPageGroupTreasury.ItemLinks.Add(this.btnTreasuryList);
            this.ribbonPageGroupTreasury.Name = "ribbonPageGroupTreasury";
            this.ribbonPageGroupTreasury.Text = "إدارة الخزائن";
            // 
            // ribbonPageGroupTreasuryOps
            // 
            this.ribbonPageGroupTreasuryOps.ItemLinks.Add(this.btnPaymentsList);
            this.ribbonPageGroupTreasuryOps.ItemLinks.Add(this.btnDepositsList);
            this.ribbonPageGroupTreasuryOps.ItemLinks.Add(this.btnTransfersList);
            this.ribbonPageGroupTreasuryOps.Name = "ribbonPageGroupTreasuryOps";
            this.ribbonPageGroupTreasuryOps.Text = "العمليات المالية";
            // 
            // ribbonPageGroupTreasuryReports
            // 
            this.ribbonPageGroupTreasuryReports.ItemLinks.Add(this.btnTreasuryReports);
            this.ribbonPageGroupTreasuryReports.Name = "ribbonPageGroupTreasuryReports";
            this.ribbonPageGroupTreasuryReports.Text = "التقارير";
            // 
            // ribbonPage5
            // 
            this.ribbonPage5.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup9});
            this.ribbonPage5.Name = "ribbonPage5";
            this.ribbonPage5.Text = "الشركات والفروع";
            // 
            // ribbonPageGroup9
            // 
            this.ribbonPageGroup9.ItemLinks.Add(this.btnCompanyList);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnCreateCompany);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnBranchList);
            this.ribbonPageGroup9.ItemLinks.Add(this.btnCreateBranch);
            this.ribbonPageGroup9.Name = "ribbonPageGroup9";
            this.ribbonPageGroup9.Text = "إدارة الشركات والفروع";
            // 
            // ribbonPage6
            // 
            this.ribbonPage6.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupBanking,
            this.ribbonPageGroupBankingOps,
            this.ribbonPageGroupBankingReports});
            this.ribbonPage6.Name = "ribbonPage6";
            this.ribbonPage6.Text = "نظام البنوك";
            // 
            // ribbonPageGroupBanking
            // 
            this.ribbonPageGroupBanking.ItemLinks.Add(this.btnBankList);
            this.ribbonPageGroupBanking.ItemLinks.Add(this.btnBankAccountList);
            this.ribbonPageGroupBanking.Name = "ribbonPageGroupBanking";
            this.ribbonPageGroupBanking.Text = "إدارة البنوك";
            // 
            // ribbonPageGroupBankingOps
            // 
            this.ribbonPageGroupBankingOps.ItemLinks.Add(this.btnDepositList);
            this.ribbonPageGroupBankingOps.ItemLinks.Add(this.btnWithdrawalList);
            this.ribbonPageGroupBankingOps.ItemLinks.Add(this.btnCheckList);
            this.ribbonPageGroupBankingOps.ItemLinks.Add(this.btnReconciliationList);
            this.ribbonPageGroupBankingOps.Name = "ribbonPageGroupBankingOps";
            this.ribbonPageGroupBankingOps.Text = "العمليات البنكية";
            // 
            // ribbonPageGroupBankingReports
            // 
            this.ribbonPageGroupBankingReports.ItemLinks.Add(this.btnBankingReports);
            this.ribbonPageGroupBankingReports.Name = "ribbonPageGroupBankingReports";
            this.ribbonPageGroupBankingReports.Text = "التقارير";
            // 
            // ribbonPage7
            // 
            this.ribbonPage7.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupInventory,
            this.ribbonPageGroupInventoryOps,
            this.ribbonPageGroupInventoryReports});
            this.ribbonPage7.Name = "ribbonPage7";
            this.ribbonPage7.Text = "نظام المخازن";
            // 
            // ribbonPageGroupInventory
            // 
            this.ribbonPageGroupInventory.ItemLinks.Add(this.btnWarehouseList);
            this.ribbonPageGroupInventory.ItemLinks.Add(this.btnUnitList);
            this.ribbonPageGroupInventory.ItemLinks.Add(this.btnItemList);
            this.ribbonPageGroupInventory.Name = "ribbonPageGroupInventory";
            this.ribbonPageGroupInventory.Text = "إدارة المخازن";
            // 
            // ribbonPageGroupInventoryOps
            // 
            this.ribbonPageGroupInventoryOps.ItemLinks.Add(this.btnReceiptList);
            this.ribbonPageGroupInventoryOps.ItemLinks.Add(this.btnTransferList);
            this.ribbonPageGroupInventoryOps.ItemLinks.Add(this.btnRawMaterialsIssue);
            this.ribbonPageGroupInventoryOps.ItemLinks.Add(this.btnFinishedGoodsIssue);
            this.ribbonPageGroupInventoryOps.ItemLinks.Add(this.btnInventoryCountList);
            this.ribbonPageGroupInventoryOps.Name = "ribbonPageGroupInventoryOps";
            this.ribbonPageGroupInventoryOps.Text = "العمليات المخزنية";
            // 
            // ribbonPageGroupInventoryReports
            // 
            this.ribbonPageGroupInventoryReports.ItemLinks.Add(this.btnInventoryReports);
            this.ribbonPageGroupInventoryReports.Name = "ribbonPageGroupInventoryReports";
            this.ribbonPageGroupInventoryReports.Text = "التقارير";
            // 
            // ribbonPage8
            // 
            this.ribbonPage8.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup8,
            this.ribbonPageGroupSupplierOps});
            this.ribbonPage8.Name = "ribbonPage8";
            this.ribbonPage8.Text = "نظام الموردين";
            // 
            // ribbonPageGroup8
            // 
            this.ribbonPageGroup8.ItemLinks.Add(this.btnSupplierList);
            this.ribbonPageGroup8.ItemLinks.Add(this.btnSupplierContractList);
            this.ribbonPageGroup8.Name = "ribbonPageGroup8";
            this.ribbonPageGroup8.Text = "إدارة الموردين";
            // 
            // ribbonPageGroupSupplierOps
            // 
            this.ribbonPageGroupSupplierOps.ItemLinks.Add(this.btnSupplierInvoiceList);
            this.ribbonPageGroupSupplierOps.ItemLinks.Add(this.btnSupplierPaymentList);
            this.ribbonPageGroupSupplierOps.Name = "ribbonPageGroupSupplierOps";
            this.ribbonPageGroupSupplierOps.Text = "عمليات الموردين";
            // 
            // ribbonPage9
            // 
            this.ribbonPage9.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup10});
            this.ribbonPage9.Name = "ribbonPage9";
            this.ribbonPage9.Text = "العملاء";
            // 
            // ribbonPageGroup10
            // 
            this.ribbonPageGroup10.ItemLinks.Add(this.btnCustomerList);
            this.ribbonPageGroup10.ItemLinks.Add(this.btnCustomerContractList);
            this.ribbonPageGroup10.ItemLinks.Add(this.btnCustomerInvoiceList);
            this.ribbonPageGroup10.ItemLinks.Add(this.btnCustomerPaymentList);
            this.ribbonPageGroup10.ItemLinks.Add(this.btnCustomerReturnList);
            this.ribbonPageGroup10.Name = "ribbonPageGroup10";
            this.ribbonPageGroup10.Text = "إدارة العملاء";
            // 
            // ribbonPage10
            // 
            this.ribbonPage10.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup11});
            this.ribbonPage10.Name = "ribbonPage10";
            this.ribbonPage10.Text = "المشتريات";
            // 
            // ribbonPageGroup11
            // 
            this.ribbonPageGroup11.ItemLinks.Add(this.btnPurchaseRequisitionList);
            this.ribbonPageGroup11.ItemLinks.Add(this.btnPurchaseOrderList);
            this.ribbonPageGroup11.ItemLinks.Add(this.btnQuotationList);
            this.ribbonPageGroup11.ItemLinks.Add(this.btnQuotationRequestList);
            this.ribbonPageGroup11.ItemLinks.Add(this.btnGoodsReceiptNoteList);
            this.ribbonPageGroup11.ItemLinks.Add(this.btnPurchasingReports);
            this.ribbonPageGroup11.Name = "ribbonPageGroup11";
            this.ribbonPageGroup11.Text = "عمليات المشتريات";
            // 
            // ribbonPage11
            // 
            this.ribbonPage11.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup12});
            this.ribbonPage11.Name = "ribbonPage11";
            this.ribbonPage11.Text = "ادارة الاصول";
            // 
            // ribbonPageGroup12
            // 
            this.ribbonPageGroup12.ItemLinks.Add(this.btnAssetCategories);
            this.ribbonPageGroup12.ItemLinks.Add(this.btnAssets);
            this.ribbonPageGroup12.ItemLinks.Add(this.btnAssetDepreciations);
            this.ribbonPageGroup12.ItemLinks.Add(this.btnAssetMaintenances);
            this.ribbonPageGroup12.ItemLinks.Add(this.btnAssetDisposals);
            this.ribbonPageGroup12.Name = "ribbonPageGroup12";
            this.ribbonPageGroup12.Text = "عمليات الأصول";
            // 
            // ribbonPage12
            // 
            this.ribbonPage12.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup13});
            this.ribbonPage12.Name = "ribbonPage12";
            this.ribbonPage12.Text = "الفاتورة الالكترونية";
            // 
            // ribbonPageGroup13
            // 
            this.ribbonPageGroup13.ItemLinks.Add(this.btnZatcaDashboard);
            this.ribbonPageGroup13.ItemLinks.Add(this.btnZatcaSettings);
            this.ribbonPageGroup13.ItemLinks.Add(this.btnEInvoicesList);
            this.ribbonPageGroup13.ItemLinks.Add(this.btnEInvoiceTracking);
            this.ribbonPageGroup13.Name = "ribbonPageGroup13";
            this.ribbonPageGroup13.Text = "عمليات الفوترة";
            // 
            // Form1
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 360);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "Form1";
            this.Ribbon = this.ribbonControl1;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
        private DevExpress.XtraBars.BarEditItem beiLanguage;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem btnRoleList;
        private DevExpress.XtraBars.BarButtonItem btnCreateRole;
        private DevExpress.XtraBars.BarButtonItem btnAssignRole;
        private DevExpress.XtraBars.BarButtonItem btnUserList;
        private DevExpress.XtraBars.BarButtonItem btnCreateUser;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem btnChartOfAccountsTree;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarButtonItem btnChartOfAccounts;
        private DevExpress.XtraBars.BarButtonItem btnAccountCategories;
        private DevExpress.XtraBars.BarButtonItem btnJournalEntries;
        private DevExpress.XtraBars.BarButtonItem btnFiscalYears;
        private DevExpress.XtraBars.BarButtonItem btnAccountingPeriods;
        private DevExpress.XtraBars.BarButtonItem btnTrialBalance;
        private DevExpress.XtraBars.BarButtonItem btnBalanceSheet;
        private DevExpress.XtraBars.BarButtonItem btnIncomeStatement;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTreasury;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTreasuryOps;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupTreasuryReports;
        private DevExpress.XtraBars.BarButtonItem btnTreasuryList;
        private DevExpress.XtraBars.BarButtonItem btnPaymentsList;
        private DevExpress.XtraBars.BarButtonItem btnDepositsList;
        private DevExpress.XtraBars.BarButtonItem btnTransfersList;
        private DevExpress.XtraBars.BarButtonItem btnTreasuryReports;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCostCenters;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupCostCenterReports;
        private DevExpress.XtraBars.BarButtonItem btnCostCenters;
        private DevExpress.XtraBars.BarButtonItem btnCostCentersTree;
        private DevExpress.XtraBars.BarButtonItem btnCostCenterTypes;
        private DevExpress.XtraBars.BarButtonItem btnCostCenterCategories;
        private DevExpress.XtraBars.BarButtonItem btnCostCenterProfitLoss;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage5;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup9;
        private DevExpress.XtraBars.BarButtonItem btnCompanyList;
        private DevExpress.XtraBars.BarButtonItem btnBranchList;
        private DevExpress.XtraBars.BarButtonItem btnCreateCompany;
        private DevExpress.XtraBars.BarButtonItem btnCreateBranch;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage6;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBanking;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBankingOps;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupBankingReports;
        private DevExpress.XtraBars.BarButtonItem btnBankList;
        private DevExpress.XtraBars.BarButtonItem btnBankAccountList;
        private DevExpress.XtraBars.BarButtonItem btnDepositList;
        private DevExpress.XtraBars.BarButtonItem btnWithdrawalList;
        private DevExpress.XtraBars.BarButtonItem btnCheckList;
        private DevExpress.XtraBars.BarButtonItem btnReconciliationList;
        private DevExpress.XtraBars.BarButtonItem btnBankingReports;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage7;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInventory;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInventoryOps;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupInventoryReports;
        private DevExpress.XtraBars.BarButtonItem btnWarehouseList;
        private DevExpress.XtraBars.BarButtonItem btnUnitList;
        private DevExpress.XtraBars.BarButtonItem btnItemList;
        private DevExpress.XtraBars.BarButtonItem btnReceiptList;
        private DevExpress.XtraBars.BarButtonItem btnTransferList;
        private DevExpress.XtraBars.BarButtonItem btnInventoryCountList;
        private DevExpress.XtraBars.BarButtonItem btnInventoryReports;
        private DevExpress.XtraBars.BarButtonItem btnRawMaterialsIssue;
        private DevExpress.XtraBars.BarButtonItem btnFinishedGoodsIssue;
        private DevExpress.XtraBars.BarButtonItem btnSupplierList;
        private DevExpress.XtraBars.BarButtonItem btnSupplierContractList;
        private DevExpress.XtraBars.BarButtonItem btnSupplierInvoiceList;
        private DevExpress.XtraBars.BarButtonItem btnSupplierPaymentList;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage8;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup8;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupSupplierOps;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage9;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup10;
        private DevExpress.XtraBars.BarButtonItem btnCustomerList;
        private DevExpress.XtraBars.BarButtonItem btnCustomerContractList;
        private DevExpress.XtraBars.BarButtonItem btnCustomerInvoiceList;
        private DevExpress.XtraBars.BarButtonItem btnCustomerPaymentList;
        private DevExpress.XtraBars.BarButtonItem btnCustomerReturnList;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage10;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup11;
        private DevExpress.XtraBars.BarButtonItem btnPurchaseRequisitionList;
        private DevExpress.XtraBars.BarButtonItem btnPurchaseOrderList;
        private DevExpress.XtraBars.BarButtonItem btnQuotationList;
        private DevExpress.XtraBars.BarButtonItem btnQuotationRequestList;
        private DevExpress.XtraBars.BarButtonItem btnGoodsReceiptNoteList;
        private DevExpress.XtraBars.BarButtonItem btnPurchasingReports;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage11;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup12;
        private DevExpress.XtraBars.BarButtonItem btnAssetCategories;
        private DevExpress.XtraBars.BarButtonItem btnAssets;
        private DevExpress.XtraBars.BarButtonItem btnAssetDepreciations;
        private DevExpress.XtraBars.BarButtonItem btnAssetMaintenances;
        private DevExpress.XtraBars.BarButtonItem btnAssetDisposals;
        private DevExpress.XtraBars.BarButtonItem btnZatcaDashboard;
        private DevExpress.XtraBars.BarButtonItem btnZatcaSettings;
        private DevExpress.XtraBars.BarButtonItem btnEInvoicesList;
        private DevExpress.XtraBars.BarButtonItem btnEInvoiceTracking;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage12;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup13;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager1;
        private DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView tabbedView1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraBars.BarStaticItem bsiUser;
        private DevExpress.XtraBars.BarStaticItem bsiServer;
    }
}
