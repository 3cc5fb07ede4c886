/*
 * Shows one TreasuryDeposit read-only and prints it as a receipt voucher. The constructor stores
 * the deposit and fills the on-screen labels once through PopulateData. The print button builds a
 * DevExpress print document by drawing bricks at fixed offsets down an A4 page, reading the same
 * `_deposit` field and the session company. Nothing on the form writes back to the deposit.
 */
using DevExpress.XtraEditors;
using elevator_desktop.Models;
using elevator_desktop.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace elevator_desktop.Forms.Treasury.Deposits
{
    public partial class DepositDetailsForm : BaseXtraForm
    {
        /// <summary>
        /// Kept so the print handler's drawing lambda can read the deposit after the constructor
        /// returns.
        /// </summary>
        private TreasuryDeposit _deposit;

        /// <summary>
        /// `deposit` must not be null, because its reference number is read before PopulateData
        /// runs.
        /// </summary>
        public DepositDetailsForm(TreasuryDeposit deposit)
        {
            InitializeComponent();
            _deposit = deposit;
            // Right-to-left layout mirrors the designer positions, so the label columns placed at
            // x=650 and x=260 end up on the reading side of their values.
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "تفاصيل السند: " + deposit.reference_number;
            
            PopulateData(deposit);
        }

        /// <summary>
        /// Reads the `deposit` parameter rather than `_deposit`; both hold the same object when
        /// called from the constructor.
        /// </summary>
        private void PopulateData(TreasuryDeposit deposit)
        {
            lblId.Text = deposit.id.ToString();
            lblReference.Text = deposit.reference_number ?? "---";
            // N2 gives two decimals with culture grouping, so an amount of 1234.5 shows as
            // "1,234.50" followed by the currency suffix.
            lblAmount.Text = string.Format("{0:N2} ر.س", deposit.amount);
            lblDate.Text = deposit.deposit_date ?? "---";
            
            // A missing treasury or account shows "---" instead of throwing on `.name`.
            lblTreasury.Text = deposit.treasury != null ? deposit.treasury.name : "---";
            lblAccount.Text = deposit.account != null ? deposit.account.name : "---";
            lblDescription.Text = deposit.description ?? "لا يوجد وصف";

            string statusText = "غير معروف";
            Color statusColor = Color.Black;
            
            // Matching is case-insensitive through ToLower, so "Approved" matches too. A null
            // status makes `?.` yield null, and like any unlisted value it matches no case,
            // leaving the default unknown text in black.
            switch (deposit.status?.ToLower())
            {
                case "pending":
                    statusText = "قيد الانتظار";
                    statusColor = Color.Orange;
                    break;
                case "approved":
                    statusText = "معتمد";
                    statusColor = Color.Green;
                    break;
                case "rejected":
                    statusText = "مرفوض";
                    statusColor = Color.Red;
                    break;
            }
            
            // Each status also sets the label colour: orange for pending, green for approved, red
            // for rejected.
            lblStatus.Text = statusText;
            lblStatus.ForeColor = statusColor;
            
            lblCreatedAt.Text = deposit.created_at ?? "---";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the whole printout in memory and opens a modal preview from which the user can
        /// print.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // If no company is loaded for the session, a Company with fixed values is built so
                // the header lines still have text to draw.
                var company = SessionManager.CurrentCompany;
                // Fallback if company is null (should be loaded by app)
                if (company == null)
                {
                    company = new Company
                    {
                        name = "Sample Elevators Company",
                        address = "100 Example Street",
                        phone = "00000000",
                        tax_number = "000000000000000",
                        email = "info@company.example"
                    };
                }

                // Both objects are disposed only after ShowPreviewDialog returns, because that
                // dialog is modal.
                using (var printingSystem = new PrintingSystem())
                using (var link = new Link(printingSystem))
                {
                    link.PaperKind = System.Drawing.Printing.PaperKind.A4;
                    link.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
                    link.Landscape = false;

                    // Runs during CreateDocument. It captures `company` and reads `_deposit` at
                    // that moment, and all layout is absolute: `currentY` is the running top edge
                    // in page units.
                    link.CreateDetailArea += (s, args) =>
                    {
                        // Every horizontal position below is derived from the printable width, so
                        // the layout follows the A4 size minus the 40-unit margins.
                        float pageWidth = args.Graph.ClientPageSize.Width;
                        float currentY = 0;

                        // --- Company Header ---
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                        args.Graph.Font = new Font("Tahoma", 16, FontStyle.Bold);
                        args.Graph.DrawString(company.name, Color.Black, new RectangleF(0, currentY, pageWidth, 30), BorderSide.None);
                        // Header steps add 35+20+20+20+30, so the separator line sits at y=125 and
                        // the title box starts at y=145.
                        currentY += 35;

                        args.Graph.Font = new Font("Tahoma", 9, FontStyle.Regular);
                        args.Graph.DrawString(company.address, Color.Gray, new RectangleF(0, currentY, pageWidth, 20), BorderSide.None);
                        currentY += 20;
                        args.Graph.DrawString("هاتف: " + company.phone, Color.Gray, new RectangleF(0, currentY, pageWidth, 20), BorderSide.None);
                        currentY += 20;
                        args.Graph.DrawString("البريد: " + company.email, Color.Gray, new RectangleF(0, currentY, pageWidth, 20), BorderSide.None);
                        currentY += 20;
                        args.Graph.DrawString("الرقم الضريبي: " + company.tax_number, Color.Gray, new RectangleF(0, currentY, pageWidth, 20), BorderSide.None);
                        currentY += 30;

                        args.Graph.DrawLine(new PointF(0, currentY), new PointF(pageWidth, currentY), Color.Black, 1);
                        currentY += 20;

                        // --- Title ---
                        args.Graph.Font = new Font("Tahoma", 14, FontStyle.Bold);
                        // Centres a 150-wide box; with a page width of 700 it spans x=275 to 425.
                        RectangleF titleRect = new RectangleF((pageWidth - 150) / 2, currentY, 150, 35);
                        args.Graph.DrawString("سند استلام", Color.Black, titleRect, BorderSide.All); // Bordered title
                        currentY += 50;

                        // --- Deposit Info ---
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                        // Graph.StringFormat stays in effect for later DrawString calls, so each
                        // label and value pair switches alignment before drawing.
                        args.Graph.Font = new Font("Tahoma", 10, FontStyle.Bold);

                        // Row 1: ID and Reference
                        args.Graph.DrawString("رقم السند:", Color.Black, new RectangleF(pageWidth - 100, currentY, 100, 20), BorderSide.None);
                        // Right-hand column: the label fills the last 100 units and is
                        // far-aligned, and its value sits in the 150 units just left of it,
                        // near-aligned.
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        args.Graph.DrawString(_deposit.id.ToString(), Color.Black, new RectangleF(pageWidth - 250, currentY, 150, 20), BorderSide.None);

                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                        // Left-hand column repeats the pattern at x=150 for the label and x=0 for
                        // the value.
                        args.Graph.DrawString("رقم المرجع:", Color.Black, new RectangleF(150, currentY, 100, 20), BorderSide.None);
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        args.Graph.DrawString(_deposit.reference_number ?? "---", Color.Black, new RectangleF(0, currentY, 150, 20), BorderSide.None);
                        currentY += 30;

                        // Row 2: Date and Treasury
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                        args.Graph.DrawString("التاريخ:", Color.Black, new RectangleF(pageWidth - 100, currentY, 100, 20), BorderSide.None);
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        args.Graph.DrawString(_deposit.deposit_date ?? "---", Color.Black, new RectangleF(pageWidth - 250, currentY, 150, 20), BorderSide.None);

                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                        args.Graph.DrawString("الخزينة:", Color.Black, new RectangleF(150, currentY, 100, 20), BorderSide.None);
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        args.Graph.DrawString(_deposit.treasury != null ? _deposit.treasury.name : "---", Color.Black, new RectangleF(0, currentY, 150, 20), BorderSide.None);
                        currentY += 30;

                        // Row 3: Account
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                        args.Graph.DrawString("الحساب:", Color.Black, new RectangleF(pageWidth - 100, currentY, 100, 20), BorderSide.None);
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        // The account has no partner field, so its value takes the full width left
                        // of its label.
                        args.Graph.DrawString(_deposit.account != null ? _deposit.account.name : "---", Color.Black, new RectangleF(0, currentY, pageWidth - 100, 20), BorderSide.None);
                        currentY += 40;

                        // Description
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                        args.Graph.DrawString("البيان / الوصف:", Color.Black, new RectangleF(pageWidth - 120, currentY, 120, 20), BorderSide.None);
                        currentY += 25;
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        args.Graph.Font = new Font("Tahoma", 10, FontStyle.Regular);
                        // The box is a fixed 60 units high, and the next section starts 80 units
                        // lower.
                        args.Graph.DrawString(_deposit.description ?? "لا يوجد وصف", Color.Black, new RectangleF(20, currentY, pageWidth - 40, 60), BorderSide.All);
                        currentY += 80;

                        // Amount Section
                        args.Graph.BackColor = Color.FromArgb(245, 245, 245);
                        args.Graph.Font = new Font("Tahoma", 11, FontStyle.Bold);
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        args.Graph.DrawString($"المبلغ: {_deposit.amount:N2} ريال سعودي", Color.Black, new RectangleF(20, currentY, pageWidth - 40, 30), BorderSide.None);
                        // Resetting the background keeps the light grey from carrying over to the
                        // signature and footer bricks drawn after the amount.
                        args.Graph.BackColor = Color.Transparent;
                        currentY += 60;

                        // Signatures
                        float signWidth = (pageWidth - 40) / 3;
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                        args.Graph.Font = new Font("Tahoma", 9, FontStyle.Bold);
                        
                        // The columns are laid out right to left. With a page width of 700,
                        // signWidth is 220, so the cells start at x=460, 240 and 20.
                        args.Graph.DrawString("أمين الخزينة", Color.Black, new RectangleF(20 + (signWidth * 2), currentY, signWidth, 20), BorderSide.None);
                        args.Graph.DrawString("المحاسب", Color.Black, new RectangleF(20 + signWidth, currentY, signWidth, 20), BorderSide.None);
                        args.Graph.DrawString("مدير الحسابات", Color.Black, new RectangleF(20, currentY, signWidth, 20), BorderSide.None);

                        currentY += 40;
                        // Each signature line is inset 10 units from both edges of its column, for
                        // example x=470 to 670 for the rightmost one.
                        args.Graph.DrawLine(new PointF(20 + (signWidth * 2) + 10, currentY), new PointF(20 + (signWidth * 3) - 10, currentY), Color.Black, 1);
                        args.Graph.DrawLine(new PointF(20 + signWidth + 10, currentY), new PointF(20 + (signWidth * 2) - 10, currentY), Color.Black, 1);
                        args.Graph.DrawLine(new PointF(30, currentY), new PointF(20 + signWidth - 10, currentY), Color.Black, 1);

                        currentY += 40;
                        args.Graph.Font = new Font("Tahoma", 7, FontStyle.Regular);
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                        // The timestamp is taken when the document is built, not when it is later
                        // printed from the preview.
                        string footer = $"تم طباعة هذا السند بواسطة نظام المقاولات والإنشاءات - {DateTime.Now:HH:mm dd-MM-yyyy}";
                        args.Graph.DrawString(footer, Color.Gray, new RectangleF(0, currentY, pageWidth, 20), BorderSide.None);
                    };

                    // The CreateDetailArea handler must already be attached, because
                    // CreateDocument is what invokes it.
                    link.CreateDocument();
                    link.ShowPreviewDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure, from building the document or from the preview, is shown to the
                // user instead of propagating.
                DevExpress.XtraEditors.XtraMessageBox.Show("خطأ أثناء طباعة السند: " + ex.Message, "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
