/*
 * Lists suppliers with their contracts, invoices and payments, and creates or updates suppliers
 * from field dictionaries. Writes show the server's error and return false when the server rejects
 * them.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class SupplierService : BaseService
    {
        public Task<List<Supplier>> GetSuppliers() => GetList<Supplier>("desktop/suppliers");
        public Task<List<SupplierContract>> GetSupplierContracts() => GetList<SupplierContract>("desktop/supplier-contracts");
        public Task<List<SupplierInvoice>> GetSupplierInvoices() => GetList<SupplierInvoice>("desktop/supplier-invoices");
        public Task<List<SupplierPayment>> GetSupplierPayments() => GetList<SupplierPayment>("desktop/supplier-payments");
        public Task<bool> CreateSupplier(Dictionary<string, object> data) => PostData("desktop/suppliers", data);
        public Task<bool> UpdateSupplier(int id, Dictionary<string, object> data) => PutData($"desktop/suppliers/{id}", data);
    }
}
