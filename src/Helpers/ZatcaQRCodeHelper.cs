using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace elevator_desktop.Helpers
{
    /// <summary>
    /// Builds ZATCA QR Code data from its fields (Tags 1-5)
    /// </summary>
    public static class ZatcaQRCodeHelper
    {
        /// <summary>
        /// Generates a TLV-encoded Base64 string for the ZATCA QR Code.
        /// </summary>
        public static string GenerateQRCode(
            string sellerName, 
            string taxNumber, 
            DateTime timestamp, 
            decimal totalAmount, 
            decimal taxAmount)
        {
            var values = new List<byte>();

            // Tag 1: Seller Name
            values.AddRange(BuildTLV(1, sellerName));
            
            // Tag 2: VAT Registration Number
            values.AddRange(BuildTLV(2, taxNumber));
            
            // Tag 3: Timestamp
            values.AddRange(BuildTLV(3, timestamp.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture)));
            
            // Tag 4: Invoice Total
            values.AddRange(BuildTLV(4, totalAmount.ToString("F2", CultureInfo.InvariantCulture)));
            
            // Tag 5: Invoice Tax
            values.AddRange(BuildTLV(5, taxAmount.ToString("F2", CultureInfo.InvariantCulture)));
            
            return Convert.ToBase64String(values.ToArray());
        }

        private static byte[] BuildTLV(byte tag, string value)
        {
            // A null value becomes an empty field with length 0.
            value = value ?? "";
            // The length counts UTF-8 bytes, not characters, so an Arabic letter counts as two.
            var valBytes = Encoding.UTF8.GetBytes(value);
            // Two header bytes come first: tag 4 with "10.00" gives 7 bytes, [4, 5, then the five
            // characters].
            var result = new byte[2 + valBytes.Length];
            result[0] = tag;
            // The length is a single byte, so each value must encode to at most 255 UTF-8 bytes.
            result[1] = (byte)valBytes.Length;
            Array.Copy(valBytes, 0, result, 2, valBytes.Length);
            return result;
        }
    }
}
