/*
 * Fetches purchasing documents and a purchasing report. Orders, quotations, quotation requests and
 * goods receipt notes all deserialize into PurchaseDocument and differ only in route, while
 * requisitions have their own type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using elevator_desktop.Models;

namespace elevator_desktop.Services
{
    public class PurchasingService : BaseService
    {
        public Task<List<PurchaseRequisition>> GetPurchaseRequisitions() => GetList<PurchaseRequisition>("desktop/purchase-requisitions");
        public Task<PurchaseRequisition> GetPurchaseRequisition(int id) => GetData<PurchaseRequisition>($"desktop/purchase-requisitions/{id}");
        public Task<List<PurchaseDocument>> GetPurchaseOrders() => GetList<PurchaseDocument>("desktop/purchase-orders");
        public Task<List<PurchaseDocument>> GetQuotations() => GetList<PurchaseDocument>("desktop/quotations");
        public Task<List<PurchaseDocument>> GetQuotationRequests() => GetList<PurchaseDocument>("desktop/quotation-requests");
        public Task<List<PurchaseDocument>> GetGoodsReceiptNotes() => GetList<PurchaseDocument>("desktop/goods-receipt-notes");

        /// <summary>
        /// The range is sent as from and to in yyyy-MM-dd, with the time of day dropped.
        /// </summary>
        public Task<List<PurchasingReportLine>> GetPurchasingReport(DateTime from, DateTime to) =>
            GetList<PurchasingReportLine>(Query("desktop/reports/purchasing", "from", from, "to", to));
    }
}
