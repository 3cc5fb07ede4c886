/*
 * Builds a profit and loss report per cost center for a date range picked in two date editors;
 * LoadReport passes both dates to CostCenterService and returns its result as the grid data.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.CostCenters
{
    public class CostCenterProfitLossReportForm : ReportFormBase
    {
        private readonly CostCenterService _costCenterService = new CostCenterService();
        private readonly DateEdit deFrom, deTo;

        public CostCenterProfitLossReportForm() : base("تقرير الربح والخسارة لمراكز التكلفة",
            "cost_center_code", "الكود", "cost_center_name", "مركز التكلفة", "$revenues", "الإيرادات", "$expenses", "المصروفات", "$profit", "الربح / الخسارة")
        {
            // The range defaults to January 1 of the current year through today.
            deFrom = AddDate(new DateTime(DateTime.Today.Year, 1, 1));
            deTo = AddDate(DateTime.Today);
        }

        protected override async Task<object> LoadReport() => await _costCenterService.GetProfitLossReport(deFrom.DateTime, deTo.DateTime);
    }
}
