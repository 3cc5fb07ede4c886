using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.AccountingPeriods
{
    public class AccountingPeriodCreateForm : EditFormBase
    {
        private readonly AccountingService _accountingService = new AccountingService();
        private readonly FiscalYear _year;
        private readonly TextEdit txtName;
        private readonly DateEdit deStartDate, deEndDate;

        /// <summary>
        /// year must not be null: its name is read to build the title before the constructor body
        /// runs.
        /// </summary>
        public AccountingPeriodCreateForm(FiscalYear year) : base("إضافة فترة محاسبية - " + year.name)
        {
            _year = year;
            txtName = AddField("اسم الفترة", new TextEdit());
            deStartDate = AddField("تاريخ البداية", new DateEdit());
            deEndDate = AddField("تاريخ النهاية", new DateEdit());
            // Preselects the fiscal year's bounds. If a date fails to parse, that editor keeps its
            // own default.
            if (DateTime.TryParse(year.start_date, out var start)) deStartDate.DateTime = start;
            if (DateTime.TryParse(year.end_date, out var end)) deEndDate.DateTime = end;
        }

        protected override async Task<bool> Save()
        {
            // Only the name is required; the dates are sent as entered.
            if (!Required(txtName.Text, "يرجى إدخال اسم الفترة")) return false;
            // Dates go out as invariant yyyy-MM-dd, e.g. 2026-01-01, whatever calendar the UI
            // culture uses. New periods are always sent with status "open".
            return await _accountingService.CreateAccountingPeriod(new Dictionary<string, object>
            {
                { "fiscal_year_id", _year.id },
                { "name", txtName.Text },
                { "start_date", deStartDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "end_date", deEndDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "status", "open" }
            });
        }
    }
}
