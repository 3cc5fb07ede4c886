namespace elevator_desktop.Forms.Customers.Returns
{
    partial class CustomerReturnForm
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
            lueCustomer = new DevExpress.XtraEditors.LookUpEdit();
            lueInvoice = new DevExpress.XtraEditors.LookUpEdit();
            txtReturnNumber = new DevExpress.XtraEditors.TextEdit();
            deReturnDate = new DevExpress.XtraEditors.DateEdit();
            cboStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            txtNotes = new DevExpress.XtraEditors.MemoEdit();
            gridControlItems = new DevExpress.XtraGrid.GridControl();
            gridViewItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)lueCustomer.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lueInvoice.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtReturnNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)deReturnDate.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)deReturnDate.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNotes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewItems).BeginInit();
            SuspendLayout();
            // 
            // lueCustomer
            // 
            lueCustomer.Location = new System.Drawing.Point(50, 40);
            lueCustomer.Name = "lueCustomer";
            lueCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueCustomer.Properties.NullText = "-- اختر العميل --";
            lueCustomer.Size = new System.Drawing.Size(300, 20);
            lueCustomer.TabIndex = 0;
            lueCustomer.EditValueChanged += lueCustomer_EditValueChanged;
            // 
            // lueInvoice
            // 
            lueInvoice.Location = new System.Drawing.Point(50, 80);
            lueInvoice.Name = "lueInvoice";
            lueInvoice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lueInvoice.Properties.DisplayMember = "invoice_number";
            lueInvoice.Properties.NullText = "-- اختر الفاتورة --";
            lueInvoice.Properties.ValueMember = "id";
            lueInvoice.Size = new System.Drawing.Size(300, 20);
            lueInvoice.TabIndex = 1;
            // 
            // txtReturnNumber
            // 
            txtReturnNumber.Location = new System.Drawing.Point(50, 120);
            txtReturnNumber.Name = "txtReturnNumber";
            txtReturnNumber.Size = new System.Drawing.Size(300, 20);
            txtReturnNumber.TabIndex = 2;
            // 
            // deReturnDate
            // 
            deReturnDate.EditValue = null;
            deReturnDate.Location = new System.Drawing.Point(50, 160);
            deReturnDate.Name = "deReturnDate";
            deReturnDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            deReturnDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            deReturnDate.Size = new System.Drawing.Size(300, 20);
            deReturnDate.TabIndex = 3;
            // 
            // cboStatus
            // 
            cboStatus.Location = new System.Drawing.Point(50, 200);
            cboStatus.Name = "cboStatus";
            cboStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboStatus.Properties.Items.AddRange(new object[] { "draft", "approved", "cancelled" });
            cboStatus.Size = new System.Drawing.Size(300, 20);
            cboStatus.TabIndex = 4;
            // 
            // txtNotes
            // 
            txtNotes.Location = new System.Drawing.Point(50, 240);
            txtNotes.Name = "txtNotes";
            txtNotes.Size = new System.Drawing.Size(300, 60);
            txtNotes.TabIndex = 5;
            // 
            // gridControlItems
            // 
            gridControlItems.Location = new System.Drawing.Point(400, 40);
            gridControlItems.MainView = gridViewItems;
            gridControlItems.Name = "gridControlItems";
            gridControlItems.Size = new System.Drawing.Size(400, 260);
            gridControlItems.TabIndex = 6;
            gridControlItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewItems });
            // 
            // gridViewItems
            // 
            gridViewItems.GridControl = gridControlItems;
            gridViewItems.Name = "gridViewItems";
            gridViewItems.OptionsView.ShowGroupPanel = false;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(160, 320);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(100, 35);
            btnSave.TabIndex = 7;
            btnSave.Text = "حفظ";
            btnSave.Click += btnSave_Click;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(50, 320);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(100, 35);
            btnCancel.TabIndex = 8;
            btnCancel.Text = "إلغاء";
            btnCancel.Click += btnCancel_Click;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(360, 43);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(32, 13);
            labelControl1.TabIndex = 9;
            labelControl1.Text = "العميل";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(360, 83);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(32, 13);
            labelControl2.TabIndex = 10;
            labelControl2.Text = "الفاتورة";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(360, 123);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(56, 13);
            labelControl3.TabIndex = 11;
            labelControl3.Text = "رقم المرتجع";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(360, 163);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(65, 13);
            labelControl4.TabIndex = 12;
            labelControl4.Text = "تاريخ المرتجع";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(360, 203);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(28, 13);
            labelControl5.TabIndex = 13;
            labelControl5.Text = "الحالة";
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(360, 243);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(41, 13);
            labelControl6.TabIndex = 14;
            labelControl6.Text = "ملاحظات";
            // 
            // CustomerReturnForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(820, 380);
            Controls.Add(labelControl6);
            Controls.Add(labelControl5);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Controls.Add(gridControlItems);
            Controls.Add(txtNotes);
            Controls.Add(cboStatus);
            Controls.Add(deReturnDate);
            Controls.Add(txtReturnNumber);
            Controls.Add(lueInvoice);
            Controls.Add(lueCustomer);
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            RightToLeftLayout = true;
            Name = "CustomerReturnForm";
            Text = "مرتجع فاتورة";
            ((System.ComponentModel.ISupportInitialize)lueCustomer.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lueInvoice.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtReturnNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)deReturnDate.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)deReturnDate.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cboStatus.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNotes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewItems).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraEditors.LookUpEdit lueCustomer;
        private DevExpress.XtraEditors.LookUpEdit lueInvoice;
        private DevExpress.XtraEditors.TextEdit txtReturnNumber;
        private DevExpress.XtraEditors.DateEdit deReturnDate;
        private DevExpress.XtraEditors.ComboBoxEdit cboStatus;
        private DevExpress.XtraEditors.MemoEdit txtNotes;
        private DevExpress.XtraGrid.GridControl gridControlItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItems;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
