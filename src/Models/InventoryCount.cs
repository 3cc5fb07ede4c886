/*
 * A stock count for one warehouse, with a number, date and status. WarehouseName is null when
 * there is no warehouse.
 */
namespace elevator_desktop.Models
{
    public class InventoryCount
    {
        public int id { get; set; }
        public string count_number { get; set; }
        public string count_date { get; set; }
        public string status { get; set; }
        public Warehouse warehouse { get; set; }
        public string WarehouseName => warehouse?.name;
    }
}
