using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using elevator_desktop.Forms.Common;
using elevator_desktop.Models;
using elevator_desktop.Services;

namespace elevator_desktop.Forms.Accounting.FiscalYears
{
    /// <summary>
    /// Dialog that edits an existing fiscal year and sends the changes back by the year's id.
    /// </summary>
    public class FiscalYearEditForm : EditFormBase
    {
        private readonly AccountingService _accountingService = new AccountingService();
        private readonly FiscalYear _year;
        private readonly TextEdit txtName;
        private readonly DateEdit deStartDate, deEndDate;
        private readonly MemoEdit txtNotes;

        public FiscalYearEditForm(FiscalYear year) : base("تعديل السنة المالية")
        {
            _year = year;
            txtName = AddField("الاسم", new TextEdit { Text = year.name });
            deStartDate = AddField("تاريخ البداية", new DateEdit());
            deEndDate = AddField("تاريخ النهاية", new DateEdit());
            txtNotes = AddField("ملاحظات", new MemoEdit { Text = year.notes, Height = 60 });
            // If a stored date does not parse, its editor keeps its initial value, and Save still
            // sends that value back.
            if (DateTime.TryParse(year.start_date, out var start)) deStartDate.DateTime = start;
            if (DateTime.TryParse(year.end_date, out var end)) deEndDate.DateTime = end;
        }

        protected override async Task<bool> Save()
        {
            // Only the name is checked here. The dates go out exactly as picked.
            if (!Required(txtName.Text, "يرجى إدخال اسم السنة المالية")) return false;
            // Invariant culture keeps the dates as yyyy-MM-dd with Western digits, whatever the UI
            // culture is.
            return await _accountingService.UpdateFiscalYear(_year.id, new Dictionary<string, object>
            {
                { "name", txtName.Text },
                { "start_date", deStartDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "end_date", deEndDate.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                { "notes", txtNotes.Text }
            });
        }
    }
}
