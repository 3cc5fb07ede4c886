/*
 * Shows one cost center's fields as read-only labels in an Arabic, right-to-left DevExpress
 * layout, and lets the user open an edit dialog for it. The constructor builds the controls,
 * stores the id and starts LoadData. LoadData fetches the record asynchronously through
 * CostCenterService. If the record is null, it shows a message and closes the form; otherwise
 * DisplayCostCenter copies the fields into the labels. After a successful edit, the same load runs
 * again so the labels show the saved values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using elevator_desktop.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.Utils;

namespace elevator_desktop.Forms.Accounting.CostCenters
{
    public class CostCenterDetailsForm : BaseXtraForm
    {
        /// <summary>
        /// Set once in the constructor; used both for the fetch and as the id passed to the edit
        /// dialog.
        /// </summary>
        private int _costCenterId;
        private CostCenterService _costCenterService = new CostCenterService();
        private LayoutControl layoutControl1;
        private LabelControl lblCodeValue;
        private LabelControl lblNameArValue;
        private LabelControl lblNameEnValue;
        private LabelControl lblDescriptionValue;
        private LabelControl lblBudgetValue;
        private LabelControl lblStatusValue;
        private LabelControl lblTypeValue;
        private LabelControl lblTypeDetailValue;
        private LabelControl lblCategoryValue;
        private LabelControl lblParentValue;
        private SimpleButton btnEdit;
        private SimpleButton btnClose;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem lciCode;
        private LayoutControlItem lciNameAr;
        private LayoutControlItem lciNameEn;
        private LayoutControlItem lciDescription;
        private LayoutControlItem lciBudget;
        private LayoutControlItem lciStatus;
        private LayoutControlItem lciType;
        private LayoutControlItem lciTypeDetail;
        private LayoutControlItem lciCategory;
        private LayoutControlItem lciParent;
        private LayoutControlItem lciEdit;
        private LayoutControlItem lciClose;

        /// <summary>
        /// InitializeComponent must run before LoadData, because DisplayCostCenter writes into
        /// labels that only exist after it.
        /// </summary>
        public CostCenterDetailsForm(int id)
        {
            InitializeComponent();
            _costCenterId = id;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            this.Text = "تفاصيل مركز التكلفة";
            LoadData();
        }

        /// <summary>
        /// A constructor cannot await, so this is async void. It returns at the await, and the
        /// labels are filled when the fetch completes.
        /// </summary>
        private async void LoadData()
        {
            var costCenter = await _costCenterService.GetCostCenter(_costCenterId);
            if (costCenter == null)
            {
                XtraMessageBox.Show("تعذر جلب بيانات مركز التكلفة");
                this.Close();
                return;
            }

            DisplayCostCenter(costCenter);
        }

        private void DisplayCostCenter(Models.CostCenter costCenter)
        {
            lblCodeValue.Text = costCenter.code;
            lblNameArValue.Text = costCenter.name_ar;
            lblNameEnValue.Text = costCenter.name;
            lblDescriptionValue.Text = costCenter.description;
            // A null budget shows blank; otherwise "N2" gives two decimals with culture grouping,
            // e.g. 1234.5 becomes "1,234.50" under an English culture.
            lblBudgetValue.Text = costCenter.budget.HasValue ? costCenter.budget.Value.ToString("N2") : "";
            // Only the exact string "active" shows the active text; null, other values or a
            // different case show the inactive text.
            lblStatusValue.Text = costCenter.status == "active" ? "نشط" : "غير نشط";
            // Any center_type other than exactly "parent", null included, shows the second label
            // text.
            lblTypeValue.Text = costCenter.center_type == "parent" ? "رئيسي" : "فرعي";
            // Null related objects show blank instead of throwing on name_ar.
            lblTypeDetailValue.Text = costCenter.type != null ? costCenter.type.name_ar : "";
            lblCategoryValue.Text = costCenter.category != null ? costCenter.category.name_ar : "";
            lblParentValue.Text = costCenter.parent != null ? costCenter.parent.name_ar : "";
        }

        /// <summary>
        /// The using block disposes the dialog. Only an OK result reloads, so cancelling leaves the
        /// labels as they were.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            using (var form = new CostCenterCreateForm(_costCenterId))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each value label sits in its own LayoutControlItem, whose Text is the caption. Rows are
        /// stacked 23 pixels apart, and the two buttons share the bottom row.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.lblCodeValue = new LabelControl();
            this.lblNameArValue = new LabelControl();
            this.lblNameEnValue = new LabelControl();
            this.lblDescriptionValue = new LabelControl();
            this.lblBudgetValue = new LabelControl();
            this.lblStatusValue = new LabelControl();
            this.lblTypeValue = new LabelControl();
            this.lblTypeDetailValue = new LabelControl();
            this.lblCategoryValue = new LabelControl();
            this.lblParentValue = new LabelControl();
            this.btnEdit = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lciCode = new LayoutControlItem();
            this.lciNameAr = new LayoutControlItem();
            this.lciNameEn = new LayoutControlItem();
            this.lciDescription = new LayoutControlItem();
            this.lciBudget = new LayoutControlItem();
            this.lciStatus = new LayoutControlItem();
            this.lciType = new LayoutControlItem();
            this.lciTypeDetail = new LayoutControlItem();
            this.lciCategory = new LayoutControlItem();
            this.lciParent = new LayoutControlItem();
            this.lciEdit = new LayoutControlItem();
            this.lciClose = new LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNameAr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNameEn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBudget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypeDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciParent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            this.SuspendLayout();

            // layoutControl1
            this.layoutControl1.Controls.Add(this.lblCodeValue);
            this.layoutControl1.Controls.Add(this.lblNameArValue);
            this.layoutControl1.Controls.Add(this.lblNameEnValue);
            this.layoutControl1.Controls.Add(this.lblDescriptionValue);
            this.layoutControl1.Controls.Add(this.lblBudgetValue);
            this.layoutControl1.Controls.Add(this.lblStatusValue);
            this.layoutControl1.Controls.Add(this.lblTypeValue);
            this.layoutControl1.Controls.Add(this.lblTypeDetailValue);
            this.layoutControl1.Controls.Add(this.lblCategoryValue);
            this.layoutControl1.Controls.Add(this.lblParentValue);
            this.layoutControl1.Controls.Add(this.btnEdit);
            this.layoutControl1.Controls.Add(this.btnClose);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.RightToLeftMirroringApplied = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(500, 450);
            this.layoutControl1.TabIndex = 0;

            // lblCodeValue
            this.lblCodeValue.Location = new Point(12, 12);
            this.lblCodeValue.Name = "lblCodeValue";
            this.lblCodeValue.Size = new Size(350, 19);
            this.lblCodeValue.StyleController = this.layoutControl1;
            this.lblCodeValue.TabIndex = 4;

            // lblNameArValue
            this.lblNameArValue.Location = new Point(12, 35);
            this.lblNameArValue.Name = "lblNameArValue";
            this.lblNameArValue.Size = new Size(350, 19);
            this.lblNameArValue.StyleController = this.layoutControl1;
            this.lblNameArValue.TabIndex = 5;

            // lblNameEnValue
            this.lblNameEnValue.Location = new Point(12, 58);
            this.lblNameEnValue.Name = "lblNameEnValue";
            this.lblNameEnValue.Size = new Size(350, 19);
            this.lblNameEnValue.StyleController = this.layoutControl1;
            this.lblNameEnValue.TabIndex = 6;

            // lblDescriptionValue
            this.lblDescriptionValue.Location = new Point(12, 81);
            this.lblDescriptionValue.Name = "lblDescriptionValue";
            this.lblDescriptionValue.Size = new Size(350, 19);
            this.lblDescriptionValue.StyleController = this.layoutControl1;
            this.lblDescriptionValue.TabIndex = 7;

            // lblBudgetValue
            this.lblBudgetValue.Location = new Point(12, 104);
            this.lblBudgetValue.Name = "lblBudgetValue";
            this.lblBudgetValue.Size = new Size(350, 19);
            this.lblBudgetValue.StyleController = this.layoutControl1;
            this.lblBudgetValue.TabIndex = 8;

            // lblStatusValue
            this.lblStatusValue.Location = new Point(12, 127);
            this.lblStatusValue.Name = "lblStatusValue";
            this.lblStatusValue.Size = new Size(350, 19);
            this.lblStatusValue.StyleController = this.layoutControl1;
            this.lblStatusValue.TabIndex = 9;

            // lblTypeValue
            this.lblTypeValue.Location = new Point(12, 150);
            this.lblTypeValue.Name = "lblTypeValue";
            this.lblTypeValue.Size = new Size(350, 19);
            this.lblTypeValue.StyleController = this.layoutControl1;
            this.lblTypeValue.TabIndex = 10;

            // lblTypeDetailValue
            this.lblTypeDetailValue.Location = new Point(12, 173);
            this.lblTypeDetailValue.Name = "lblTypeDetailValue";
            this.lblTypeDetailValue.Size = new Size(350, 19);
            this.lblTypeDetailValue.StyleController = this.layoutControl1;
            this.lblTypeDetailValue.TabIndex = 11;

            // lblCategoryValue
            this.lblCategoryValue.Location = new Point(12, 196);
            this.lblCategoryValue.Name = "lblCategoryValue";
            this.lblCategoryValue.Size = new Size(350, 19);
            this.lblCategoryValue.StyleController = this.layoutControl1;
            this.lblCategoryValue.TabIndex = 12;

            // lblParentValue
            this.lblParentValue.Location = new Point(12, 219);
            this.lblParentValue.Name = "lblParentValue";
            this.lblParentValue.Size = new Size(350, 19);
            this.lblParentValue.StyleController = this.layoutControl1;
            this.lblParentValue.TabIndex = 13;

            // btnEdit
            this.btnEdit.Location = new Point(252, 406);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(236, 32);
            this.btnEdit.StyleController = this.layoutControl1;
            this.btnEdit.TabIndex = 14;
            this.btnEdit.Text = "تعديل";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);

            // btnClose
            this.btnClose.Location = new Point(12, 406);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(236, 32);
            this.btnClose.StyleController = this.layoutControl1;
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "إغلاق";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            // layoutControlGroup1
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.lciCode,
                this.lciNameAr,
                this.lciNameEn,
                this.lciDescription,
                this.lciBudget,
                this.lciStatus,
                this.lciType,
                this.lciTypeDetail,
                this.lciCategory,
                this.lciParent,
                this.lciEdit,
                this.lciClose
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new Size(500, 450);
            this.layoutControlGroup1.TextVisible = false;

            // lciCode
            this.lciCode.Control = this.lblCodeValue;
            this.lciCode.Location = new Point(0, 0);
            this.lciCode.Name = "lciCode";
            this.lciCode.Size = new Size(480, 23);
            this.lciCode.Text = "كود المركز:";
            this.lciCode.TextSize = new Size(120, 19);

            // lciNameAr
            this.lciNameAr.Control = this.lblNameArValue;
            this.lciNameAr.Location = new Point(0, 23);
            this.lciNameAr.Name = "lciNameAr";
            this.lciNameAr.Size = new Size(480, 23);
            this.lciNameAr.Text = "الاسم (عربي):";
            this.lciNameAr.TextSize = new Size(120, 19);

            // lciNameEn
            this.lciNameEn.Control = this.lblNameEnValue;
            this.lciNameEn.Location = new Point(0, 46);
            this.lciNameEn.Name = "lciNameEn";
            this.lciNameEn.Size = new Size(480, 23);
            this.lciNameEn.Text = "الاسم (انجليزي):";
            this.lciNameEn.TextSize = new Size(120, 19);

            // lciDescription
            this.lciDescription.Control = this.lblDescriptionValue;
            this.lciDescription.Location = new Point(0, 69);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Size = new Size(480, 23);
            this.lciDescription.Text = "الوصف:";
            this.lciDescription.TextSize = new Size(120, 19);

            // lciBudget
            this.lciBudget.Control = this.lblBudgetValue;
            this.lciBudget.Location = new Point(0, 92);
            this.lciBudget.Name = "lciBudget";
            this.lciBudget.Size = new Size(480, 23);
            this.lciBudget.Text = "الميزانية:";
            this.lciBudget.TextSize = new Size(120, 19);

            // lciStatus
            this.lciStatus.Control = this.lblStatusValue;
            this.lciStatus.Location = new Point(0, 115);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Size = new Size(480, 23);
            this.lciStatus.Text = "الحالة:";
            this.lciStatus.TextSize = new Size(120, 19);

            // lciType
            this.lciType.Control = this.lblTypeValue;
            this.lciType.Location = new Point(0, 138);
            this.lciType.Name = "lciType";
            this.lciType.Size = new Size(480, 23);
            this.lciType.Text = "نوع الحساب:";
            this.lciType.TextSize = new Size(120, 19);

            // lciTypeDetail
            this.lciTypeDetail.Control = this.lblTypeDetailValue;
            this.lciTypeDetail.Location = new Point(0, 161);
            this.lciTypeDetail.Name = "lciTypeDetail";
            this.lciTypeDetail.Size = new Size(480, 23);
            this.lciTypeDetail.Text = "نوع المركز:";
            this.lciTypeDetail.TextSize = new Size(120, 19);

            // lciCategory
            this.lciCategory.Control = this.lblCategoryValue;
            this.lciCategory.Location = new Point(0, 184);
            this.lciCategory.Name = "lciCategory";
            this.lciCategory.Size = new Size(480, 23);
            this.lciCategory.Text = "فئة المركز:";
            this.lciCategory.TextSize = new Size(120, 19);

            // lciParent
            this.lciParent.Control = this.lblParentValue;
            this.lciParent.Location = new Point(0, 207);
            this.lciParent.Name = "lciParent";
            this.lciParent.Size = new Size(480, 23);
            this.lciParent.Text = "المركز الأب:";
            this.lciParent.TextSize = new Size(120, 19);

            // lciEdit
            this.lciEdit.Control = this.btnEdit;
            this.lciEdit.Location = new Point(240, 394);
            this.lciEdit.Name = "lciEdit";
            this.lciEdit.Size = new Size(240, 36);
            this.lciEdit.TextSize = new Size(0, 0);
            this.lciEdit.TextVisible = false;

            // lciClose
            this.lciClose.Control = this.btnClose;
            this.lciClose.Location = new Point(0, 394);
            this.lciClose.Name = "lciClose";
            this.lciClose.Size = new Size(240, 36);
            this.lciClose.TextSize = new Size(0, 0);
            this.lciClose.TextVisible = false;

            // CostCenterDetailsForm
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(500, 450);
            this.Controls.Add(this.layoutControl1);
            this.Name = "CostCenterDetailsForm";
            this.Text = "تفاصيل مركز التكلفة";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNameAr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNameEn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTypeDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciParent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
    }
}
