using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace elevator_desktop
{
    public static class BaseFormHelper
    {
        /// <summary>
        /// تطبيق الحجم الافتراضي على أي فورم (يمكن استخدامها من أي مكتبة)
        /// </summary>
        /// <param name="form">الفورم المطلوب التعديل</param>
        public static void ApplyDefaultSize(Form form)
        {
            form.Width = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.95);
            form.Height = (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.95);
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new System.Drawing.Point(
                (Screen.PrimaryScreen.WorkingArea.Width - form.Width) / 2,
                (Screen.PrimaryScreen.WorkingArea.Height - form.Height) / 2
            );
        }
        /// <summary>
        /// دالة لتطبيق التنسيق الموحد على أي LookUpEdit لاختيار الحسابات
        /// </summary>
        /// <param name="lookUp">الـ LookUpEdit المراد تنسيقه</param>
        public static void FormatLookUpAccount(LookUpEdit lookUp)
        {
            // مسح أي أعمدة قديمة
            lookUp.Properties.Columns.Clear();

            // إضافة أعمدة الكود والاسم
            lookUp.Properties.Columns.Add(new LookUpColumnInfo("code", "كود الحساب", 60));
            lookUp.Properties.Columns.Add(new LookUpColumnInfo("name", "اسم الحساب", 150));

            // التنسيق العام
            lookUp.Properties.BestFitMode = BestFitMode.BestFitResizePopup;
            lookUp.Properties.SearchMode = SearchMode.AutoFilter;   // البحث التلقائي أثناء الكتابة
            lookUp.Properties.AutoSearchColumnIndex = 1;            // البحث في العمود الثاني (الاسم)
            lookUp.Properties.NullText = "اختر الحساب";             // نص العرض عند عدم الاختيار
        }
    }
    // فورم عادي
    public class BaseXtraForm : XtraForm
    {
        public BaseXtraForm()
        {
            Load += (s, e) => BaseFormHelper.ApplyDefaultSize(this);
        }
    }
    // فورم ريبون
    public class BaseRibbonForm : RibbonForm
    {
        public BaseRibbonForm()
        {
            Load += (s, e) => BaseFormHelper.ApplyDefaultSize(this);
        }
    }
}
