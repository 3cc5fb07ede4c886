/*
 * Shows one inventory document read-only: its fields go into labels, its status into a coloured
 * badge, and its item lines into a grid. A printable A4 preview of the same data can also be
 * built. The constructor stores the document, replaces the grid's columns with ones built in code,
 * then fills the labels once; nothing here reloads the document, so the form shows the object
 * exactly as it was passed in. GetDocumentTypeName supplies both the on-screen title and the
 * printed title. Printing finds company details, downloads the logo if there is one, and draws a
 * header, page footers and a signature block around the grid.
 */
using System;
using System.Drawing;
using System.Net;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using elevator_desktop.Models;
using elevator_desktop.Services;
using elevator_desktop.Helpers;

namespace elevator_desktop.Forms.Inventory.Documents
{
    public partial class InventoryDocumentDetailsForm : BaseXtraForm
    {
        /// <summary>
        /// The document being displayed, set once in the constructor and read by the loading code
        /// and by the print handlers, including the header lambda that runs later.
        /// </summary>
        private InventoryDocument _document;

        public InventoryDocumentDetailsForm(InventoryDocument document)
        {
            // Must run first, because SetupGrid and LoadDocumentDetails work on the controls this
            // creates.
            InitializeComponent();
            _document = document;
            
            // Set Form RTL
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;

            // Columns have to exist before LoadDocumentDetails binds the items list, so that the
            // bound fields map onto them.
            SetupGrid();
            LoadDocumentDetails();
        }

        /// <summary>
        /// Builds the seven grid columns in code: a computed row number plus six bound fields, with
        /// the two cost fields formatted to two decimals.
        /// </summary>
        private void SetupGrid()
        {
            // Removes the columns the designer created, so only the set built below is shown.
            viewItems.Columns.Clear();
            
            // Add row number column
            var colRowIndex = viewItems.Columns.AddVisible("rowIndex", "#");
            // The row number has no matching property in the data; the view asks for its value
            // through CustomUnboundColumnData.
            colRowIndex.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            colRowIndex.VisibleIndex = 0;
            colRowIndex.Width = 40;
            colRowIndex.OptionsColumn.AllowEdit = false;
            
            // Center align header
            colRowIndex.AppearanceHeader.Options.UseTextOptions = true;
            colRowIndex.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            
            // Center align cell content
            colRowIndex.AppearanceCell.Options.UseTextOptions = true;
            colRowIndex.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            var colName = viewItems.Columns.AddVisible("item_name", "الصنف");
            colName.FieldName = "item_name";
            colName.VisibleIndex = 1;

            var colUnit = viewItems.Columns.AddVisible("unit_name", "الوحدة");
            colUnit.FieldName = "unit_name";
            colUnit.VisibleIndex = 2;

            var colQty = viewItems.Columns.AddVisible("quantity", "الكمية");
            colQty.FieldName = "quantity";
            colQty.VisibleIndex = 3;
            colQty.AppearanceCell.Options.UseTextOptions = true;
            colQty.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // The item objects must expose unit_cost and total_cost; a field name with no match
            // leaves that column's cells empty.
            var colCost = viewItems.Columns.AddVisible("unit_cost", "التكلفة");
            colCost.FieldName = "unit_cost";
            colCost.VisibleIndex = 4;
            colCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colCost.DisplayFormat.FormatString = "n2";

            var colTotal = viewItems.Columns.AddVisible("total_cost", "الإجمالي");
            colTotal.FieldName = "total_cost";
            colTotal.VisibleIndex = 5;
            colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colTotal.DisplayFormat.FormatString = "n2";

            var colNotes = viewItems.Columns.AddVisible("notes", "ملاحظات");
            colNotes.FieldName = "notes";
            colNotes.VisibleIndex = 6;
            colNotes.Width = 150;

            // Handle unbound row number column
            viewItems.CustomUnboundColumnData += (s, e) =>
            {
                // The handler fires for every unbound cell, so it checks both that a value is
                // being requested and that the column is the row-number one.
                if (e.IsGetData && e.Column.FieldName == "rowIndex")
                {
                    // Numbering comes from the row's index in the data source, so the first item
                    // shows 1; after the user sorts, the numbers follow source order, not screen
                    // order.
                    e.Value = e.ListSourceRowIndex + 1;
                }
            };
        }

        /// <summary>
        /// Copies the document's fields into the labels, sets the status badge, hides the recipient
        /// fields when there is no recipient, and binds the items to the grid.
        /// </summary>
        private void LoadDocumentDetails()
        {
            // With no document, every label keeps its designer text and the grid stays unbound.
            if (_document == null) return;

            // Determine document type name
            string docTypeName = GetDocumentTypeName(_document);
            lblTitle.Text = $"عرض {docTypeName}";
            // The window caption combines the type name with the document number, so several open
            // windows can be told apart.
            this.Text = $"تفاصيل {docTypeName}: {_document.document_number}";

            lblDocNumberValue.Text = _document.document_number;
            lblDateValue.Text = _document.date.ToString("yyyy-MM-dd");
            lblWarehouseValue.Text = _document.warehouse_name;
            lblCreatorValue.Text = _document.CreatorName;
            
            // Lowercasing makes the status match whatever its letter case; a null status stays
            // null and goes to the else branch.
            string status = _document.status?.ToLower();
            
            // Setup Status Label
            if (status == "approved")
            {
                lblStatus.Text = "معتمد";
                lblStatus.Appearance.BackColor = Color.FromArgb(40, 167, 69);
            }
            else if (status == "draft")
            {
                lblStatus.Text = "مسودة";
                lblStatus.Appearance.BackColor = Color.FromArgb(255, 193, 7);
            }
            else if (status == "cancelled")
            {
                lblStatus.Text = "ملغي";
                lblStatus.Appearance.BackColor = Color.FromArgb(220, 53, 69);
            }
            else
            {
                // An unknown status shows the server's label if one is given, otherwise the raw
                // lowercased status; the background keeps the colour it already had.
                lblStatus.Text = _document.status_label ?? status;
            }

            // These appearance settings are applied again after the text changes so the badge
            // keeps its fixed 100×25 centred box.
            lblStatus.Appearance.ForeColor = Color.White;
            lblStatus.Appearance.Options.UseBackColor = true;
            lblStatus.Appearance.Options.UseForeColor = true;
            lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            lblStatus.Size = new Size(100, 25);

            // Recipient visibility logic
            if (!string.IsNullOrEmpty(_document.recipient_name))
            {
                // Both the caption and the value are toggled together, so an empty recipient
                // leaves no orphan caption.
                lblRecipientLabel.Visible = true;
                lblRecipientValue.Visible = true;
                lblRecipientValue.Text = _document.recipient_name;
            }
            else
            {
                lblRecipientLabel.Visible = false;
                lblRecipientValue.Visible = false;
            }

            // Notes
            lblNotesValue.Text = string.IsNullOrEmpty(_document.notes) ? "-" : _document.notes;

            // Load Grid
            gridItems.DataSource = _document.items;
        }

        /// <summary>
        /// Picks the display name in order: the server-supplied type name, then a fixed name for a
        /// known type key, then a generic name. Example: type "issue" with issue_type
        /// "raw_materials" and no type name yields the raw-materials issue title.
        /// </summary>
        private string GetDocumentTypeName(InventoryDocument doc)
        {
            if (doc.document_type != null && !string.IsNullOrEmpty(doc.document_type.name))
                return doc.document_type.name;

            // The top-level type field wins over the nested type code; if both are null, the
            // switch falls to the default name.
            string typeKey = doc.type ?? doc.document_type?.code;
            switch (typeKey)
            {
                case "opening_balance": return "رصيد أول المدة";
                case "add": return "إذن إضافة";
                case "receipt": return "إذن استلام";
                case "issue": 
                    // Only the issue type is split further by issue_type; any other issue_type
                    // value gives the plain issue title.
                    if (doc.issue_type == "raw_materials") return "صرف خامات";
                    if (doc.issue_type == "finished_goods") return "صرف إنتاج تام";
                    return "إذن صرف";
                case "transfer": return "إذن تحويل";
                default: return "مستند مخزني";
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a print preview of the grid with a custom report header, a page footer and a
        /// signature footer; any exception during preparation is shown in an error message box
        /// instead of escaping the async void handler.
        /// </summary>
        private async void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The printing system and the link are disposed when the modal preview closes,
                // because ShowPreviewDialog blocks until then.
                using (var printSystem = new PrintingSystem())
                using (var link = new PrintableComponentLink(printSystem))
                {
                    // Use the Grid Control as the printable component
                    link.Component = gridItems;
                    link.PaperKind = System.Drawing.Printing.PaperKind.A4;
                    link.Landscape = false;
                    link.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);

                    // Computed here because the header lambda captures it as a local.
                    string typeName = GetDocumentTypeName(_document);

                    // Attempt to get company settings
                    Company co = null;
                    var compService = new CompanyService(); 
                    // 1. Try User's company (preferred if loaded)
                    if (SessionManager.User != null && SessionManager.User.company != null)
                    {
                        // First choice: a company object already held on the session user, which
                        // needs no network call.
                        co = SessionManager.User.company;
                    }
                    else 
                    {
                        // 2. Try user company_id if available
                        int companyId = 0;
                        // Second choice: the session user's company id, and if that is missing,
                        // the document creator's company id; 0 means neither was found.
                        if (SessionManager.User != null && SessionManager.User.company_id.HasValue) 
                            companyId = SessionManager.User.company_id.Value; 
                        else if (_document.creator != null && _document.creator.company_id.HasValue) 
                            companyId = _document.creator.company_id.Value; 

                        if (companyId > 0)
                        {
                            // A company fetched this way is stored on the session user, so the
                            // next print takes the first branch.
                            co = await compService.GetCompany(companyId);
                             // Cache it if possible
                            if (SessionManager.User != null && co != null) 
                                SessionManager.User.company = co;
                        }
                    }

                    // 3. Fallback: first company in the list
                    if (co == null)
                    {
                        // Last choice: the first company in the list the service returns; if the
                        // list is empty or null, co stays null and the fallback texts below apply.
                        var companies = await compService.GetCompanies();
                        if (companies != null && companies.Count > 0)
                        {
                            co = companies[0];
                        }
                    }

                    // Set variables for closure
                    string compName = (co != null && !string.IsNullOrEmpty(co.name)) ? co.name : "مؤسسة النموذج";
                    // Each company field becomes an empty string when missing, so the header draws
                    // blank text instead of failing on null.
                    string compAddr = (co != null && !string.IsNullOrEmpty(co.address)) ? co.address : "";
                    string compPhone = (co != null && !string.IsNullOrEmpty(co.phone)) ? co.phone : "";
                    string compTaxNum = (co != null && !string.IsNullOrEmpty(co.tax_number)) ? co.tax_number : "";
                    // The logo stays null when absent, which skips the download and the image
                    // drawing.
                    string logoPath = (co != null && !string.IsNullOrEmpty(co.logo)) ? co.logo : null;

                    // Load Logo Image
                    Image logoImage = null;
                    if (!string.IsNullOrEmpty(logoPath))
                    {
                        try
                        {
                            // The API base address has its api segment removed because the logo is
                            // served from the site root: a base ending in "/api" loses those four
                            // characters, and one containing "/api/" is cut at that point,
                            // dropping everything after it too.
                            string baseUrl = SessionManager.ApiBaseUrl; // e.g., http://localhost:8000/api
                            string baseUrlLower = baseUrl.ToLower();
                            
                            // Remove /api from base URL for image path if present
                            if (baseUrlLower.Contains("/api/"))
                            {
                                baseUrl = baseUrl.Substring(0, baseUrlLower.IndexOf("/api/"));
                            }
                            else if (baseUrlLower.EndsWith("/api"))
                            {
                                baseUrl = baseUrl.Substring(0, baseUrl.Length - 4);
                            }

                            // Absolute logo addresses are used as they are; relative ones are
                            // joined to the base with exactly one slash, so "logos/a.png" and
                            // "/logos/a.png" give the same result.
                            string fullLogoUrl;
                            if (logoPath.StartsWith("http"))
                                fullLogoUrl = logoPath;
                            else
                                fullLogoUrl = baseUrl + (logoPath.StartsWith("/") ? "" : "/") + logoPath;

                            // Download Image using HttpWebRequest (synchronous but safe for simple print)
                            var request = (HttpWebRequest)WebRequest.Create(fullLogoUrl);
                            // The download blocks the UI thread for up to five seconds if the
                            // server does not respond.
                            request.Timeout = 5000; // 5 sec timeout
                            // Any failure here, whether timeout, bad address or undecodable image,
                            // is caught below; the report is then printed without a logo.
                            using (var response = request.GetResponse())
                            using (var stream = response.GetResponseStream())
                            {
                                // نسخة مستقلة عن التدفق، لأن الرسم يتم بعد إغلاقه
                                using (var image = Image.FromStream(stream)) logoImage = new Bitmap(image);
                            }
                        }
                        catch (Exception imgEx)
                        {
                            // Log logo error but continue
                            System.Diagnostics.Debug.WriteLine("Logo load error: " + imgEx.Message);
                        }
                    }

                    // Setup Header
                    link.CreateReportHeaderArea += (s, args) => 
                    {
                        // Design: [Logo] [Company Name / Info] ... [Document Title] ... [Doc No / Date]
                        float headerWidth = args.Graph.ClientPageSize.Width;
                        
                        // 1. Draw Logo (Left Aligned)
                        if (logoImage != null)
                        {
                            // The 80×80 logo box begins at the top-left corner, the same area
                            // where the company text rows are drawn, with that text right-aligned.
                            args.Graph.DrawImage(logoImage, new RectangleF(0, 0, 80, 80), BorderSide.None, Color.Transparent);
                        }

                        // 2. Company Info (Right Aligned, Top)
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Far);
                        
                        args.Graph.Font = new Font("Tahoma", 11, FontStyle.Bold);
                        // The company rows are stacked at y 0, 20, 38 and 56, each 20 high, and
                        // aligned to the far edge across the full page width.
                        args.Graph.DrawString(compName, Color.Black, new RectangleF(0, 0, headerWidth, 20), BorderSide.None);
                        
                        args.Graph.Font = new Font("Tahoma", 9, FontStyle.Regular);
                        args.Graph.DrawString(compAddr, Color.Gray, new RectangleF(0, 20, headerWidth, 20), BorderSide.None);
                        args.Graph.DrawString("هاتف: " + compPhone, Color.Gray, new RectangleF(0, 38, headerWidth, 20), BorderSide.None);
                        // The tax row is drawn only when a tax number exists, but the phone row is
                        // always drawn, even with an empty number.
                        if (!string.IsNullOrEmpty(compTaxNum))
                            args.Graph.DrawString("الرقم الضريبي: " + compTaxNum, Color.Gray, new RectangleF(0, 56, headerWidth, 20), BorderSide.None);


                        // 3. Document Title (Center)
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                        args.Graph.Font = new Font("Tahoma", 16, FontStyle.Bold);
                        // The title spans y 70 to 100, and the separator is drawn below it at 105.
                        args.Graph.DrawString(typeName, Color.Navy, new RectangleF(0, 70, headerWidth, 30), BorderSide.None);

                        // Separator Line
                        args.Graph.DrawLine(new PointF(0, 105), new PointF(headerWidth, 105), Color.Black, 2f);

                        // 4. Doc Info (Below Title)
                        float infoY = 115;
                        // From here, text is near-aligned: document number and warehouse go in a
                        // 300-wide box on one side, while date and creator go in a 250-wide box at
                        // the far side of the same row.
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        args.Graph.Font = new Font("Tahoma", 10, FontStyle.Bold);
                        
                        args.Graph.DrawString("رقم المستند: " + _document.document_number, Color.Black, new RectangleF(0, infoY, 300, 20), BorderSide.None);
                        args.Graph.DrawString("التاريخ: " + _document.date.ToString("yyyy-MM-dd"), Color.Black, new RectangleF(headerWidth - 250, infoY, 250, 20), BorderSide.None);

                        // Each info row advances 25 units. With a recipient and notes present,
                        // infoY goes 115, 140, 165, 210, and the closing line lands at 215.
                        infoY += 25;
                        args.Graph.DrawString("المخزن: " + _document.warehouse_name, Color.Black, new RectangleF(0, infoY, 300, 20), BorderSide.None);
                        args.Graph.DrawString("المنشئ: " + _document.CreatorName, Color.Black, new RectangleF(headerWidth - 250, infoY, 250, 20), BorderSide.None);
                        
                        infoY += 25;
                        if (!string.IsNullOrEmpty(_document.recipient_name))
                        {
                            args.Graph.DrawString("المستلم: " + _document.recipient_name, Color.Black, new RectangleF(0, infoY, 300, 20), BorderSide.None);
                            infoY += 25;
                        }
                        
                        // Notes get a 40-high box across the full width and advance infoY by 45,
                        // leaving room for two lines of text.
                        if (!string.IsNullOrEmpty(_document.notes))
                        {
                             args.Graph.Font = new Font("Tahoma", 10, FontStyle.Regular);
                             args.Graph.DrawString("ملاحظات: " + _document.notes, Color.Black, new RectangleF(0, infoY, headerWidth, 40), BorderSide.None);
                             infoY += 45;
                        }
                        
                        // Bottom Line for Header
                        args.Graph.DrawLine(new PointF(0, infoY + 5), new PointF(headerWidth, infoY + 5), Color.LightGray, 1f);
                    };
                    
                    // Runs on every page: the centred "page X of Y" text fills the full width, and
                    // the print time is drawn over its near end in a 200-wide box.
                    link.CreateMarginalFooterArea += (s, args) => 
                    {
                        args.Graph.Font = new Font("Tahoma", 8);
                        string footer = "الصفحة {0} من {1}";
                        // Center Page Info
                        args.Graph.DrawPageInfo(PageInfo.NumberOfTotal, footer, Color.Black, 
                            new RectangleF(0, 0, args.Graph.ClientPageSize.Width, 20), BorderSide.None);
                        
                        // Date Left
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Near);
                        args.Graph.DrawString("تاريخ الطباعة: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm"), Color.Gray, new RectangleF(0, 0, 200, 20), BorderSide.None);
                    };

                    // Setup Footer
                    link.CreateReportFooterArea += (s, args) => 
                    {
                        // Drawn once after the grid's last rows: three equal signature boxes with
                        // a top border as the signing line. For a width of 600, each box is 200
                        // wide and they start at 0, 200 and 400.
                        args.Graph.Font = new Font("Tahoma", 10, FontStyle.Bold);
                        float width = args.Graph.ClientPageSize.Width;
                        float signWidth = width / 3;
                        args.Graph.StringFormat = new BrickStringFormat(StringAlignment.Center);
                        args.Graph.DrawString("توقيع المستلم", Color.Black, new RectangleF(0, 40, signWidth, 20), BorderSide.Top);
                        args.Graph.DrawString("توقيع المحاسب", Color.Black, new RectangleF(signWidth, 40, signWidth, 20), BorderSide.Top);
                        args.Graph.DrawString("توقيع أمين المخزن", Color.Black, new RectangleF(signWidth * 2, 40, signWidth, 20), BorderSide.Top);
                    };

                    // The handlers attached above only run when the document is generated, so all
                    // of them have to be wired up before this call.
                    link.CreateDocument();
                    link.ShowPreviewDialog();
                    // The logo bitmap is kept until the preview closes because the pages draw from
                    // it; it is disposed after that.
                    logoImage?.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Shows any failure from the company lookup, the link setup or document
                // generation; a logo error never reaches here because it is handled where the logo
                // is loaded.
                XtraMessageBox.Show("خطأ أثناء التحضير للطباعة: " + ex.Message, "خطأ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
