/*
 * A document type's code and display name.
 */
namespace elevator_desktop.Models
{
    public class InventoryDocumentType
    {
        public string code { get; set; }
        public string name { get; set; }
    }
}
