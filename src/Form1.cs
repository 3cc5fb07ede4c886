/*
 * Runs the main ribbon window of the desktop client. After the designer builds the ribbon, the
 * constructor makes the form an MDI container, starts an asynchronous load of the available
 * languages and fills the status bar from the session. Language handling works as a loop:
 * LoadLanguages binds the lookup editor and applies captions, and each later pick in beiLanguage
 * switches the language and reapplies all captions through ApplyTranslations. Ribbon click
 * handlers open screens in one of three ways: OpenForm for maximized, single-instance MDI
 * children, ShowDialog for modal create dialogs, and a plain Show for independent top-level
 * windows. Session data and translations come from the static helpers SessionManager and
 * TranslationHelper, which the rest of the program shares.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

namespace elevator_desktop
{
    public partial class Form1 : BaseRibbonForm
    {

        public Form1()
        {
            // InitializeComponent must run first because it creates every ribbon field, both
            // status items and repositoryItemLookUpEdit1. Any line below that touched them earlier
            // would throw a NullReferenceException.
            InitializeComponent();
            // This title holds only until ApplyTranslations replaces it with the Trans result
            // after the languages load.
            this.Text = "نظام إدارة المصاعد - الشاشة الرئيسية";
            // IsMdiContainer must be true before any OpenForm call, because WinForms throws when
            // MdiParent is set to a form that is not an MDI container.
            this.IsMdiContainer = true;
            // LoadLanguages is async void, so this call returns at its first await. The
            // constructor goes on to SetStatusInfo and finishes while the language list is still
            // being fetched, and the captions change only when that fetch completes.
            LoadLanguages();
            SetStatusInfo();
        }

        /// <summary>
        /// Overwrites the designer's placeholder status captions with the session user's name and
        /// the API base address from SessionManager. It runs once, from the constructor, so a later
        /// change of session user does not show unless this is called again.
        /// </summary>
        private void SetStatusInfo()
        {
            // Fallback name used when SessionManager.User is null, so the user caption never ends
            // in an empty name.
            string userName = "غير معروف";
            if (Helpers.SessionManager.User != null)
            {
                userName = Helpers.SessionManager.User.name;
            }
            // Both status captions are fixed Arabic text and do not go through Trans, so a
            // language switch leaves these two items as they are.
            this.bsiUser.Caption = $"المستخدم: {userName}";
            // ApiBaseUrl is interpolated as it stands; a null value gives an empty string after
            // the label.
            this.bsiServer.Caption = $"السيرفر: {Helpers.SessionManager.ApiBaseUrl}";
        }

        /// <summary>
        /// Shows frm as a maximized MDI child and keeps at most one open child per concrete form
        /// type. The caller has already constructed frm, so on a duplicate the existing window is
        /// brought forward and the new instance is disposed without being shown. For example, two
        /// clicks on the companies list build two CompanyListForm objects, but the second finds the
        /// first among MdiChildren, activates it and is disposed.
        /// </summary>
        private void OpenForm(Form frm)
        {
            foreach (Form form in this.MdiChildren)
            {
                // Matching uses the exact runtime type, not the constructor arguments, so two
                // screens of the same class that differ only in their arguments would count as one
                // window here.
                if (form.GetType() == frm.GetType())
                {
                    form.Activate();
                    // The existing child is maximized again in case the user restored or minimized
                    // it since it was opened.
                    form.WindowState = FormWindowState.Maximized;
                    // OpenForm takes ownership of frm, so the rejected instance is disposed here
                    // and callers must not use frm after the call.
                    frm.Dispose();
                    return;
                }
            }
            // MdiParent is set before Show so the form opens inside this container and not as a
            // separate top-level window.
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        /// <summary>
        /// Fills the language lookup from TranslationHelper, selects the current language and then
        /// applies the captions. Because the method is async void, an exception from
        /// GetAvailableLanguages does not reach the constructor that started it.
        /// </summary>
        private async void LoadLanguages()
        {
            var languages = await Helpers.TranslationHelper.GetAvailableLanguages();
            // The data source is bound before EditValue is set, so the editor can match the
            // current language code to a row whose name it displays.
            repositoryItemLookUpEdit1.DataSource = languages;
            repositoryItemLookUpEdit1.DisplayMember = "name";
            // With ValueMember set to "code", beiLanguage.EditValue holds a language code and not
            // the list object. beiLanguage_EditValueChanged relies on this when it calls ToString
            // to get the code it passes to SwitchLanguage.
            repositoryItemLookUpEdit1.ValueMember = "code";
            
            // ضبط القيمة الحالية
            beiLanguage.EditValue = Helpers.TranslationHelper.CurrentLanguage;
            
            // Captions are applied only after the list arrives, so until then the ribbon shows the
            // designer's Arabic text.
            ApplyTranslations();
        }

        /// <summary>
        /// Switches the active language whenever the ribbon's language lookup changes, then
        /// reapplies every caption. The null check skips a cleared selection and leaves the current
        /// language and captions untouched.
        /// </summary>
        private async void beiLanguage_EditValueChanged(object sender, EventArgs e)
        {
            if (beiLanguage.EditValue != null)
            {
                string langCode = beiLanguage.EditValue.ToString();
                // SwitchLanguage is awaited before ApplyTranslations so that Trans reads the newly
                // chosen language and not the previous one.
                await Helpers.TranslationHelper.SwitchLanguage(langCode);
                ApplyTranslations();
            }
        }

        /// <summary>
        /// Reassigns the window title, the lookup's column header and null text, and the captions
        /// of the ribbon pages, groups and buttons through TranslationHelper.Trans, passing an
        /// English string and then an Arabic string for each item. It runs after the initial load
        /// and again after each language switch, so every step must be repeatable: plain
        /// assignments are, and the column list is cleared first. A ribbon item with no line here
        /// keeps its designer caption in every language.
        /// </summary>
        private void ApplyTranslations()
        {
            this.Text = Helpers.TranslationHelper.Trans("Main Screen", "نظام إدارة المصاعد - الشاشة الرئيسية");
            
            // تحديث لغة الشريط المنسدل
            repositoryItemLookUpEdit1.Columns.Clear();
            // The columns were cleared just before, so the lookup shows one "name" column. Without
            // the Clear, each call would add another: after the initial load plus two switches
            // there would be three identical columns.
            repositoryItemLookUpEdit1.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("name", Helpers.TranslationHelper.Trans("Language", "اللغة")));
            // NullText replaces the untranslated "Select Language" text that the designer sets.
            repositoryItemLookUpEdit1.NullText = Helpers.TranslationHelper.Trans("Select Language", "اختر اللغة");

            // On the settings page, group 7 hosts beiLanguage and groups 1 and 2 hold the role and
            // user buttons, matching the designer layout.
            ribbonPage1.Text = Helpers.TranslationHelper.Trans("Settings", "الإعدادات");
            ribbonPageGroup1.Text = Helpers.TranslationHelper.Trans("Permissions Management", "إدارة الصلاحيات");
            ribbonPageGroup2.Text = Helpers.TranslationHelper.Trans("Users Management", "إدارة المستخدمين");
            ribbonPageGroup7.Text = Helpers.TranslationHelper.Trans("Language", "اللغة");

            btnRoleList.Caption = Helpers.TranslationHelper.Trans("Roles List", "قائمة الأدوار");
            btnCreateRole.Caption = Helpers.TranslationHelper.Trans("Add Role", "إضافة دور");
            btnAssignRole.Caption = Helpers.TranslationHelper.Trans("Assign Permission", "تعيين صلاحية");
            btnUserList.Caption = Helpers.TranslationHelper.Trans("Users List", "قائمة المستخدمين");
            btnCreateUser.Caption = Helpers.TranslationHelper.Trans("Add User", "إضافة مستخدم");

            // ترجمة صفحة الحسابات
            ribbonPage2.Text = Helpers.TranslationHelper.Trans("Accounting", "الحسابات");
            // Groups 3 to 6 all belong to ribbonPage2 in the designer. Group numbers do not follow
            // page numbers, so check the designer's Groups.AddRange before retitling one.
            ribbonPageGroup3.Text = Helpers.TranslationHelper.Trans("Chart of Accounts", "دليل الحسابات");
            ribbonPageGroup4.Text = Helpers.TranslationHelper.Trans("Operations", "العمليات");
            ribbonPageGroup5.Text = Helpers.TranslationHelper.Trans("Periods and Fiscal Years", "الفترات والسنوات المالية");
            ribbonPageGroup6.Text = Helpers.TranslationHelper.Trans("Financial Reports", "التقارير المالية");

            btnChartOfAccounts.Caption = Helpers.TranslationHelper.Trans("Chart of Accounts", "دليل الحسابات");
            btnChartOfAccountsTree.Caption = Helpers.TranslationHelper.Trans("Accounts Tree", "شجرة الحسابات");
            btnAccountCategories.Caption = Helpers.TranslationHelper.Trans("Account Categories", "فئات الحسابات");
            btnJournalEntries.Caption = Helpers.TranslationHelper.Trans("Journal Entries", "قيود اليومية");
            btnFiscalYears.Caption = Helpers.TranslationHelper.Trans("Fiscal Years", "السنوات المالية");
            btnAccountingPeriods.Caption = Helpers.TranslationHelper.Trans("Accounting Periods", "الفترات المحاسبية");
            btnTrialBalance.Caption = Helpers.TranslationHelper.Trans("Trial Balance", "ميزان المراجعة");
            btnBalanceSheet.Caption = Helpers.TranslationHelper.Trans("Balance Sheet", "الميزانية العمومية");
            btnIncomeStatement.Caption = Helpers.TranslationHelper.Trans("Income Statement", "قائمة الدخل");

            // ترجمة صفحة مراكز التكلفة
            ribbonPage4.Text = Helpers.TranslationHelper.Trans("Cost Centers", "مراكز التكلفة");
            // ribbonPage4 holds the cost centers and appears before ribbonPage3 because the
            // designer adds pages in the order 1, 2, 4, 3, 5 and onward. A page's number does not
            // give its tab position.
            ribbonPageGroupCostCenters.Text = Helpers.TranslationHelper.Trans("Cost Centers Management", "إدارة مراكز التكلفة");
            ribbonPageGroupCostCenterReports.Text = Helpers.TranslationHelper.Trans("Cost Center Reports", "تقارير مراكز التكلفة");
            
            btnCostCenters.Caption = Helpers.TranslationHelper.Trans("Cost Centers", "مراكز التكلفة");
            btnCostCentersTree.Caption = Helpers.TranslationHelper.Trans("Cost Centers Tree", "شجرة مراكز التكلفة");
            btnCostCenterTypes.Caption = Helpers.TranslationHelper.Trans("Cost Center Types", "أنواع مراكز التكلفة");
            btnCostCenterCategories.Caption = Helpers.TranslationHelper.Trans("Cost Center Categories", "فئات مراكز التكلفة");
            btnCostCenterProfitLoss.Caption = Helpers.TranslationHelper.Trans("Profit and Loss Report", "تقرير الربح والخسارة");

            // ترجمة صفحة الخزينة
            ribbonPage3.Text = Helpers.TranslationHelper.Trans("Treasury System", "نظام الخزينة");
            ribbonPageGroupTreasury.Text = Helpers.TranslationHelper.Trans("Treasury Management", "إدارة الخزائن");
            ribbonPageGroupTreasuryOps.Text = Helpers.TranslationHelper.Trans("Financial Operations", "العمليات المالية");
            ribbonPageGroupTreasuryReports.Text = Helpers.TranslationHelper.Trans("Reports", "التقارير");

            btnTreasuryList.Caption = Helpers.TranslationHelper.Trans("Treasuries", "الخزائن");
            btnPaymentsList.Caption = Helpers.TranslationHelper.Trans("Payment Vouchers", "سندات الصرف");
            btnDepositsList.Caption = Helpers.TranslationHelper.Trans("Deposit Vouchers", "سندات القبض/الإيداع");
            btnTransfersList.Caption = Helpers.TranslationHelper.Trans("Treasury Transfers", "التحويلات بين الخزائن");
            btnTreasuryReports.Caption = Helpers.TranslationHelper.Trans("Treasury Reports", "تقارير الخزينة");

            // ترجمة صفحة الشركات والفروع
            ribbonPage5.Text = Helpers.TranslationHelper.Trans("Companies & Branches", "الشركات والفروع");
            // This group's designer title differs from the text passed here, so after the first
            // ApplyTranslations the group shows the Trans result for "Management".
            ribbonPageGroup9.Text = Helpers.TranslationHelper.Trans("Management", "الإدارة");

            btnCompanyList.Caption = Helpers.TranslationHelper.Trans("Companies List", "قائمة الشركات");
            btnCreateCompany.Caption = Helpers.TranslationHelper.Trans("Add Company", "إضافة شركة");
            btnBranchList.Caption = Helpers.TranslationHelper.Trans("Branches List", "قائمة الفروع");
            btnCreateBranch.Caption = Helpers.TranslationHelper.Trans("Add Branch", "إضافة فرع");

            // ترجمة صفحة البنوك
            ribbonPage6.Text = Helpers.TranslationHelper.Trans("Banking System", "نظام البنوك");
            ribbonPageGroupBanking.Text = Helpers.TranslationHelper.Trans("Banks Management", "إدارة البنوك");
            ribbonPageGroupBankingOps.Text = Helpers.TranslationHelper.Trans("Banking Operations", "العمليات البنكية");
            ribbonPageGroupBankingReports.Text = Helpers.TranslationHelper.Trans("Reports", "التقارير");

            btnBankList.Caption = Helpers.TranslationHelper.Trans("Banks", "البنوك");
            btnBankAccountList.Caption = Helpers.TranslationHelper.Trans("Bank Accounts", "الحسابات البنكية");
            btnDepositList.Caption = Helpers.TranslationHelper.Trans("Deposits", "عمليات الإيداع");
            btnWithdrawalList.Caption = Helpers.TranslationHelper.Trans("Withdrawals", "عمليات السحب");
            btnCheckList.Caption = Helpers.TranslationHelper.Trans("Checks Management", "إدارة الشيكات");
            btnReconciliationList.Caption = Helpers.TranslationHelper.Trans("Bank Reconciliations", "التسويات البنكية");
            btnBankingReports.Caption = Helpers.TranslationHelper.Trans("Banking Reports", "تقارير البنوك");

            // ترجمة صفحة المخازن
            ribbonPage7.Text = Helpers.TranslationHelper.Trans("Inventory System", "نظام المخازن");
            ribbonPageGroupInventory.Text = Helpers.TranslationHelper.Trans("Inventory Management", "إدارة المخازن");
            ribbonPageGroupInventoryOps.Text = Helpers.TranslationHelper.Trans("Inventory Operations", "العمليات المخزنية");
            ribbonPageGroupInventoryReports.Text = Helpers.TranslationHelper.Trans("Reports", "التقارير");

            btnWarehouseList.Caption = Helpers.TranslationHelper.Trans("Warehouses", "المخازن");
            btnUnitList.Caption = Helpers.TranslationHelper.Trans("Units", "وحدات القياس");
            btnItemList.Caption = Helpers.TranslationHelper.Trans("Items List", "قائمة الأصناف");
            btnRawMaterialsIssue.Caption = Helpers.TranslationHelper.Trans("Raw Materials Issue", "صرف خامات");
            btnFinishedGoodsIssue.Caption = Helpers.TranslationHelper.Trans("Finished Goods Issue", "صرف إنتاج تام");
            btnReceiptList.Caption = Helpers.TranslationHelper.Trans("Receipt Documents", "سندات الإضافة");
            btnTransferList.Caption = Helpers.TranslationHelper.Trans("Transfer Documents", "سندات التحويل");
            btnInventoryCountList.Caption = Helpers.TranslationHelper.Trans("Inventory Counts", "جرد المخازن");
            btnInventoryReports.Caption = Helpers.TranslationHelper.Trans("Inventory Reports", "تقارير المخازن");

            // ترجمة نظام الموردين
            ribbonPage8.Text = Helpers.TranslationHelper.Trans("Suppliers System", "نظام الموردين");
            ribbonPageGroup8.Text = Helpers.TranslationHelper.Trans("Suppliers Management", "إدارة الموردين");
            ribbonPageGroupSupplierOps.Text = Helpers.TranslationHelper.Trans("Suppliers Operations", "عمليات الموردين");

            btnSupplierList.Caption = Helpers.TranslationHelper.Trans("Suppliers List", "قائمة الموردين");
            btnSupplierContractList.Caption = Helpers.TranslationHelper.Trans("Supplier Contracts", "عقود الموردين");
            btnSupplierInvoiceList.Caption = Helpers.TranslationHelper.Trans("Supplier Invoices", "فواتير الموردين");
            btnSupplierPaymentList.Caption = Helpers.TranslationHelper.Trans("Supplier Payments", "مدفوعات الموردين");

            // ترجمة نظام العملاء
            ribbonPage9.Text = Helpers.TranslationHelper.Trans("Customers System", "نظام العملاء");
            // Each single-group page from here on uses a group numbered one higher: ribbonPage9
            // holds ribbonPageGroup10, ribbonPage10 holds ribbonPageGroup11 and ribbonPage11 holds
            // ribbonPageGroup12.
            ribbonPageGroup10.Text = Helpers.TranslationHelper.Trans("Customers Management", "إدارة العملاء");

            btnCustomerList.Caption = Helpers.TranslationHelper.Trans("Customers List", "قائمة العملاء");
            btnCustomerContractList.Caption = Helpers.TranslationHelper.Trans("Customer Contracts", "عقود العملاء");
            btnCustomerInvoiceList.Caption = Helpers.TranslationHelper.Trans("Customer Invoices", "فواتير العملاء");
            btnCustomerPaymentList.Caption = Helpers.TranslationHelper.Trans("Customer Payments", "مدفوعات العملاء");
            btnCustomerReturnList.Caption = Helpers.TranslationHelper.Trans("Customer Returns", "مرتجع فواتير العملاء");

            // ترجمة نظام المشتريات
            ribbonPage10.Text = Helpers.TranslationHelper.Trans("Purchasing System", "نظام المشتريات");
            ribbonPageGroup11.Text = Helpers.TranslationHelper.Trans("Purchasing Operations", "عمليات المشتريات");

            btnPurchaseRequisitionList.Caption = Helpers.TranslationHelper.Trans("Purchase Requisitions", "طلبات الشراء");
            btnPurchaseOrderList.Caption = Helpers.TranslationHelper.Trans("Purchase Orders", "أوامر الشراء");
            btnQuotationList.Caption = Helpers.TranslationHelper.Trans("Quotations", "عروض الأسعار");
            btnQuotationRequestList.Caption = Helpers.TranslationHelper.Trans("Quotation Requests", "طلبات عروض الأسعار");
            btnGoodsReceiptNoteList.Caption = Helpers.TranslationHelper.Trans("Goods Receipt Notes", "سندات استلام البضائع");
            btnPurchasingReports.Caption = Helpers.TranslationHelper.Trans("Purchasing Reports", "تقارير المشتريات");

            // ترجمة نظام الأصول
            ribbonPage11.Text = Helpers.TranslationHelper.Trans("Assets System", "نظام الأصول");
            // ribbonPage12, ribbonPageGroup13 and their four buttons get no lines in this method,
            // so they keep their designer captions in every language.
            ribbonPageGroup12.Text = Helpers.TranslationHelper.Trans("Asset Operations", "عمليات الأصول");

            btnAssetCategories.Caption = Helpers.TranslationHelper.Trans("Asset Categories", "فئات الأصول");
            btnAssets.Caption = Helpers.TranslationHelper.Trans("Assets", "الأصول");
            btnAssetDepreciations.Caption = Helpers.TranslationHelper.Trans("Depreciations", "إهلاك الأصول");
            btnAssetMaintenances.Caption = Helpers.TranslationHelper.Trans("Maintenances", "صيانة الأصول");
            btnAssetDisposals.Caption = Helpers.TranslationHelper.Trans("Disposals", "التخلص من الأصول");

            // تفعيل القوائم الفرعية للأصول
            btnAssetCategories.Enabled = true;
            // Enabled is set to true on every call, so these five asset buttons are enabled after
            // the load and after every language switch, whatever state was set on them in between.
            btnAssets.Enabled = true;
            btnAssetDepreciations.Enabled = true;
            btnAssetMaintenances.Enabled = true;
            btnAssetDisposals.Enabled = true;
        }

        /// <summary>
        /// Company and branch lists open through OpenForm as single-instance MDI children, while
        /// the matching create buttons show modal dialogs.
        /// </summary>
        private void btnCompanyList_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Companies.CompanyListForm());
        }

        private void btnCreateCompany_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // disposes it. The dialog result is ignored, so an open list form is not refreshed
            // from here.
            using (var frm = new Forms.Companies.CompanyForm(null))
            {
                frm.ShowDialog();
            }
        }

        private void btnBranchList_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Branches.BranchListForm());
        }

        private void btnCreateBranch_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new Forms.Branches.BranchForm(null))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Role, user and assignment screens follow the same split: the lists and the assignment
        /// screen go through OpenForm, and the create screens are modal.
        /// </summary>
        private void btnRoleList_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Permissions.RoleListForm());
        }

        private void btnCreateRole_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new Forms.Permissions.RoleCreateForm())
            {
                frm.ShowDialog();
            }
        }

        private void btnAssignRole_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Permissions.AssignRoleForm());
        }

        private void btnUserList_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Users.UserListForm());
        }

        private void btnCreateUser_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new Forms.Users.UserCreateForm())
            {
                frm.ShowDialog();
            }
        }

        private void btnChartOfAccounts_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Accounting.ChartOfAccounts.ChartOfAccountListForm());
        }

        private void btnChartOfAccountsTree_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Accounting.ChartOfAccounts.ChartOfAccountsTreeForm());
        }

        private void btnAccountCategories_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Accounting.AccountCategories.AccountCategoryListForm());
        }

        private void btnJournalEntries_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Accounting.JournalEntries.JournalEntryListForm());
        }

        private void btnFiscalYears_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenForm(new Forms.Accounting.FiscalYears.FiscalYearListForm());
        }

        private void btnAccountingPeriods_ItemClick(object sender, ItemClickEventArgs e)
        {
            // From here on, handlers call Show without setting MdiParent. Each opens its own
            // top-level window outside the ribbon's MDI area, and each click creates a new
            // instance with no check for one already open.
            var frm = new Forms.Accounting.AccountingPeriods.AccountingPeriodListForm();
            frm.Show();
        }

        private void btnCostCenters_ItemClick(object sender, ItemClickEventArgs e)
        {
            // To make one of these screens a maximized, single-instance child, route it through
            // OpenForm the way the company and role lists are routed.
            var frm = new Forms.Accounting.CostCenters.CostCenterListForm();
            frm.Show();
        }

        private void btnCostCentersTree_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Accounting.CostCenters.CostCenterTreeForm();
            frm.Show();
        }

        private void btnTreasuryList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Treasury.Treasuries.TreasuryListForm();
            frm.Show();
        }

        private void btnPaymentsList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Treasury.Payments.PaymentListForm();
            frm.Show();
        }

        private void btnDepositsList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Treasury.Deposits.DepositListForm();
            frm.Show();
        }

        private void btnTransfersList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Treasury.Transfers.TransferListForm();
            frm.Show();
        }

        private void btnTreasuryReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Treasury.Reports.TreasuryReportForm();
            frm.Show();
        }

        private void btnBankList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Banking.Banks.BankListForm();
            frm.Show();
        }

        private void btnBankAccountList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Banking.Accounts.BankAccountListForm();
            frm.Show();
        }

        private void btnDepositList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Banking.Deposits.DepositListForm();
            frm.Show();
        }

        private void btnWithdrawalList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Banking.Withdrawals.WithdrawalListForm();
            frm.Show();
        }

        private void btnCheckList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Banking.Checks.CheckListForm();
            frm.Show();
        }

        private void btnReconciliationList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Banking.Reconciliations.ReconciliationListForm();
            frm.Show();
        }

        private void btnBankingReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Banking.Reports.BankingReportForm();
            frm.Show();
        }

        private void btnWarehouseList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Inventory.Warehouses.WarehouseListForm();
            frm.Show();
        }

        private void btnUnitList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Inventory.Units.UnitListForm();
            frm.Show();
        }

        private void btnItemList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Inventory.Items.ItemListForm();
            frm.Show();
        }

        private void btnRawMaterialsIssue_ItemClick(object sender, ItemClickEventArgs e)
        {
            // One list form class serves several document kinds, chosen by its two string
            // arguments. This call and the next both pass "issue" with different second values,
            // while receipts and transfers pass null as the second. Because these open as
            // top-level windows, raw-material and finished-goods lists can be open side by side;
            // through OpenForm, the exact-type match would keep only one of them open.
            var frm = new Forms.Inventory.Documents.InventoryDocumentListForm("issue", "raw_materials");
            frm.Show();
        }

        private void btnFinishedGoodsIssue_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Inventory.Documents.InventoryDocumentListForm("issue", "finished_goods");
            frm.Show();
        }

        private void btnReceiptList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Receipts use the same document list class as issues, with "receipt" as the kind and
            // no second value.
            var frm = new Forms.Inventory.Documents.InventoryDocumentListForm("receipt", null);
            frm.Show();
        }

        private void btnTransferList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Inventory.Documents.InventoryDocumentListForm("transfer", null);
            frm.Show();
        }

        private void btnInventoryCountList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Inventory.Counts.InventoryCountListForm();
            frm.Show();
        }

        private void btnInventoryReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Inventory.Reports.InventoryReportsForm();
            frm.Show();
        }

        private void btnSupplierList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Suppliers.SupplierListForm();
            frm.Show();
        }

        private void btnSupplierContractList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Suppliers.SupplierContractListForm();
            frm.Show();
        }

        private void btnSupplierInvoiceList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Suppliers.SupplierInvoiceListForm();
            frm.Show();
        }

        private void btnSupplierPaymentList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Suppliers.SupplierPaymentListForm();
            frm.Show();
        }

        private void btnCustomerList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Customers.CustomerListForm();
            frm.Show();
        }

        private void btnCustomerContractList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Customers.Contracts.CustomerContractListForm();
            frm.Show();
        }

        private void btnCustomerInvoiceList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Customers.Invoices.CustomerInvoiceListForm();
            frm.Show();
        }

        private void btnCustomerPaymentList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Customers.Payments.CustomerPaymentListForm();
            frm.Show();
        }

        private void btnCustomerReturnList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Customers.Returns.CustomerReturnListForm();
            frm.Show();
        }

        private void btnPurchaseRequisitionList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Purchasing.PurchaseRequisitions.PurchaseRequisitionListForm();
            frm.Show();
        }

        private void btnPurchaseOrderList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Purchasing.PurchaseOrders.PurchaseOrderListForm();
            frm.Show();
        }

        private void btnQuotationList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Purchasing.Quotations.QuotationListForm();
            frm.Show();
        }

        private void btnQuotationRequestList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Purchasing.QuotationRequests.QuotationRequestListForm();
            frm.Show();
        }

        private void btnGoodsReceiptNoteList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Purchasing.GoodsReceiptNotes.GoodsReceiptNoteListForm();
            frm.Show();
        }

        private void btnPurchasingReports_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Purchasing.Reports.PurchasingReportsForm();
            frm.Show();
        }

        /// <summary>
        /// The financial report handlers sit apart from the other accounting handlers. Each button
        /// is tied to its handler by the ItemClick wiring in InitializeComponent, not by its
        /// position in this file.
        /// </summary>
        private void btnTrialBalance_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Accounting.Ledger.TrialBalanceForm();
            frm.Show();
        }

        private void btnBalanceSheet_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Accounting.Ledger.BalanceSheetForm();
            frm.Show();
        }

        private void btnIncomeStatement_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Accounting.Ledger.IncomeStatementForm();
            frm.Show();
        }

        private void btnCostCenterTypes_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Accounting.CostCenters.CostCenterTypeListForm();
            frm.Show();
        }

        private void btnCostCenterCategories_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Accounting.CostCenters.CostCenterCategoryListForm();
            frm.Show();
        }

        private void btnCostCenterProfitLoss_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Accounting.CostCenters.CostCenterProfitLossReportForm();
            frm.Show();
        }

        /// <summary>
        /// The five asset handlers below each open a new top-level list window. Their buttons are
        /// re-enabled each time ApplyTranslations runs.
        /// </summary>
        private void btnAssetCategories_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Assets.AssetCategories.AssetCategoryListForm();
            frm.Show();
        }

        private void btnAssets_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Assets.Assets.AssetListForm();
            frm.Show();
        }

        private void btnAssetDepreciations_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Assets.AssetDepreciations.AssetDepreciationListForm();
            frm.Show();
        }

        private void btnAssetMaintenances_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Assets.AssetMaintenances.AssetMaintenanceListForm();
            frm.Show();
        }

        private void btnAssetDisposals_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Assets.AssetDisposals.AssetDisposalListForm();
            frm.Show();
        }

        /// <summary>
        /// The e-invoicing handlers below open a fresh top-level form on every click, and their
        /// button captions are not retranslated on a language switch.
        /// </summary>
        private void btnZatcaDashboard_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Zatca.ZatcaDashboardForm();
            frm.Show();
        }

        private void btnZatcaSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Zatca.ZatcaSettingsForm();
            frm.Show();
        }

        private void btnEInvoicesList_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Zatca.EInvoiceListForm();
            frm.Show();
        }

        private void btnEInvoiceTracking_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new Forms.Zatca.EInvoiceTrackingForm();
            frm.Show();
        }
    }
}
