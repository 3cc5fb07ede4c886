/*
 * Collects the data for a new asset category and submits it through AssetService. The constructor
 * builds the controls, sets right-to-left layout, formats the three account lookups and starts
 * loading the chart of accounts, which fills all three lookups from one shared list. On Load,
 * CenterControls may rearrange the two columns of fields. Saving requires only a name, sends an
 * anonymous object built from the editors, and closes the dialog with OK only when the service
 * reports success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Services;
using elevator_desktop.Models;

namespace elevator_desktop.Forms.Assets.AssetCategories
{
    public class AssetCategoryCreateForm : BaseXtraForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinRate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SpinEdit spinLife;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LookUpEdit lookUpAccumulated;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LookUpEdit lookUpAsset;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit lookUpExpense;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.MemoEdit memoDescription;
        private DevExpress.XtraEditors.SimpleButton btnSave;

        /// <summary>
        /// Each form instance creates its own service objects, used for the account list and for
        /// the save call.
        /// </summary>
        private AssetService _assetService = new AssetService();
        private AccountingService _accountingService = new AccountingService();
        private System.ComponentModel.IContainer components = null;

        public AssetCategoryCreateForm()
        {
            InitializeComponent();

            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "إضافة فئة أصول جديدة";

            // تنسيق جميع الـ LookUpEdit
            BaseFormHelper.FormatLookUpAccount(lookUpAccumulated);
            BaseFormHelper.FormatLookUpAccount(lookUpAsset);
            BaseFormHelper.FormatLookUpAccount(lookUpExpense);

            this.Load += AssetCategoryCreateForm_Load;
            // LoadAccounts is async void and is not awaited, so the constructor returns before the
            // accounts arrive and the lookups stay empty until the call completes.
            LoadAccounts();
        }

        private void AssetCategoryCreateForm_Load(object sender, EventArgs e)
        {
            CenterControls();
        }

        /// <summary>
        /// Mirrors two 350-pixel columns with a 40-pixel gap from the right edge, but only when the
        /// client area is wider than 740. With the designer's width of 542, leftOffset is (542 -
        /// 740) / 2 = -99, so nothing moves. With a width of 1000, leftOffset is 130, the right
        /// column's Left is 1000 - 130 - 350 = 520 and the left column's Left is 1000 - 130 - 740 =
        /// 130.
        /// </summary>
        private void CenterControls()
        {
            int controlWidth = 350;
            int gap = 40;
            int totalContentWidth = controlWidth * 2 + gap;

            int leftOffset = (this.ClientSize.Width - totalContentWidth) / 2;

            if (leftOffset > 0)
            {
                txtName.Width = controlWidth;
                txtCode.Width = controlWidth;
                spinRate.Width = controlWidth;
                spinLife.Width = controlWidth;
                lookUpAccumulated.Width = controlWidth;
                lookUpAsset.Width = controlWidth;
                lookUpExpense.Width = controlWidth;

                // Name, rate, accumulated-depreciation and expense fields form the right-hand
                // column, first in right-to-left reading order.
                labelControl1.Left = this.ClientSize.Width - leftOffset - controlWidth;
                txtName.Left = this.ClientSize.Width - leftOffset - controlWidth;
                labelControl3.Left = this.ClientSize.Width - leftOffset - controlWidth;
                spinRate.Left = this.ClientSize.Width - leftOffset - controlWidth;
                labelControl5.Left = this.ClientSize.Width - leftOffset - controlWidth;
                lookUpAccumulated.Left = this.ClientSize.Width - leftOffset - controlWidth;
                labelControl7.Left = this.ClientSize.Width - leftOffset - controlWidth;
                lookUpExpense.Left = this.ClientSize.Width - leftOffset - controlWidth;

                // Code, useful life and asset account sit one column width plus the gap further
                // left.
                labelControl2.Left = this.ClientSize.Width - leftOffset - (controlWidth * 2 + gap);
                txtCode.Left = this.ClientSize.Width - leftOffset - (controlWidth * 2 + gap);
                labelControl4.Left = this.ClientSize.Width - leftOffset - (controlWidth * 2 + gap);
                spinLife.Left = this.ClientSize.Width - leftOffset - (controlWidth * 2 + gap);
                labelControl6.Left = this.ClientSize.Width - leftOffset - (controlWidth * 2 + gap);
                lookUpAsset.Left = this.ClientSize.Width - leftOffset - (controlWidth * 2 + gap);

                // الوصف والزر في سطر منفصل
                labelControl8.Left = this.ClientSize.Width - leftOffset - totalContentWidth;
                // The description box spans both columns, starting at the left column's edge.
                memoDescription.Left = this.ClientSize.Width - leftOffset - totalContentWidth;
                memoDescription.Width = totalContentWidth;

                btnSave.Left = this.ClientSize.Width - leftOffset - totalContentWidth;
                btnSave.Width = 150;
            }
        }

        /// <summary>
        /// All three lookups share the same accounts list. DisplayMember and ValueMember must match
        /// the property names of the returned items, so a selection's EditValue is the account's
        /// id.
        /// </summary>
        private async void LoadAccounts()
        {
            var accounts = await _accountingService.GetChartOfAccounts();

            lookUpAccumulated.Properties.DataSource = accounts;
            lookUpAccumulated.Properties.DisplayMember = "name";
            lookUpAccumulated.Properties.ValueMember = "id";

            lookUpAsset.Properties.DataSource = accounts;
            lookUpAsset.Properties.DisplayMember = "name";
            lookUpAsset.Properties.ValueMember = "id";

            lookUpExpense.Properties.DataSource = accounts;
            lookUpExpense.Properties.DisplayMember = "name";
            lookUpExpense.Properties.ValueMember = "id";
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is validated, and a name of spaces passes because IsNullOrEmpty does
            // not trim.
            if (string.IsNullOrEmpty(txtName.Text))
            {
                XtraMessageBox.Show("يرجى إدخال اسم الفئة");
                return;
            }

            // The property names of this anonymous object become the field names handed to
            // SaveCategory. Lookup values are passed as they are, with no check that an account
            // was chosen.
            var categoryData = new
            {
                name = txtName.Text,
                code = txtCode.Text,
                depreciation_rate = spinRate.Value,
                useful_life_years = spinLife.Value,
                accumulated_depreciation_account = lookUpAccumulated.EditValue,
                asset_account = lookUpAsset.EditValue,
                expense_account = lookUpExpense.EditValue,
                description = memoDescription.Text
            };

            // Disabling the button while the save is awaited keeps a second click from submitting
            // the category twice.
            btnSave.Enabled = false;
            bool success = await _assetService.SaveCategory(categoryData);
            btnSave.Enabled = true;
            // When the save fails, the form stays open and nothing here shows a message.
            if (success)
            {
                XtraMessageBox.Show("تم حفظ فئة الأصول بنجاح");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer layout, with columns starting at x = 12 and x = 280, which
        /// CenterControls replaces only on a wider form. The BeginInit and EndInit calls bracket
        /// the property setup of each editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            txtName = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            txtCode = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            spinRate = new DevExpress.XtraEditors.SpinEdit();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            spinLife = new DevExpress.XtraEditors.SpinEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            lookUpAccumulated = new DevExpress.XtraEditors.LookUpEdit();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            lookUpAsset = new DevExpress.XtraEditors.LookUpEdit();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            lookUpExpense = new DevExpress.XtraEditors.LookUpEdit();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            memoDescription = new DevExpress.XtraEditors.MemoEdit();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinLife.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpAccumulated.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpAsset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpExpense.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memoDescription.Properties)).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(51, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "اسم الفئة:";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(12, 31);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(250, 20);
            txtName.TabIndex = 1;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(280, 12);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(30, 13);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "الرمز:";
            // 
            // txtCode
            // 
            txtCode.Location = new System.Drawing.Point(280, 31);
            txtCode.Name = "txtCode";
            txtCode.Size = new System.Drawing.Size(250, 20);
            txtCode.TabIndex = 3;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(12, 65);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(89, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "معدل الإهلاك (%):";
            // 
            // spinRate
            // 
            spinRate.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinRate.Location = new System.Drawing.Point(12, 84);
            spinRate.Name = "spinRate";
            spinRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinRate.Size = new System.Drawing.Size(250, 20);
            spinRate.TabIndex = 5;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(280, 65);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(121, 13);
            labelControl4.TabIndex = 6;
            labelControl4.Text = "العمر الإنتاجي (سنوات):";
            // 
            // spinLife
            // 
            spinLife.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinLife.Location = new System.Drawing.Point(280, 84);
            spinLife.Name = "spinLife";
            spinLife.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinLife.Size = new System.Drawing.Size(250, 20);
            spinLife.TabIndex = 7;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(12, 118);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(95, 13);
            labelControl5.TabIndex = 8;
            labelControl5.Text = "حساب مجمع الإهلاك:";
            // 
            // lookUpAccumulated
            // 
            lookUpAccumulated.Location = new System.Drawing.Point(12, 137);
            lookUpAccumulated.Name = "lookUpAccumulated";
            lookUpAccumulated.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpAccumulated.Properties.NullText = "اختر الحساب";
            lookUpAccumulated.Size = new System.Drawing.Size(250, 20);
            lookUpAccumulated.TabIndex = 9;
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(280, 118);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(60, 13);
            labelControl6.TabIndex = 10;
            labelControl6.Text = "حساب الأصل:";
            // 
            // lookUpAsset
            // 
            lookUpAsset.Location = new System.Drawing.Point(280, 137);
            lookUpAsset.Name = "lookUpAsset";
            lookUpAsset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpAsset.Properties.NullText = "اختر الحساب";
            lookUpAsset.Size = new System.Drawing.Size(250, 20);
            lookUpAsset.TabIndex = 11;
            // 
            // labelControl7
            // 
            labelControl7.Location = new System.Drawing.Point(12, 172);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(107, 13);
            labelControl7.TabIndex = 12;
            labelControl7.Text = "حساب مصروف الإهلاك:";
            // 
            // lookUpExpense
            // 
            lookUpExpense.Location = new System.Drawing.Point(12, 191);
            lookUpExpense.Name = "lookUpExpense";
            lookUpExpense.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lookUpExpense.Properties.NullText = "اختر الحساب";
            lookUpExpense.Size = new System.Drawing.Size(250, 20);
            lookUpExpense.TabIndex = 13;
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(12, 226);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(37, 13);
            labelControl8.TabIndex = 14;
            labelControl8.Text = "الوصف:";
            // 
            // memoDescription
            // 
            memoDescription.Location = new System.Drawing.Point(12, 245);
            memoDescription.Name = "memoDescription";
            memoDescription.Size = new System.Drawing.Size(518, 60);
            memoDescription.TabIndex = 15;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(410, 320);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(120, 35);
            btnSave.TabIndex = 16;
            btnSave.Text = "حفظ";
            btnSave.Click += btnSave_Click;
            // 
            // AssetCategoryCreateForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(542, 367);
            Controls.Add(btnSave);
            Controls.Add(memoDescription);
            Controls.Add(labelControl8);
            Controls.Add(lookUpExpense);
            Controls.Add(labelControl7);
            Controls.Add(lookUpAsset);
            Controls.Add(labelControl6);
            Controls.Add(lookUpAccumulated);
            Controls.Add(labelControl5);
            Controls.Add(spinLife);
            Controls.Add(labelControl4);
            Controls.Add(spinRate);
            Controls.Add(labelControl3);
            Controls.Add(txtCode);
            Controls.Add(labelControl2);
            Controls.Add(txtName);
            Controls.Add(labelControl1);
            Name = "AssetCategoryCreateForm";
            Text = "إضافة فئة أصول جديدة";
            ((System.ComponentModel.ISupportInitialize)(txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinLife.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpAccumulated.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpAsset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lookUpExpense.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memoDescription.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
