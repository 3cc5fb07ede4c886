/*
 * Backs the ZATCA screens: dashboard figures, e-invoices, logged operations and the single seller
 * settings record.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class ZatcaService : BaseService
    {
        public Task<ZatcaDashboardData> GetDashboard() => GetData<ZatcaDashboardData>("desktop/reports/zatca-dashboard");
        /// <summary>
        /// Uses the same route as CustomerService.GetCustomerInvoices but reads the result into
        /// EInvoice instead.
        /// </summary>
        public Task<List<EInvoice>> GetEInvoices() => GetList<EInvoice>("desktop/customer-invoices");
        public Task<List<ZatcaOperation>> GetOperations() => GetList<ZatcaOperation>("desktop/zatca-operations");

        /// <summary>
        /// The settings route returns a list; the first entry is used, or null when the list is
        /// empty.
        /// </summary>
        public async Task<ZatcaSettings> GetSettings() => (await GetList<ZatcaSettings>("desktop/zatca-settings")).FirstOrDefault();

        /// <summary>
        /// With no record yet, the settings are POSTed to create one. Otherwise they are PUT to
        /// that record's id.
        /// </summary>
        public Task<bool> SaveSettings(ZatcaSettings current, Dictionary<string, object> data) =>
            current == null ? PostData("desktop/zatca-settings", data) : PutData($"desktop/zatca-settings/{current.id}", data);
    }
}
