/*
 * Lists customers and their payments, returns, contracts and invoices, and triggers invoice
 * actions. Each action posts an empty JSON object to a route under the invoice id and reports
 * success as a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class CustomerService : BaseService
    {
        public Task<List<Customer>> GetCustomers() => GetList<Customer>("desktop/customers");
        public Task<List<CustomerPayment>> GetCustomerPayments() => GetList<CustomerPayment>("desktop/customer-payments");
        public Task<List<CustomerInvoiceReturn>> GetCustomerReturns() => GetList<CustomerInvoiceReturn>("desktop/customer-returns");
        public Task<List<CustomerContract>> GetCustomerContracts() => GetList<CustomerContract>("desktop/customer-contracts");

        /// <summary>
        /// Null lists every invoice. An id such as 12 gives
        /// desktop/customer-invoices?customer_id=12.
        /// </summary>
        public Task<List<CustomerInvoice>> GetCustomerInvoices(int? customerId = null) =>
            GetList<CustomerInvoice>(Query("desktop/customer-invoices", "customer_id", customerId));

        public Task<CustomerInvoice> GetCustomerInvoice(int id) => GetData<CustomerInvoice>($"desktop/customer-invoices/{id}");
        public Task<bool> DeleteCustomerInvoice(int id) => DeleteData($"desktop/customer-invoices/{id}");
        /// <summary>
        /// Journal entry, inventory issuance and sending are separate calls; nothing here runs them
        /// together or in order.
        /// </summary>
        public Task<bool> CreateInvoiceJournalEntry(int id) => PostData($"desktop/customer-invoices/{id}/journal-entry", new { });
        public Task<bool> CreateInvoiceInventoryIssuance(int id) => PostData($"desktop/customer-invoices/{id}/inventory-issuance", new { });
        public Task<bool> SendInvoice(int id) => PostData($"desktop/customer-invoices/{id}/send", new { });
    }
}
