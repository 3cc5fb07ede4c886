/*
 * Dialog that adds, edits or displays one supplier. The constructor builds the controls, then
 * either copies a given Supplier into the editors or defaults the status for a new record. In
 * view-only mode it also locks every editor and hides Save. Saving checks the name, packs all
 * fields into a dictionary and sends it to SupplierService, creating when no supplier was passed
 * and updating by its id otherwise. A successful save sets DialogResult.OK before closing, so a
 * caller using ShowDialog can tell a save apart from a cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Suppliers
{
    public class SupplierForm : BaseXtraForm
    {
        private readonly SupplierService _supplierService = new SupplierService();
        /// <summary>
        /// Null means create mode; when set, its id is what the update call targets.
        /// </summary>
        private readonly Supplier _supplier;
        private readonly bool _isViewOnly;

        private System.ComponentModel.IContainer components = null;
        private TextEdit txtName;
        private TextEdit txtContactPerson;
        private TextEdit txtEmail;
        private TextEdit txtPhone;
        private TextEdit txtMobile;
        private TextEdit txtAddress;
        private TextEdit txtCity;
        private TextEdit txtTaxNumber;
        private TextEdit txtCommercialRegister;
        private ComboBoxEdit cboStatus;
        private MemoEdit txtNotes;
        private SimpleButton btnSave;
        private SimpleButton btnCancel;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private LabelControl labelControl11;

        public SupplierForm(Supplier supplier = null, bool isViewOnly = false)
        {
            // Must run first, because the controls it creates are used by LoadSupplierData and by
            // the status default below.
            InitializeComponent();
            _supplier = supplier;
            _isViewOnly = isViewOnly;

            if (_supplier != null)
            {
                LoadSupplierData();
                Text = _isViewOnly ? "عرض بيانات المورد" : "تعديل بيانات المورد";
            }
            else
            {
                Text = "إضافة مورد جديد";
                // Index 0 is "active", the first of the two items added in InitializeComponent, so
                // a new supplier starts as active.
                cboStatus.SelectedIndex = 0;
            }

            // Runs after loading, so the loaded values stay visible but cannot be edited.
            if (_isViewOnly)
            {
                SetViewOnly();
            }
        }

        private void LoadSupplierData()
        {
            txtName.Text = _supplier.name;
            txtContactPerson.Text = _supplier.contact_person;
            txtEmail.Text = _supplier.email;
            txtPhone.Text = _supplier.phone;
            txtMobile.Text = _supplier.mobile;
            txtAddress.Text = _supplier.address;
            txtCity.Text = _supplier.city;
            txtTaxNumber.Text = _supplier.tax_number;
            txtCommercialRegister.Text = _supplier.commercial_register;
            // Status is set by value rather than by index, so the stored string is shown as it is.
            cboStatus.EditValue = _supplier.status;
            txtNotes.Text = _supplier.notes;
        }

        private void SetViewOnly()
        {
            txtName.ReadOnly = true;
            txtContactPerson.ReadOnly = true;
            txtEmail.ReadOnly = true;
            txtPhone.ReadOnly = true;
            txtMobile.ReadOnly = true;
            txtAddress.ReadOnly = true;
            txtCity.ReadOnly = true;
            txtTaxNumber.ReadOnly = true;
            txtCommercialRegister.ReadOnly = true;
            cboStatus.ReadOnly = true;
            txtNotes.ReadOnly = true;
            // Hiding Save is what stops a write in view-only mode; Cancel stays usable.
            btnSave.Visible = false;
        }

        /// <summary>
        /// A name made only of spaces passes the check below, since IsNullOrEmpty does not trim.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            // التحقق من البيانات المطلوبة
            if (string.IsNullOrEmpty(txtName.Text))
            {
                XtraMessageBox.Show("يرجى إدخال اسم المورد", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // With nothing selected, EditValue is null and the status falls back to "active".
            var status = cboStatus.EditValue?.ToString() ?? "active";

            // The keys match the Supplier field names read in LoadSupplierData, and empty editors
            // are sent as empty strings.
            var data = new Dictionary<string, object>
            {
                { "name", txtName.Text },
                { "contact_person", txtContactPerson.Text },
                { "email", txtEmail.Text },
                { "phone", txtPhone.Text },
                { "mobile", txtMobile.Text },
                { "address", txtAddress.Text },
                { "city", txtCity.Text },
                { "tax_number", txtTaxNumber.Text },
                { "commercial_register", txtCommercialRegister.Text },
                { "status", status },
                { "notes", txtNotes.Text }
            };

            bool success;
            // Disabled while the request is pending so a second click cannot send a duplicate
            // create or update.
            btnSave.Enabled = false;
            if (_supplier == null)
            {
                success = await _supplierService.CreateSupplier(data);
            }
            else
            {
                success = await _supplierService.UpdateSupplier(_supplier.id, data);
            }
            btnSave.Enabled = true;

            // When the call returns false, the form stays open with its values so the user can try
            // again.
            if (success)
            {
                XtraMessageBox.Show("تم حفظ البيانات بنجاح");
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal dialog without setting DialogResult reports Cancel to the caller.
            Close();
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
        /// Editors sit in two columns at x=350 and x=50, with a label above each one. Tab order
        /// alternates between the two columns row by row. RightToLeftLayout mirrors the whole form
        /// to suit the Arabic labels.
        /// </summary>
        private void InitializeComponent()
        {
            txtName = new TextEdit();
            txtContactPerson = new TextEdit();
            txtEmail = new TextEdit();
            txtPhone = new TextEdit();
            txtMobile = new TextEdit();
            txtAddress = new TextEdit();
            txtCity = new TextEdit();
            txtTaxNumber = new TextEdit();
            txtCommercialRegister = new TextEdit();
            cboStatus = new ComboBoxEdit();
            txtNotes = new MemoEdit();
            btnSave = new SimpleButton();
            btnCancel = new SimpleButton();
            labelControl1 = new LabelControl();
            labelControl2 = new LabelControl();
            labelControl3 = new LabelControl();
            labelControl4 = new LabelControl();
            labelControl5 = new LabelControl();
            labelControl6 = new LabelControl();
            labelControl7 = new LabelControl();
            labelControl8 = new LabelControl();
            labelControl9 = new LabelControl();
            labelControl10 = new LabelControl();
            labelControl11 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)txtName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtContactPerson.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPhone.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMobile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtAddress.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCity.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtTaxNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCommercialRegister.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNotes.Properties).BeginInit();
            SuspendLayout();
            // txtName
            txtName.Location = new System.Drawing.Point(350, 40);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(200, 20);
            txtName.TabIndex = 0;
            // txtContactPerson
            txtContactPerson.Location = new System.Drawing.Point(50, 40);
            txtContactPerson.Name = "txtContactPerson";
            txtContactPerson.Size = new System.Drawing.Size(200, 20);
            txtContactPerson.TabIndex = 1;
            // txtEmail
            txtEmail.Location = new System.Drawing.Point(350, 90);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(200, 20);
            txtEmail.TabIndex = 2;
            // txtPhone
            txtPhone.Location = new System.Drawing.Point(50, 90);
            txtPhone.Name = "txtPhone";
            txtPhone.Size = new System.Drawing.Size(200, 20);
            txtPhone.TabIndex = 3;
            // txtMobile
            txtMobile.Location = new System.Drawing.Point(350, 140);
            txtMobile.Name = "txtMobile";
            txtMobile.Size = new System.Drawing.Size(200, 20);
            txtMobile.TabIndex = 4;
            // txtAddress
            txtAddress.Location = new System.Drawing.Point(50, 140);
            txtAddress.Name = "txtAddress";
            txtAddress.Size = new System.Drawing.Size(200, 20);
            txtAddress.TabIndex = 5;
            // txtCity
            txtCity.Location = new System.Drawing.Point(350, 190);
            txtCity.Name = "txtCity";
            txtCity.Size = new System.Drawing.Size(200, 20);
            txtCity.TabIndex = 6;
            // txtTaxNumber
            txtTaxNumber.Location = new System.Drawing.Point(50, 190);
            txtTaxNumber.Name = "txtTaxNumber";
            txtTaxNumber.Size = new System.Drawing.Size(200, 20);
            txtTaxNumber.TabIndex = 7;
            // txtCommercialRegister
            txtCommercialRegister.Location = new System.Drawing.Point(350, 240);
            txtCommercialRegister.Name = "txtCommercialRegister";
            txtCommercialRegister.Size = new System.Drawing.Size(200, 20);
            txtCommercialRegister.TabIndex = 8;
            // cboStatus
            cboStatus.Location = new System.Drawing.Point(50, 240);
            cboStatus.Name = "cboStatus";
            cboStatus.Properties.Buttons.Clear();
            cboStatus.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo));
            cboStatus.Properties.Items.AddRange(new object[] { "active", "inactive" });
            cboStatus.Size = new System.Drawing.Size(200, 20);
            cboStatus.TabIndex = 9;
            // txtNotes
            txtNotes.Location = new System.Drawing.Point(50, 290);
            txtNotes.Name = "txtNotes";
            txtNotes.Size = new System.Drawing.Size(500, 80);
            txtNotes.TabIndex = 10;
            // btnSave
            btnSave.Appearance.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            btnSave.Appearance.Options.UseBackColor = true;
            btnSave.Location = new System.Drawing.Point(150, 390);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(100, 35);
            btnSave.TabIndex = 11;
            btnSave.Text = "حفظ";
            btnSave.Click += new EventHandler(btnSave_Click);
            // btnCancel
            btnCancel.Location = new System.Drawing.Point(350, 390);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(100, 35);
            btnCancel.TabIndex = 12;
            btnCancel.Text = "إلغاء";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // labelControl1
            labelControl1.Location = new System.Drawing.Point(500, 20);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(54, 13);
            labelControl1.TabIndex = 13;
            labelControl1.Text = "اسم المورد";
            // labelControl2
            labelControl2.Location = new System.Drawing.Point(168, 20);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(82, 13);
            labelControl2.TabIndex = 14;
            labelControl2.Text = "الشخص المسؤول";
            // labelControl3
            labelControl3.Location = new System.Drawing.Point(477, 70);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(77, 13);
            labelControl3.TabIndex = 15;
            labelControl3.Text = "البريد الإلكتروني";
            // labelControl4
            labelControl4.Location = new System.Drawing.Point(221, 70);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(29, 13);
            labelControl4.TabIndex = 16;
            labelControl4.Text = "الهاتف";
            // labelControl5
            labelControl5.Location = new System.Drawing.Point(521, 120);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(33, 13);
            labelControl5.TabIndex = 17;
            labelControl5.Text = "الجوال";
            // labelControl6
            labelControl6.Location = new System.Drawing.Point(219, 120);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(31, 13);
            labelControl6.TabIndex = 18;
            labelControl6.Text = "العنوان";
            // labelControl7
            labelControl7.Location = new System.Drawing.Point(521, 170);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(33, 13);
            labelControl7.TabIndex = 19;
            labelControl7.Text = "المدينة";
            // labelControl8
            labelControl8.Location = new System.Drawing.Point(184, 170);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(66, 13);
            labelControl8.TabIndex = 20;
            labelControl8.Text = "الرقم الضريبي";
            // labelControl9
            labelControl9.Location = new System.Drawing.Point(464, 220);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(90, 13);
            labelControl9.TabIndex = 21;
            labelControl9.Text = "السجل التجاري";
            // labelControl10
            labelControl10.Location = new System.Drawing.Point(221, 220);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(29, 13);
            labelControl10.TabIndex = 22;
            labelControl10.Text = "الحالة";
            // labelControl11
            labelControl11.Location = new System.Drawing.Point(509, 270);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(41, 13);
            labelControl11.TabIndex = 23;
            labelControl11.Text = "ملاحظات";
            // SupplierForm
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(600, 450);
            Controls.Add(labelControl11);
            Controls.Add(labelControl10);
            Controls.Add(labelControl9);
            Controls.Add(labelControl8);
            Controls.Add(labelControl7);
            Controls.Add(labelControl6);
            Controls.Add(labelControl5);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(txtNotes);
            Controls.Add(cboStatus);
            Controls.Add(txtCommercialRegister);
            Controls.Add(txtTaxNumber);
            Controls.Add(txtCity);
            Controls.Add(txtAddress);
            Controls.Add(txtMobile);
            Controls.Add(txtPhone);
            Controls.Add(txtEmail);
            Controls.Add(txtContactPerson);
            Controls.Add(txtName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SupplierForm";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterParent;
            Text = "بيانات المورد";
            ((System.ComponentModel.ISupportInitialize)txtName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtContactPerson.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtEmail.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPhone.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMobile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtAddress.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCity.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtTaxNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCommercialRegister.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNotes.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
