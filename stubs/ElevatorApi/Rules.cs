// A stand-in for the Laravel back end, written for this project: the members computed on records, the
// actions on one record and the reports, all worked out from the stored records.
// A customer invoice's journal entry takes its accounts from the chart of accounts by code:
// 1103 receivables (debited with the invoice's total), 4101 sales (credited with its net) and
// 2103 VAT (credited with its tax), and the fiscal year and period whose dates hold the invoice date.
// Its inventory issuance issues the invoice's lines from the first warehouse.
// ZATCA's own servers cannot be had: sending an invoice records a ZATCA reporting operation for it with
// the status "reported", as if ZATCA had accepted it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElevatorApi
{
    using Row = Dictionary<string, object>;

    public sealed partial class ApiServer
    {
        private List<Row> T(string table) => _store.Table(table);
        private static string S(Row row, string key) => Convert.ToString(Store.Get(row, key));
        private static bool Is(Row row, string key, object value) => S(row, key) == Convert.ToString(value);
        private static bool Listed(Row row, string key, object id) =>
            ((Store.Get(row, key) as System.Collections.IEnumerable)?.Cast<object>() ?? new object[0]).Any(i => Convert.ToString(i) == Convert.ToString(id));

        /// <summary>Moves a record from one status to another, refusing any other start.</summary>
        private Func<Row, Row, Row, Answer> Move(string table, string from, string to, string refusal) => (row, body, user) =>
        {
            if (!Is(row, "status", from)) return Answer.Fail(422, refusal);
            row["status"] = to;
            return Answer.Ok(_store.Present(table, row));
        };

        private void AddRules()
        {
            _store.Extras["users"] = user =>
            {
                var roles = T("roles").Where(r => Listed(user, "role_ids", r["id"])).ToList();
                user["roles"] = roles;
                user["permissions"] = roles.SelectMany(r => ((System.Collections.IEnumerable)Store.Get(r, "permissions")).Cast<object>()).Distinct().ToList();
            };
            _store.Extras["warehouses"] = w => w["managers"] = T("users").Where(u => Listed(w, "manager_ids", u["id"])).Select(u => _store.Present("users", u)).ToList();
            _store.Extras["fiscal-years"] = y => y["accounting_periods"] = T("accounting-periods").Where(p => Is(p, "fiscal_year_id", y["id"])).ToList();
            _store.Extras["journal-entries"] = e =>
            {
                e["total_debit"] = Store.Children(e, "details").Sum(d => Store.Num(Store.Get(d, "debit_amount")));
                e["total_credit"] = Store.Children(e, "details").Sum(d => Store.Num(Store.Get(d, "credit_amount")));
            };
            _store.Extras["inventory-documents"] = d =>
            {
                d["warehouse_name"] = Store.Get(d, "from_warehouse_name") ?? Store.Get(d, "to_warehouse_name");
                d["items_count"] = Store.Children(d, "items").Count;
                foreach (var line in Store.Children(d, "items"))
                    if (!line.ContainsKey("total_cost")) line["total_cost"] = Store.Num(Store.Get(line, "quantity")) * Store.Num(Store.Get(line, "unit_cost"));
            };
            _store.Extras["treasuries"] = t => t["current_balance"] = TreasuryMoves(t).Select(m => m["balance_after"]).Last();
            _store.Extras["customer-invoices"] = i =>
            {
                i["contract_title"] = Store.Get(Store.Get(i, "customer_contract") as Row ?? new Row(), "title");
                foreach (var line in Store.Children(i, "items"))
                {
                    decimal net = Store.Num(Store.Get(line, "quantity")) * Store.Num(Store.Get(line, "unit_price")) - Store.Num(Store.Get(line, "discount_amount"));
                    line["tax_amount"] = net * Store.Num(Store.Get(line, "tax_rate")) / 100;
                    line["total"] = net + (decimal)line["tax_amount"];
                }
                Paid(i, "customer-payments", "customer_invoice_id");
                i["zatca_status"] = Store.Get(T("zatca-operations").LastOrDefault(o => Is(o, "customer_invoice_id", i["id"])) ?? new Row(), "status") ?? "not_sent";
            };
            _store.Extras["assets"] = a =>
            {
                a["accumulated_depreciation"] = T("asset-depreciations").Where(d => Is(d, "asset_id", a["id"])).Sum(d => Store.Num(d["amount"]));
                a["book_value"] = Store.Num(Store.Get(a, "cost")) - (decimal)a["accumulated_depreciation"];
            };
            _store.Extras["supplier-invoices"] = i => Paid(i, "supplier-payments", "supplier_invoice_id");

            _store.Checks["treasury-transfers"] = (t, errors) =>
            {
                if (S(t, "from_treasury_id") == S(t, "to_treasury_id")) errors["to_treasury_id"] = new[] { "The to_treasury_id and from_treasury_id must be different." };
            };
            _store.Extras["bank-accounts"] = a => a["balance"] = BankBalance(a, null);
            _store.Extras["bank-reconciliations"] = r =>
            {
                r["book_balance"] = BankBalance(_store.Find("bank-accounts", r["bank_account_id"]) ?? new Row(), Store.Date(r["statement_date"]));
                r["difference"] = Store.Num(r["statement_balance"]) - (decimal)r["book_balance"];
            };
            _reports["banking"] = q =>
            {
                DateTime? from = Store.Date(q["from"]), to = Store.Date(q["to"]);
                return T("bank-accounts").Select(a =>
                {
                    decimal opening = BankBalance(a, from?.AddDays(-1)), deposits = BankMoves(a, "bank-deposits", from, to), withdrawals = BankMoves(a, "bank-withdrawals", from, to);
                    return new Row
                    {
                        ["account_number"] = S(a, "account_number"), ["bank_name"] = S(_store.Find("banks", a["bank_id"]) ?? new Row(), "name"),
                        ["opening_balance"] = opening, ["deposits"] = deposits, ["withdrawals"] = withdrawals, ["closing_balance"] = opening + deposits - withdrawals,
                    };
                }).ToList();
            };
            _reports["purchasing"] = q =>
            {
                DateTime? from = Store.Date(q["from"]), to = Store.Date(q["to"]);
                return T("purchase-orders").Where(o => (from == null || Store.Date(Store.Get(o, "date")) >= from) && (to == null || Store.Date(Store.Get(o, "date")) <= to))
                    .GroupBy(o => S(o, "supplier_id")).Select(g => new Row
                    {
                        ["supplier_name"] = S(_store.Find("suppliers", g.Key) ?? new Row(), "name"), ["orders_count"] = g.Count(),
                        ["orders_total"] = g.Sum(o => Store.Num(Store.Get(o, "total_amount"))),
                    }).ToList();
            };
            _reports["zatca-dashboard"] = q =>
            {
                var operations = T("zatca-operations");
                int Count(string status) => operations.Where(o => Is(o, "status", status)).Select(o => S(o, "customer_invoice_id")).Distinct().Count();
                return new Row
                {
                    ["total_invoices"] = T("customer-invoices").Count, ["reported_invoices"] = Count("reported"), ["cleared_invoices"] = Count("cleared"),
                    ["failed_invoices"] = Count("failed"), ["recent_operations"] = operations.AsEnumerable().Reverse().Take(10).ToList(),
                };
            };
            _reports["cost-center-profit-loss"] = q => CostCenterProfitLoss(Store.Date(q["from"]), Store.Date(q["to"]));
            _actions["journal-entries/post"] = Move("journal-entries", "draft", "posted", "لا يمكن ترحيل إلا القيود المسودة");
            _actions["journal-entries/approve"] = Move("journal-entries", "posted", "approved", "لا يمكن اعتماد إلا القيود المرحلة");
            _actions["journal-entries/reject"] = Move("journal-entries", "posted", "rejected", "لا يمكن رفض إلا القيود المرحلة");
            _deleteGuards["journal-entries"] = e => Is(e, "status", "draft") ? null : "لا يمكن حذف إلا القيود المسودة";
            _actions["accounting-periods/close"] = Move("accounting-periods", "open", "closed", "الفترة مغلقة بالفعل");
            _actions["fiscal-years/status"] = (year, body, user) =>
            {
                year["status"] = Store.Get(body, "status");
                if (Is(year, "status", "closed"))
                    foreach (var period in T("accounting-periods").Where(p => Is(p, "fiscal_year_id", year["id"]))) period["status"] = "closed";
                return Answer.Ok(_store.Present("fiscal-years", year));
            };
            _actions["users/assign-role"] = (user, body, current) =>
            {
                var role = _store.Find("roles", Store.Get(body, "role_id"));
                if (role == null) return Answer.Fail(422, "The given data was invalid.", new Dictionary<string, object> { ["role_id"] = new[] { "The selected role_id is invalid." } });
                if (!Listed(user, "role_ids", role["id"])) user["role_ids"] = ((System.Collections.IEnumerable)Store.Get(user, "role_ids") ?? new object[0]).Cast<object>().Concat(new[] { role["id"] }).ToList();
                return Answer.Ok(_store.Present("users", user));
            };
            _actions["customer-invoices/send"] = (invoice, body, user) =>
            {
                invoice["status"] = "sent";
                _store.Insert("zatca-operations", new Row
                {
                    ["customer_invoice_id"] = invoice["id"], ["invoice_number"] = Store.Get(invoice, "invoice_number"), ["operation_type"] = "reporting",
                    ["status"] = "reported", ["message"] = "تم الإبلاغ عن الفاتورة",
                });
                return Answer.Ok(_store.Present("customer-invoices", invoice));
            };
            _actions["customer-invoices/journal-entry"] = InvoiceJournalEntry;
            _actions["customer-invoices/inventory-issuance"] = InvoiceIssuance;

            _reports["trial-balance"] = q => TrialBalance(_store.Find("fiscal-years", q["fiscal_year_id"]), _store.Find("accounting-periods", q["accounting_period_id"]));
            _reports["balance-sheet"] = q => Ledger(q["fiscal_year_id"], "asset", "liability", "equity");
            _reports["income-statement"] = q => Ledger(q["fiscal_year_id"], "revenue", "expense");
            _reports["stock-balances"] = q => StockBalances(q["warehouse_id"]);
            _reports["treasury"] = q =>
            {
                var treasury = _store.Find("treasuries", q["treasury_id"]);
                DateTime? from = Store.Date(q["from"]), to = Store.Date(q["to"]);
                var moves = treasury == null ? new List<Row>() : TreasuryMoves(treasury);
                bool Before(Row m) => Is(m, "transaction_type", "initial") || Store.Date(m["date"]) < from;
                var shown = moves.Where(m => (from == null || !Before(m)) && (to == null || Is(m, "transaction_type", "initial") || Store.Date(m["date"]) <= to)).ToList();
                decimal opening = shown.Count > 0 ? (decimal)shown[0]["balance_before"] : moves.Where(Before).Select(m => (decimal)m["balance_after"]).LastOrDefault();
                return new Row
                {
                    ["treasury"] = treasury == null ? null : _store.Present("treasuries", treasury),
                    ["opening_balance"] = opening,
                    ["closing_balance"] = shown.Count > 0 ? (decimal)shown.Last()["balance_after"] : opening,
                    ["transactions"] = shown,
                };
            };
        }

        /// <summary>An invoice's paid amount, from the payments against it, and what remains of its total.</summary>
        private void Paid(Row invoice, string payments, string invoiceKey)
        {
            decimal paid = T(payments).Where(p => Is(p, invoiceKey, invoice["id"])).Sum(p => Store.Num(p["amount"]));
            invoice["paid_amount"] = paid;
            invoice["remaining_amount"] = Store.Num(Store.Get(invoice, "total_amount")) - paid;
        }

        /// <summary>The sum of a bank account's deposits or withdrawals dated between two dates (either may be open).</summary>
        private decimal BankMoves(Row account, string table, DateTime? from, DateTime? to) =>
            T(table).Where(m => Is(m, "bank_account_id", Store.Get(account, "id")) && (from == null || Store.Date(Store.Get(m, "transaction_date")) >= from) && (to == null || Store.Date(Store.Get(m, "transaction_date")) <= to))
                .Sum(m => Store.Num(m["amount"]));

        /// <summary>A bank account's opening balance plus its deposits less its withdrawals up to a date.</summary>
        private decimal BankBalance(Row account, DateTime? to) =>
            Store.Num(Store.Get(account, "opening_balance")) + BankMoves(account, "bank-deposits", null, to) - BankMoves(account, "bank-withdrawals", null, to);

        /// <summary>A treasury's movements in date order, its opening balance first, each with the balance before and after.</summary>
        private List<Row> TreasuryMoves(Row treasury)
        {
            var moves = new List<Row>();
            void Add(Row source, string dateKey, string type, string amountKey, int sign) => moves.Add(new Row
            {
                ["date"] = S(source, dateKey), ["created_at"] = S(source, dateKey), ["transaction_type"] = type, ["transaction_id"] = source["id"],
                ["amount"] = Store.Num(Store.Get(source, amountKey)), ["sign"] = sign, ["description"] = Store.Get(source, "description"),
            });
            foreach (var d in T("treasury-deposits").Where(d => Is(d, "treasury_id", treasury["id"]) && !Is(d, "status", "rejected"))) Add(d, "deposit_date", "deposit", "amount", 1);
            foreach (var p in T("treasury-payments").Where(p => Is(p, "treasury_id", treasury["id"]))) Add(p, "payment_date", "payment", "amount", -1);
            foreach (var t in T("treasury-transfers").Where(t => Is(t, "from_treasury_id", treasury["id"]))) Add(t, "transfer_date", "transfer_out", "amount", -1);
            foreach (var t in T("treasury-transfers").Where(t => Is(t, "to_treasury_id", treasury["id"]))) Add(t, "transfer_date", "transfer_in", "amount", 1);
            moves = moves.OrderBy(m => Store.Date(m["date"]) ?? DateTime.MaxValue).ToList();
            moves.Insert(0, new Row { ["date"] = null, ["created_at"] = S(treasury, "created_at"), ["transaction_type"] = "initial", ["transaction_id"] = treasury["id"], ["amount"] = Store.Num(Store.Get(treasury, "initial_balance")), ["sign"] = 1, ["description"] = "رصيد افتتاحي" });
            decimal balance = 0;
            foreach (var m in moves)
            {
                m["balance_before"] = balance;
                m["balance_after"] = balance += (int)m["sign"] * (decimal)m["amount"];
            }
            return moves;
        }

        /// <summary>Per account, debits less credits of the lines of posted or approved entries dated in the year or period.</summary>
        private List<(Row account, decimal net)> AccountNets(Row year, Row period)
        {
            DateTime? from = Store.Date(Store.Get(period ?? year ?? new Row(), "start_date")), to = Store.Date(Store.Get(period ?? year ?? new Row(), "end_date"));
            return T("journal-entries")
                .Where(e => (Is(e, "status", "posted") || Is(e, "status", "approved")) && (from == null || Store.Date(e["entry_date"]) >= from) && (to == null || Store.Date(e["entry_date"]) <= to))
                .SelectMany(e => Store.Children(e, "details"))
                .GroupBy(d => S(d, "account_id"))
                .Select(g => (_store.Find("chart-of-accounts", g.Key) ?? new Row(), g.Sum(d => Store.Num(Store.Get(d, "debit_amount")) - Store.Num(Store.Get(d, "credit_amount")))))
                .OrderBy(a => S(a.Item1, "code")).ToList();
        }

        /// <summary>Per cost centre, the revenues and expenses of the lines of posted or approved entries dated between two dates that carry it.</summary>
        private List<Row> CostCenterProfitLoss(DateTime? from, DateTime? to)
        {
            var lines = T("journal-entries")
                .Where(e => (Is(e, "status", "posted") || Is(e, "status", "approved")) && (from == null || Store.Date(e["entry_date"]) >= from) && (to == null || Store.Date(e["entry_date"]) <= to))
                .SelectMany(e => Store.Children(e, "details")).Where(d => Store.Get(d, "cost_center_id") != null);
            return lines.GroupBy(d => S(d, "cost_center_id")).Select(g =>
            {
                var center = _store.Find("cost-centers", g.Key) ?? new Row();
                decimal Sum(string type, int sign) => g.Where(d => Is(_store.Find("chart-of-accounts", Store.Get(d, "account_id")) ?? new Row(), "type", type))
                    .Sum(d => sign * (Store.Num(Store.Get(d, "debit_amount")) - Store.Num(Store.Get(d, "credit_amount"))));
                decimal revenues = Sum("revenue", -1), expenses = Sum("expense", 1);
                return new Row { ["cost_center_code"] = S(center, "code"), ["cost_center_name"] = S(center, "name_ar"), ["revenues"] = revenues, ["expenses"] = expenses, ["profit"] = revenues - expenses };
            }).OrderBy(r => (string)r["cost_center_code"]).ToList();
        }

        private Row TrialBalance(Row year, Row period)
        {
            var balances = AccountNets(year, period).Select(a => new Row
            {
                ["account_id"] = Store.Get(a.account, "id"), ["account_code"] = S(a.account, "code"), ["account_name"] = S(a.account, "name"),
                ["debit_balance"] = Math.Max(a.net, 0), ["credit_balance"] = Math.Max(-a.net, 0),
            }).ToList();
            return new Row { ["balances"] = balances, ["total_debit"] = balances.Sum(b => (decimal)b["debit_balance"]), ["total_credit"] = balances.Sum(b => (decimal)b["credit_balance"]) };
        }

        /// <summary>The balances of the accounts of some types (debit-natured types count debits less credits, the others the reverse), with each type's total.</summary>
        private Row Ledger(string fiscalYearId, params string[] types)
        {
            var accounts = AccountNets(_store.Find("fiscal-years", fiscalYearId), null).Where(a => types.Contains(S(a.account, "type")))
                .Select(a => new Row
                {
                    ["account_code"] = S(a.account, "code"), ["account_name"] = S(a.account, "name"), ["type"] = S(a.account, "type"),
                    ["balance"] = S(a.account, "type") == "asset" || S(a.account, "type") == "expense" ? a.net : -a.net,
                }).ToList();
            var report = new Row { ["accounts"] = accounts };
            foreach (var (type, total) in new[] { ("asset", "total_assets"), ("liability", "total_liabilities"), ("equity", "total_equity"), ("revenue", "total_revenues"), ("expense", "total_expenses") })
                report[total] = accounts.Where(a => Is(a, "type", type)).Sum(a => (decimal)a["balance"]);
            report["net_income"] = (decimal)report["total_revenues"] - (decimal)report["total_expenses"];
            return report;
        }

        /// <summary>Per item, the quantity that approved documents leave (in one warehouse, or in all), valued at the average cost of what was received.</summary>
        private List<Row> StockBalances(string warehouseId)
        {
            var quantity = new Dictionary<string, decimal>();
            var received = new Dictionary<string, decimal[]>();
            foreach (var doc in T("inventory-documents").Where(d => Is(d, "status", "approved")))
                foreach (var line in Store.Children(doc, "items"))
                {
                    string item = S(line, "item_id"), type = S(doc, "type");
                    decimal n = Store.Num(Store.Get(line, "quantity"));
                    void Count(string warehouseKey, int sign)
                    {
                        if (warehouseId != null && S(doc, warehouseKey) != warehouseId) return;
                        quantity[item] = (quantity.TryGetValue(item, out var q) ? q : 0) + sign * n;
                    }
                    if (type == "issue" || type == "transfer") Count("from_warehouse_id", -1);
                    if (type != "issue") Count("to_warehouse_id", 1);
                    if (type != "issue" && type != "transfer")
                    {
                        if (!received.ContainsKey(item)) received[item] = new decimal[2];
                        received[item][0] += n;
                        received[item][1] += n * Store.Num(Store.Get(line, "unit_cost"));
                    }
                }
            return quantity.Select(p =>
            {
                var item = _store.Find("items", p.Key) ?? new Row();
                decimal cost = received.TryGetValue(p.Key, out var r) && r[0] != 0 ? r[1] / r[0] : 0;
                return new Row
                {
                    ["item_id"] = Store.Get(item, "id"), ["name"] = S(item, "name"), ["current_quantity"] = p.Value,
                    ["primary_unit_name"] = S(_store.Find("units", Store.Get(item, "primary_unit_id")) ?? new Row(), "name"),
                    ["unit_cost"] = cost, ["total_value"] = p.Value * cost,
                };
            }).ToList();
        }

        private Answer InvoiceJournalEntry(Row invoice, Row body, Row user)
        {
            Row Account(string code) => T("chart-of-accounts").FirstOrDefault(a => Is(a, "code", code));
            Row receivables = Account("1103"), sales = Account("4101"), vat = Account("2103");
            if (receivables == null || sales == null || vat == null)
                return Answer.Fail(422, "حسابات العملاء (1103) والمبيعات (4101) والضريبة (2103) غير معرفة في دليل الحسابات");
            decimal total = Store.Num(Store.Get(invoice, "total_amount")), tax = Store.Num(Store.Get(invoice, "tax_amount"));
            DateTime? date = Store.Date(Store.Get(invoice, "invoice_date"));
            bool Holds(Row r) => Store.Date(Store.Get(r, "start_date")) <= date && date <= Store.Date(Store.Get(r, "end_date"));
            Row year = T("fiscal-years").FirstOrDefault(Holds), period = T("accounting-periods").FirstOrDefault(p => year != null && Is(p, "fiscal_year_id", year["id"]) && Holds(p));
            Row Line(Row account, decimal debit, decimal credit) => new Row { ["account_id"] = account["id"], ["description"] = "فاتورة " + S(invoice, "invoice_number"), ["debit_amount"] = debit, ["credit_amount"] = credit };
            var entry = _store.Insert("journal-entries", new Row
            {
                ["reference_number"] = "JE-" + S(invoice, "invoice_number"), ["entry_date"] = Store.Get(invoice, "invoice_date"),
                ["description"] = "قيد فاتورة العميل " + S(invoice, "invoice_number"), ["status"] = "draft",
                ["fiscal_year_id"] = year?["id"], ["accounting_period_id"] = period?["id"],
                ["customer_invoice_id"] = invoice["id"], ["company_id"] = Store.Get(invoice, "company_id"), ["created_by"] = user["id"],
                ["details"] = new List<object> { Line(receivables, total, 0), Line(sales, 0, total - tax), Line(vat, 0, tax) },
            });
            return Answer.Ok(_store.Present("journal-entries", entry), 201);
        }

        private Answer InvoiceIssuance(Row invoice, Row body, Row user)
        {
            var warehouse = T("warehouses").FirstOrDefault();
            if (warehouse == null) return Answer.Fail(422, "لا يوجد مخزن للصرف منه");
            var document = _store.Insert("inventory-documents", new Row
            {
                ["document_number"] = "ISS-" + S(invoice, "invoice_number"), ["type"] = "issue", ["document_date"] = Store.Get(invoice, "invoice_date"),
                ["status"] = "draft", ["from_warehouse_id"] = warehouse["id"], ["recipient_name"] = Store.Get(_store.Find("customers", Store.Get(invoice, "customer_id")) ?? new Row(), "name"),
                ["notes"] = "صرف فاتورة العميل " + S(invoice, "invoice_number"), ["customer_invoice_id"] = invoice["id"], ["created_by"] = user["id"],
                ["items"] = Store.Children(invoice, "items").Select(i => (object)new Row { ["item_id"] = Store.Get(i, "item_id"), ["unit_id"] = Store.Get(i, "item_unit_id"), ["quantity"] = Store.Get(i, "quantity"), ["unit_cost"] = 0m }).ToList(),
            });
            return Answer.Ok(_store.Present("inventory-documents", document), 201);
        }
    }
}
