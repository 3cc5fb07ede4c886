// A stand-in for the Laravel back end, written for this project: the records, kept in memory while the
// program runs, with the rules of the generic resource routes (required and unique fields) and the
// related records and names that a record comes back with.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ElevatorApi
{
    using Row = Dictionary<string, object>;

    internal class Store
    {
        /// <summary>The resources served under desktop/, each with its required fields.</summary>
        public static readonly Dictionary<string, string[]> Required = new Dictionary<string, string[]>
        {
            ["units"] = new[] { "name" },
            ["items"] = new[] { "name" },
            ["item-categories"] = new[] { "name" },
            ["warehouses"] = new[] { "name" },
            ["inventory-documents"] = new[] { "type" },
            ["chart-of-accounts"] = new[] { "code", "name" },
            ["account-categories"] = new[] { "name" },
            ["fiscal-years"] = new[] { "name", "start_date", "end_date" },
            ["accounting-periods"] = new[] { "fiscal_year_id", "name" },
            ["journal-entries"] = new[] { "entry_date" },
            ["cost-centers"] = new[] { "code", "name_ar" },
            ["cost-center-types"] = new[] { "name_ar" },
            ["cost-center-categories"] = new[] { "name_ar" },
            ["treasuries"] = new[] { "code", "name" },
            ["treasury-deposits"] = new[] { "treasury_id", "account_id", "amount" },
            ["treasury-payments"] = new[] { "treasury_id", "account_id", "amount" },
            ["treasury-transfers"] = new[] { "from_treasury_id", "to_treasury_id", "amount" },
            ["branches"] = new[] { "name" },
            ["banks"] = new[] { "name" },
            ["bank-accounts"] = new[] { "bank_id", "account_number" },
            ["bank-deposits"] = new[] { "bank_account_id", "amount" },
            ["bank-withdrawals"] = new[] { "bank_account_id", "amount" },
            ["bank-checks"] = new[] { "check_number", "bank_account_id", "amount" },
            ["bank-reconciliations"] = new[] { "bank_account_id", "statement_date", "statement_balance" },
            ["inventory-counts"] = new[] { "warehouse_id" },
            ["companies"] = new[] { "name" },
            ["users"] = new[] { "email", "password" },
            ["roles"] = new[] { "name" },
            ["permissions"] = new[] { "name" },
            ["languages"] = new[] { "code", "name" },
            ["translations"] = new[] { "language", "key" },
            ["suppliers"] = new[] { "name" },
            ["supplier-contracts"] = new[] { "supplier_id", "contract_number" },
            ["supplier-invoices"] = new[] { "supplier_id", "invoice_number" },
            ["supplier-payments"] = new[] { "supplier_id", "amount" },
            ["customer-payments"] = new[] { "customer_id", "amount" },
            ["customers"] = new[] { "name" },
            ["customer-contracts"] = new[] { "customer_id", "contract_number" },
            ["customer-invoices"] = new[] { "customer_id", "invoice_number" },
            ["customer-returns"] = new[] { "customer_id", "customer_invoice_id", "return_number" },
            ["purchase-requisitions"] = new[] { "requisition_number" },
            ["asset-categories"] = new[] { "name" },
            ["assets"] = new[] { "name" },
            ["asset-depreciations"] = new[] { "asset_id", "amount" },
            ["asset-maintenances"] = new[] { "asset_id" },
            ["asset-disposals"] = new[] { "asset_id" },
            ["purchase-orders"] = new[] { "number", "supplier_id" },
            ["quotations"] = new[] { "number", "supplier_id" },
            ["quotation-requests"] = new[] { "number" },
            ["goods-receipt-notes"] = new[] { "number" },
            ["zatca-settings"] = new[] { "seller_name", "vat_number" },
            ["zatca-operations"] = new[] { "customer_invoice_id" },
        };

        public static readonly Dictionary<string, string[]> Unique = new Dictionary<string, string[]>
        {
            ["customer-invoices"] = new[] { "invoice_number" },
            ["users"] = new[] { "email" },
            ["roles"] = new[] { "name" },
        };

        /// <summary>What a field "x_id" points at: the resource of x (a table-specific entry first).</summary>
        private static readonly Dictionary<string, string> Relations = new Dictionary<string, string>
        {
            ["account"] = "chart-of-accounts", ["treasury"] = "treasuries", ["from_treasury"] = "treasuries", ["to_treasury"] = "treasuries", ["cost_center"] = "cost-centers",
            ["fiscal_year"] = "fiscal-years", ["accounting_period"] = "accounting-periods", ["customer"] = "customers",
            ["customer_contract"] = "customer-contracts", ["customer_invoice"] = "customer-invoices",
            ["branch"] = "branches", ["company"] = "companies", ["item"] = "items", ["unit"] = "units",
            ["item_unit"] = "units", ["primary_unit"] = "units", ["warehouse"] = "warehouses",
            ["from_warehouse"] = "warehouses", ["to_warehouse"] = "warehouses", ["responsible_user"] = "users",
            ["user"] = "users", ["role"] = "roles", ["bank"] = "banks", ["supplier"] = "suppliers", ["supplier_invoice"] = "supplier-invoices", ["asset"] = "assets", ["assets:category"] = "asset-categories", ["bank_account"] = "bank-accounts",
            ["items:category"] = "item-categories", ["cost-centers:type"] = "cost-center-types",
            ["cost-centers:category"] = "cost-center-categories", ["chart-of-accounts:category"] = "account-categories",
        };

        private static readonly Dictionary<string, string> NameKeys = new Dictionary<string, string> { ["item_unit"] = "unit_name" };

        /// <summary>Computed members a resource's records come back with, beside the related records.</summary>
        public readonly Dictionary<string, Action<Row>> Extras = new Dictionary<string, Action<Row>>();

        /// <summary>A resource's own rules beyond required and unique fields, adding to a record's errors.</summary>
        public readonly Dictionary<string, Action<Row, Dictionary<string, object>>> Checks = new Dictionary<string, Action<Row, Dictionary<string, object>>>();

        private readonly Dictionary<string, List<Row>> _tables = new Dictionary<string, List<Row>>();
        private readonly Dictionary<string, int> _lastId = new Dictionary<string, int>();

        public List<Row> Table(string name)
        {
            if (!_tables.TryGetValue(name, out var rows)) _tables[name] = rows = new List<Row>();
            return rows;
        }

        public Row Find(string table, object id) =>
            id == null ? null : Table(table).FirstOrDefault(r => Convert.ToString(r["id"]) == Convert.ToString(id, CultureInfo.InvariantCulture));

        public Row Insert(string table, Row values)
        {
            _lastId.TryGetValue(table, out int last);
            var row = new Row(values) { ["id"] = _lastId[table] = last + 1 };
            row["created_at"] = row["updated_at"] = Now();
            Table(table).Add(row);
            return row;
        }

        public static string Now() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

        /// <summary>The errors of a record about to be stored, by field, as Laravel's validation words them.</summary>
        public Dictionary<string, object> Validate(string table, Row row)
        {
            var errors = new Dictionary<string, object>();
            // A field counts as missing when it is absent, null or blank text, so an empty list
            // passes here although Laravel's required rule rejects an empty array; the message
            // also keeps the field's underscores, where Laravel's default wording turns start_date
            // into "start date".
            foreach (var field in Required[table])
                if (!row.TryGetValue(field, out var v) || v == null || (v is string s && s.Trim() == ""))
                    errors[field] = new[] { $"The {field} field is required." };
            if (Unique.TryGetValue(table, out var unique))
                foreach (var field in unique)
                {
                    var value = Convert.ToString(Get(row, field));
                    // The message keeps the underscores too, unlike Laravel's default, which
                    // writes invoice_number as "invoice number".
                    if (value != "" && Table(table).Any(r => Convert.ToString(r["id"]) != Convert.ToString(Get(row, "id")) && Convert.ToString(Get(r, field)) == value))
                        errors[field] = new[] { $"The {field} has already been taken." };
                }
            if (Checks.TryGetValue(table, out var check)) check(row, errors);
            return errors;
        }

        /// <summary>A copy of a record with its related records ("x_id" gives "x" and "x_name"), its creator,
        /// its children's related records, and the members its resource computes.</summary>
        public Row Present(string table, Row row)
        {
            var output = Related(table, row);
            foreach (var key in row.Keys.ToList())
                if (row[key] is IList list && list.Count > 0 && list[0] is Row)
                    output[key] = list.Cast<Row>().Select(child => Related(table + "." + key, child)).ToList();
            if (Extras.TryGetValue(table, out var extra)) extra(output);
            output.Remove("password");
            return output;
        }

        public Row Related(string table, Row row)
        {
            var output = new Row(row);
            foreach (var pair in row.Where(p => p.Key.EndsWith("_id") && p.Value != null).ToList())
            {
                string name = pair.Key.Substring(0, pair.Key.Length - 3);
                if (!Relations.TryGetValue(table + ":" + name, out var target) && !Relations.TryGetValue(name, out target)) target = name == "parent" ? table : null;
                var related = target == null ? null : Find(target, pair.Value);
                if (related == null) continue;
                output[name] = Plain(related);
                string nameKey = NameKeys.TryGetValue(name, out var k) ? k : name + "_name";
                if (related.TryGetValue("name", out var relatedName) && !output.ContainsKey(nameKey)) output[nameKey] = relatedName;
            }
            if (row.TryGetValue("created_by", out var creator) && Find("users", creator) is Row user) output["creator"] = Plain(user);
            return output;
        }

        private static Row Plain(Row row)
        {
            var copy = new Row(row);
            copy.Remove("password");
            return copy;
        }

        public static object Get(Row row, string key) => row.TryGetValue(key, out var value) ? value : null;

        public static decimal Num(object value) => value == null || (value is string s && s == "") ? 0 : Convert.ToDecimal(value, CultureInfo.InvariantCulture);

        public static DateTime? Date(object value) =>
            DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : (DateTime?)null;

        public static List<Row> Children(Row row, string key) =>
            row.TryGetValue(key, out var v) && v is IList list ? list.OfType<Row>().ToList() : new List<Row>();
    }
}
