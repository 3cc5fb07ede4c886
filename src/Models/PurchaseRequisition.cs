/*
 * A purchase requisition with a number, status, creation date as a string, description and notes.
 * It is charged to a cost center and made of item lines.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class PurchaseRequisition
    {
        public int id { get; set; }
        public string requisition_number { get; set; }
        public string status { get; set; }
        public string created_at { get; set; }
        public string description { get; set; }
        public string notes { get; set; }
        public CostCenter cost_center { get; set; }
        public List<PurchaseRequisitionItem> items { get; set; }
        /// <summary>
        /// Reads the cost center's name rather than name_ar, and is null when there is no cost
        /// center.
        /// </summary>
        public string CostCenterName => cost_center?.name;
    }
}
