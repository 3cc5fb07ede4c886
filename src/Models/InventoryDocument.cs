/*
 * An inventory document with its type, status, warehouses, creator and item lines. Some values
 * arrive both flat and nested: warehouse_name and status_label are plain text stored next to the
 * from and to warehouse objects.
 */
using System;
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class InventoryDocument
    {
        public int id { get; set; }
        public string document_number { get; set; }
        public string type { get; set; }
        public string issue_type { get; set; }
        public DateTime document_date { get; set; }
        public string status { get; set; }
        public string status_label { get; set; }
        public string recipient_name { get; set; }
        public string notes { get; set; }
        public string warehouse_name { get; set; }
        public int items_count { get; set; }
        public InventoryDocumentType document_type { get; set; }
        public Warehouse from_warehouse { get; set; }
        public Warehouse to_warehouse { get; set; }
        public User creator { get; set; }
        public List<InventoryDocumentItem> items { get; set; }
        /// <summary>
        /// Exposes document_date under the name date. Because both are non-nullable DateTime, an
        /// unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime date => document_date;
        public string FromWarehouseName => from_warehouse?.name;
        public string ToWarehouseName => to_warehouse?.name;
        public string CreatorName => creator?.name;
    }
}
