/*
 * Reports purchase order counts and totals per supplier over a date range chosen with two date
 * editors.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Purchasing.Reports
{
    public class PurchasingReportsForm : ReportFormBase
    {
        private readonly PurchasingService _purchasingService = new PurchasingService();
        private readonly DateEdit deFrom, deTo;

        public PurchasingReportsForm() : base("تقارير المشتريات",
            "supplier_name", "المورد", "orders_count", "عدد أوامر الشراء", "$orders_total", "إجمالي أوامر الشراء")
        {
            // The range defaults to January 1 of the current year through today.
            deFrom = AddDate(new DateTime(DateTime.Today.Year, 1, 1));
            deTo = AddDate(DateTime.Today);
        }

        /// <summary>
        /// The editors' DateTime values are passed straight through, so each run uses whatever
        /// range is set at that moment.
        /// </summary>
        protected override async Task<object> LoadReport() => await _purchasingService.GetPurchasingReport(deFrom.DateTime, deTo.DateTime);
    }
}
