/*
 * Shows a trial balance for a chosen fiscal year and, optionally, one accounting period, in a
 * right-to-left grid. The constructor builds the controls and starts loading fiscal years.
 * Selecting the first year raises EditValueChanged, which loads that year's periods. The show
 * button passes both selections to LoadData. LoadData turns the service's "balances" list into a
 * DataTable, rebuilds and formats the grid columns, adds footer sums and writes the service totals
 * into the summary label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.Ledger
{
    public class TrialBalanceForm : BaseXtraForm
    {
        /// <summary>
        /// One service instance per form, shared by the fiscal year, period and trial balance
        /// calls.
        /// </summary>
        private AccountingService _accountingService = new AccountingService();
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblSummary;
        private DevExpress.XtraEditors.PanelControl pnlFilters;
        private DevExpress.XtraEditors.SimpleButton btnShow;
        private DevExpress.XtraEditors.LookUpEdit luePeriods;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lueFiscalYears;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;

        public TrialBalanceForm()
        {
            // Runs before the lines below, so the Text set here replaces the placeholder title set
            // in InitializeComponent.
            InitializeComponent();
            
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "ميزان المراجعة";
            
            // Not awaited because LoadFilters is async void, so the constructor returns before the
            // years arrive; errors are shown in a message box inside LoadFilters.
            LoadFilters();
        }

        /// <summary>
        /// Selecting years[0] fires lueFiscalYears_EditValueChanged, which is wired in
        /// InitializeComponent, so the period list fills without a separate call. An empty year
        /// list leaves both lookups empty.
        /// </summary>
        private async void LoadFilters()
        {
            try
            {
                var years = await _accountingService.GetFiscalYears();
                lueFiscalYears.Properties.DataSource = years;
                lueFiscalYears.Properties.DisplayMember = "name";
                lueFiscalYears.Properties.ValueMember = "id";

                if (years.Count > 0)
                {
                    lueFiscalYears.EditValue = years[0].id;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل السنوات المالية: " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the period lookup for each year the user selects, with an added first entry
        /// whose id is 0 meaning all periods.
        /// </summary>
        private async void lueFiscalYears_EditValueChanged(object sender, EventArgs e)
        {
            if (lueFiscalYears.EditValue != null)
            {
                // The hard cast assumes the lookup's ValueMember "id" holds an int.
                int fiscalYearId = (int)lueFiscalYears.EditValue;
                try
                {
                    var year = await _accountingService.GetFiscalYear(fiscalYearId);
                    // The user may pick another year while GetFiscalYear is pending; this drops
                    // the stale reply so periods of an earlier year never replace those of the
                    // current one.
                    if (!Equals(lueFiscalYears.EditValue, fiscalYearId)) return;
                    if (year != null && year.accounting_periods != null)
                    {
                        var periods = year.accounting_periods.ToList();
                        // The id 0 entry is only a marker; btnShow_Click turns it into null before
                        // any request is made.
                        periods.Insert(0, new AccountingPeriod { id = 0, name = "جميع الفترات" });
                        
                        luePeriods.Properties.DataSource = periods;
                        luePeriods.Properties.DisplayMember = "name";
                        luePeriods.Properties.ValueMember = "id";
                        luePeriods.EditValue = 0;
                    }
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("خطأ في تحميل الفترات: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The `as int?` casts give null when nothing is selected. Example: year 3 with the
        /// all-periods entry becomes LoadData(3, null).
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            int? fiscalYearId = lueFiscalYears.EditValue as int?;
            int? periodId = luePeriods.EditValue as int?;
            if (periodId == 0) periodId = null;

            LoadData(fiscalYearId, periodId);
        }

        /// <summary>
        /// When the reply has no "balances" key, or that value is not enumerable, the grid and
        /// label keep their previous contents.
        /// </summary>
        private async void LoadData(int? fiscalYearId = null, int? periodId = null)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                var resultDict = await _accountingService.GetTrialBalance(fiscalYearId, periodId);
                
                if (resultDict != null && resultDict.ContainsKey("balances"))
                {
                    var balancesList = resultDict["balances"] as System.Collections.IEnumerable;
                    if (balancesList != null)
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("account_code");
                        dt.Columns.Add("account_name");
                        dt.Columns.Add("debit_balance", typeof(decimal));
                        dt.Columns.Add("credit_balance", typeof(decimal));

                        // Only items that are IDictionary<string, object> become rows, and other
                        // items are skipped. A missing key gives "" for text columns or 0 for the
                        // balance columns.
                        foreach (var item in balancesList)
                        {
                            if (item is IDictionary<string, object> balance)
                            {
                                var row = dt.NewRow();
                                row["account_code"] = balance.ContainsKey("account_code") ? balance["account_code"] : "";
                                row["account_name"] = balance.ContainsKey("account_name") ? balance["account_name"] : "";
                                row["debit_balance"] = balance.ContainsKey("debit_balance") ? Convert.ToDecimal(balance["debit_balance"]) : 0;
                                row["credit_balance"] = balance.ContainsKey("credit_balance") ? Convert.ToDecimal(balance["credit_balance"]) : 0;
                                dt.Rows.Add(row);
                            }
                        }

                        // The grid is bound to a new table each time, so rows from the previous
                        // load are replaced, not merged.
                        gridControl1.DataSource = dt;
                        
                        // Available columns: account_code, account_name, debit_balance, credit_balance
                        gridView1.Columns.Clear();
                        // Columns are cleared and regenerated from the table on each load. The
                        // caption, order and format settings below must therefore be applied again
                        // every time.
                        gridView1.PopulateColumns();

                        if (gridView1.Columns["account_code"] != null)
                        {
                            gridView1.Columns["account_code"].Caption = "كود الحساب";
                            gridView1.Columns["account_code"].VisibleIndex = 0;
                        }
                        if (gridView1.Columns["account_name"] != null)
                        {
                            gridView1.Columns["account_name"].Caption = "اسم الحساب";
                            gridView1.Columns["account_name"].VisibleIndex = 1;
                        }
                        if (gridView1.Columns["debit_balance"] != null)
                        {
                            gridView1.Columns["debit_balance"].Caption = "مدين";
                            gridView1.Columns["debit_balance"].VisibleIndex = 2;
                            // "n2" shows two decimals with group separators in the current
                            // culture; 1500.5 appears as 1,500.50 under an English culture.
                            gridView1.Columns["debit_balance"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns["debit_balance"].DisplayFormat.FormatString = "n2";
                        }
                        if (gridView1.Columns["credit_balance"] != null)
                        {
                            gridView1.Columns["credit_balance"].Caption = "دائن";
                            gridView1.Columns["credit_balance"].VisibleIndex = 3;
                            gridView1.Columns["credit_balance"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            gridView1.Columns["credit_balance"].DisplayFormat.FormatString = "n2";
                        }

                        // Footer Totals
                        gridView1.OptionsView.ShowFooter = true;
                        if (gridView1.Columns["debit_balance"] != null)
                        {
                            // The summary is cleared before Add so that repeated loads do not
                            // stack duplicate Sum items on the footer.
                            gridView1.Columns["debit_balance"].Summary.Clear();
                            gridView1.Columns["debit_balance"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "debit_balance", "{0:n2}");
                        }
                        if (gridView1.Columns["credit_balance"] != null)
                        {
                            gridView1.Columns["credit_balance"].Summary.Clear();
                            gridView1.Columns["credit_balance"].Summary.Add(DevExpress.Data.SummaryItemType.Sum, "credit_balance", "{0:n2}");
                        }

                        gridView1.BestFitColumns();

                        // The footer sums come from the rows on screen, while this label uses the
                        // totals from the service. The label changes only when both keys are
                        // present; otherwise it keeps the text from the last load.
                        if (resultDict.ContainsKey("total_debit") && resultDict.ContainsKey("total_credit"))
                        {
                            lblSummary.Text = string.Format("إجمالي المدين: {0:n2} | إجمالي الدائن: {1:n2}", 
                                Convert.ToDecimal(resultDict["total_debit"]), 
                                Convert.ToDecimal(resultDict["total_credit"]));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("خطأ في تحميل ميزان المراجعة: " + ex.Message);
            }
            finally
            {
                // Runs on both success and failure, so the wait cursor cannot remain after an
                // error.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// The components field is never assigned here, so only base.Dispose has work to do unless
        /// a container is added.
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
        /// Builds and lays out the controls and hooks up the year-change and button handlers.
        /// gridControl1 is added to Controls before the docked panels, so the top filter panel and
        /// bottom summary panel take their space first and the grid fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            lblSummary = new DevExpress.XtraEditors.LabelControl();
            pnlFilters = new DevExpress.XtraEditors.PanelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            lueFiscalYears = new DevExpress.XtraEditors.LookUpEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            luePeriods = new DevExpress.XtraEditors.LookUpEdit();
            btnShow = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pnlFilters).BeginInit();
            pnlFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lueFiscalYears.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)luePeriods.Properties).BeginInit();
            SuspendLayout();
            // 
            // gridControl1
            // 
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 100);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(800, 300);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(lblSummary);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl1.Location = new System.Drawing.Point(0, 400);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(800, 50);
            panelControl1.TabIndex = 1;
            // 
            // lblSummary
            // 
            lblSummary.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            lblSummary.Appearance.Options.UseFont = true;
            lblSummary.Location = new System.Drawing.Point(12, 17);
            lblSummary.Name = "lblSummary";
            lblSummary.Size = new System.Drawing.Size(0, 16);
            lblSummary.TabIndex = 0;
            // 
            // pnlFilters
            // 
            pnlFilters.Controls.Add(btnShow);
            pnlFilters.Controls.Add(luePeriods);
            pnlFilters.Controls.Add(labelControl2);
            pnlFilters.Controls.Add(lueFiscalYears);
            pnlFilters.Controls.Add(labelControl1);
            pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            pnlFilters.Location = new System.Drawing.Point(0, 0);
            pnlFilters.Name = "pnlFilters";
            pnlFilters.Size = new System.Drawing.Size(800, 100);
            pnlFilters.TabIndex = 2;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(680, 20);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(69, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "السنة المالية:";
            // 
            // lueFiscalYears
            // 
            lueFiscalYears.Location = new System.Drawing.Point(470, 17);
            lueFiscalYears.Name = "lueFiscalYears";
            lueFiscalYears.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueFiscalYears.Properties.NullText = "";
            lueFiscalYears.Size = new System.Drawing.Size(200, 20);
            lueFiscalYears.TabIndex = 1;
            lueFiscalYears.EditValueChanged += lueFiscalYears_EditValueChanged;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(340, 20);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(83, 13);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "الفترة المحاسبية:";
            // 
            // luePeriods
            // 
            luePeriods.Location = new System.Drawing.Point(130, 17);
            luePeriods.Name = "luePeriods";
            luePeriods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            luePeriods.Properties.NullText = "";
            luePeriods.Size = new System.Drawing.Size(200, 20);
            luePeriods.TabIndex = 3;
            // 
            // btnShow
            // 
            btnShow.Appearance.BackColor = System.Drawing.Color.RoyalBlue;
            btnShow.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            btnShow.Appearance.ForeColor = System.Drawing.Color.White;
            btnShow.Appearance.Options.UseBackColor = true;
            btnShow.Appearance.Options.UseFont = true;
            btnShow.Appearance.Options.UseForeColor = true;
            btnShow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            btnShow.Location = new System.Drawing.Point(300, 55);
            btnShow.Name = "btnShow";
            btnShow.Size = new System.Drawing.Size(200, 30);
            btnShow.TabIndex = 4;
            btnShow.Text = "عرض ميزان المراجعة";
            btnShow.Click += btnShow_Click;
            // 
            // TrialBalanceForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(gridControl1);
            Controls.Add(pnlFilters);
            Controls.Add(panelControl1);
            Name = "TrialBalanceForm";
            Text = "TrialBalanceForm";
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pnlFilters).EndInit();
            pnlFilters.ResumeLayout(false);
            pnlFilters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)lueFiscalYears.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)luePeriods.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
