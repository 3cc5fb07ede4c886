/*
 * A general result envelope holding a success flag, error text, per-field error lists and an
 * untyped data payload.
 */
using System.Collections.Generic;

namespace elevator_desktop.Models
{
    public class ApiResponse
    {
        public bool success { get; set; }
        public string error { get; set; }
        public Dictionary<string, List<string>> errors { get; set; }
        public object data { get; set; }
    }
}
