// Stand-in for the QuickBooks Desktop SDK request processor (QBXMLRP2Lib.RequestProcessor2, COM), which
// can't run here: answers the program's qbXML requests from a company file (XML), see README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;

namespace QBXMLRP2Lib
{
    public class RequestProcessor2
    {
        private static readonly object fileLock = new object();
        private bool connected;
        private string sessionTicket;
        private string companyPath;

        /// <summary>
        /// appID and appName are ignored and nothing is contacted; the real OpenConnection connects
        /// to QuickBooks Desktop.
        /// </summary>
        public void OpenConnection(string appID, string appName)
        {
            connected = true;
        }

        // The company file stands for the company open in QuickBooks: with none, QuickBooks is not open.
        public string BeginSession(string qbFile, QBFileMode openMode)
        {
            if (!connected)
                throw new COMException("OpenConnection has not been called.", unchecked((int)0x80040404));
            // openMode is ignored; an empty qbFile falls back to the DALNETEC_QB environment
            // variable, then to QuickBooks/company.xml beside the program, and the file read is
            // XML, not a QuickBooks company file.
            string path = !string.IsNullOrEmpty(qbFile) ? qbFile
                : Environment.GetEnvironmentVariable("DALNETEC_QB") is string env && env != "" ? env
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickBooks", "company.xml");
            if (!File.Exists(path))
                throw new COMException("Could not start QuickBooks.", unchecked((int)0x80040408));
            companyPath = path;
            sessionTicket = Guid.NewGuid().ToString("B");
            return sessionTicket;
        }

        public string ProcessRequest(string ticket, string inputRequest)
        {
            if (sessionTicket == null || ticket != sessionTicket)
                throw new COMException("The ticket parameter is invalid.", unchecked((int)0x80040402));
            var request = new XmlDocument();
            try { request.LoadXml(inputRequest); }
            catch (XmlException) { request = null; }
            var msgs = request?.SelectSingleNode("/QBXML/QBXMLMsgsRq") as XmlElement;
            var rqs = msgs?.ChildNodes.OfType<XmlElement>().ToList();
            // Only the seven request types that CompanyFile.Answers lists are taken here; any
            // other type makes the whole message set fail with the parse error, though QuickBooks
            // answers many more types.
            if (rqs == null || rqs.Any(r => !CompanyFile.Answers(r.Name)))
                throw new COMException("QuickBooks found an error when parsing the provided XML text stream.", unchecked((int)0x80040400));

            lock (fileLock)
            {
                var company = new CompanyFile(companyPath);
                var reply = new XmlDocument();
                reply.AppendChild(reply.CreateXmlDeclaration("1.0", null, null));
                var msgsRs = reply.AppendChild(reply.CreateElement("QBXML")).AppendChild(reply.CreateElement("QBXMLMsgsRs"));
                // Any onError value but continueOnError stops at the first error, rollbackOnError
                // included: requests answered before it stay saved here, where QuickBooks rolls
                // them back.
                bool stopOnError = msgs.GetAttribute("onError") != "continueOnError";
                foreach (XmlElement rq in rqs)
                {
                    var rs = reply.CreateElement(rq.Name.Substring(0, rq.Name.Length - 2) + "Rs");
                    if (rq.HasAttribute("requestID")) rs.SetAttribute("requestID", rq.GetAttribute("requestID"));
                    msgsRs.AppendChild(rs);
                    company.Answer(rq, rs);
                    if (stopOnError && rs.GetAttribute("statusSeverity") == "Error") break;
                }
                if (company.Changed) company.Save();
                return reply.OuterXml;
            }
        }

        public void EndSession(string ticket)
        {
            if (ticket == sessionTicket) sessionTicket = null;
        }

        public void CloseConnection()
        {
            sessionTicket = null;
            connected = false;
        }
    }

    // The company file: <Company> holding <ItemService>, <Template>, <Customer>, and the <Invoice> and
    // <CreditMemo> transactions added through the program. List elements carry their qbXML fields.
    internal class CompanyFile
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly string path;
        private readonly XmlDocument doc = new XmlDocument();
        private long lastId = 0x80000000;
        public bool Changed;

        public static bool Answers(string rq) =>
            new[] { "CustomerQueryRq", "CustomerAddRq", "CustomerModRq", "InvoiceAddRq", "CreditMemoAddRq", "ItemQueryRq", "TemplateQueryRq" }.Contains(rq);

        public CompanyFile(string path)
        {
            this.path = path;
            try { doc.Load(path); }
            catch (Exception e) when (e is XmlException || e is IOException)
            {
                throw new COMException("Could not open the company file: " + e.Message, unchecked((int)0x80040408));
            }
            foreach (XmlElement id in doc.SelectNodes("//ListID|//TxnID"))
            {
                string hex = id.InnerText.Split('-')[0];
                if (long.TryParse(hex, NumberStyles.HexNumber, Inv, out long n) && n > lastId) lastId = n;
            }
            // Lists written by hand get the ids QuickBooks would have given them
            foreach (XmlElement e in List("Customer").Concat(List("ItemService")).Concat(List("Template")))
            {
                if (e["ListID"] == null) { e.PrependChild(Field("ListID", NewId())); Changed = true; }
                if (e["EditSequence"] == null) { e.InsertAfter(Field("EditSequence", Now().ToString(Inv)), e["ListID"]); Changed = true; }
                if (e.Name == "Customer" && e["Balance"] == null) { e.AppendChild(Field("Balance", "0.00")); Changed = true; }
            }
        }

        public void Save() => doc.Save(path);

        public void Answer(XmlElement rq, XmlElement rs)
        {
            switch (rq.Name)
            {
                case "CustomerQueryRq": Query(rq, rs, "Customer", "CustomerRet"); break;
                case "ItemQueryRq": Query(rq, rs, "ItemService", "ItemServiceRet"); break;
                case "TemplateQueryRq": Query(rq, rs, "Template", "TemplateRet"); break;
                case "CustomerAddRq": CustomerAdd(rq["CustomerAdd"], rs); break;
                case "CustomerModRq": CustomerMod(rq["CustomerMod"], rs); break;
                case "InvoiceAddRq": TxnAdd(rq["InvoiceAdd"], rs, "Invoice", "Invoice", 1); break;
                case "CreditMemoAddRq": TxnAdd(rq["CreditMemoAdd"], rs, "CreditMemo", "Credit Memo", -1); break;
            }
            if (!rs.HasAttribute("statusCode")) Status(rs, 0, "Status OK");
        }

        private void Query(XmlElement rq, XmlElement rs, string kind, string retName)
        {
            // Only ListID, FullName, MaxReturned and IncludeRetElement narrow the query; other
            // filters QuickBooks reads, such as ActiveStatus or NameFilter, are ignored, so
            // without those four every element of the kind is returned.
            var ids = Texts(rq, "ListID");
            var names = Texts(rq, "FullName");
            var include = Texts(rq, "IncludeRetElement");
            IEnumerable<XmlElement> found = List(kind);
            if (ids.Count > 0) found = found.Where(e => ids.Contains(Text(e, "ListID")));
            else if (names.Count > 0) found = found.Where(e => names.Any(n => SameName(n, Text(e, "Name"))));
            if (int.TryParse(Text(rq, "MaxReturned"), out int max)) found = found.Take(max);
            var list = found.ToList();
            if (list.Count == 0)
            {
                Status(rs, 1, "A query request did not find a matching object in QuickBooks");
                return;
            }
            foreach (var e in list) rs.AppendChild(Ret(e, retName, rs.OwnerDocument, include));
        }

        private void CustomerAdd(XmlElement add, XmlElement rs)
        {
            string name = Text(add, "Name") ?? "";
            if (ByName("Customer", name) != null)
            {
                Status(rs, 3100, $"The name \"{name}\" of the list element is already in use.");
                return;
            }
            var c = doc.CreateElement("Customer");
            c.AppendChild(Field("ListID", NewId()));
            c.AppendChild(Field("EditSequence", Now().ToString(Inv)));
            // Request fields are copied as given, unchecked against the qbXML schema, and the
            // returned CustomerRet keeps their order and lacks TimeCreated, TimeModified and the
            // other fields QuickBooks fills in.
            foreach (XmlElement f in add.ChildNodes.OfType<XmlElement>()) c.AppendChild(doc.ImportNode(f, true));
            c.AppendChild(Field("Balance", "0.00"));
            doc.DocumentElement.AppendChild(c);
            Changed = true;
            rs.AppendChild(Ret(c, "CustomerRet", rs.OwnerDocument));
        }

        private void CustomerMod(XmlElement mod, XmlElement rs)
        {
            string listId = Text(mod, "ListID");
            var c = List("Customer").FirstOrDefault(e => Text(e, "ListID") == listId);
            if (c == null)
            {
                Status(rs, 3120, $"Object \"{listId}\" specified in the request cannot be found.");
                return;
            }
            string editSeq = Text(mod, "EditSequence");
            if (editSeq != Text(c, "EditSequence"))
            {
                Status(rs, 3200, $"The provided edit sequence \"{editSeq}\" is out-of-date.");
                return;
            }
            string name = Text(mod, "Name");
            var holder = name == null ? null : ByName("Customer", name);
            if (holder != null && holder != c)
            {
                Status(rs, 3100, $"The name \"{name}\" of the list element is already in use.");
                return;
            }
            foreach (XmlElement f in mod.ChildNodes.OfType<XmlElement>().Where(f => f.Name != "ListID" && f.Name != "EditSequence"))
            {
                var copy = doc.ImportNode(f, true);
                if (c[f.Name] != null) c.ReplaceChild(copy, c[f.Name]);
                else c.InsertBefore(copy, c["Balance"]);
            }
            long.TryParse(editSeq, out long old);
            c["EditSequence"].InnerText = Math.Max(old + 1, Now()).ToString(Inv);
            Changed = true;
            rs.AppendChild(Ret(c, "CustomerRet", rs.OwnerDocument));
        }

        // An invoice (sign 1) raises the customer's balance by the sum of its lines, a credit memo (-1) lowers it.
        private void TxnAdd(XmlElement add, XmlElement rs, string kind, string label, int sign)
        {
            var cust = ByRef("Customer", add["CustomerRef"]);
            if (cust == null)
            {
                BadRef(rs, "Customer", add["CustomerRef"], label);
                return;
            }
            if (add["TemplateRef"] != null && ByRef("Template", add["TemplateRef"]) == null)
            {
                BadRef(rs, "Template", add["TemplateRef"], label);
                return;
            }
            var lines = add.ChildNodes.OfType<XmlElement>().Where(e => e.Name == kind + "LineAdd").ToList();
            decimal total = 0;
            foreach (var line in lines)
            {
                if (line["ItemRef"] != null && ByRef("ItemService", line["ItemRef"]) == null)
                {
                    BadRef(rs, "Item", line["ItemRef"], label);
                    return;
                }
                // A line's amount comes only from its Amount field, 0 when it is missing or
                // unreadable, where QuickBooks works it out from Quantity and Rate.
                decimal.TryParse(Text(line, "Amount"), NumberStyles.Number, Inv, out decimal amount);
                total += amount;
            }
            decimal.TryParse(Text(cust, "Balance"), NumberStyles.Number, Inv, out decimal balance);
            cust["Balance"].InnerText = (balance + sign * total).ToString("F2", Inv);

            var txn = doc.CreateElement(kind);
            txn.AppendChild(Field("TxnID", NewId()));
            foreach (XmlElement f in add.ChildNodes.OfType<XmlElement>())
            {
                var copy = doc.CreateElement(f.Name == kind + "LineAdd" ? kind + "LineRet" : f.Name);
                foreach (XmlNode n in f.ChildNodes) copy.AppendChild(doc.ImportNode(n, true));
                if (f.Name == "CustomerRef" && copy["FullName"] == null) copy.AppendChild(Field("FullName", Text(cust, "Name")));
                txn.AppendChild(copy);
            }
            txn.AppendChild(Field("Subtotal", total.ToString("F2", Inv)));
            doc.DocumentElement.AppendChild(txn);
            Changed = true;
            // The returned transaction holds only the request's fields, TxnID and Subtotal,
            // without TxnNumber, TimeCreated and the other fields QuickBooks computes.
            rs.AppendChild(Ret(txn, kind + "Ret", rs.OwnerDocument));
        }

        private void BadRef(XmlElement rs, string what, XmlElement reference, string label)
        {
            string value = Text(reference, "ListID") ?? Text(reference, "FullName") ?? "";
            Status(rs, 3140, $"There is an invalid reference to QuickBooks {what} \"{value}\" in the {label}.");
        }

        private static void Status(XmlElement rs, int code, string message)
        {
            rs.SetAttribute("statusCode", code.ToString(Inv));
            rs.SetAttribute("statusSeverity", code <= 1 ? "Info" : "Error");
            rs.SetAttribute("statusMessage", message);
        }

        // A copy of a stored element as the qbXML ...Ret, list elements with FullName (no sub-lists: the Name)
        private static XmlElement Ret(XmlElement e, string retName, XmlDocument to, List<string> include = null)
        {
            var ret = to.CreateElement(retName);
            foreach (XmlElement f in e.ChildNodes.OfType<XmlElement>())
            {
                var fields = new List<XmlElement> { f };
                if (f.Name == "Name" && e["FullName"] == null)
                {
                    var full = e.OwnerDocument.CreateElement("FullName");
                    full.InnerText = f.InnerText;
                    fields.Add(full);
                }
                foreach (var g in fields.Where(g => include == null || include.Count == 0 || include.Contains(g.Name)))
                    ret.AppendChild(to.ImportNode(g, true));
            }
            return ret;
        }

        private IEnumerable<XmlElement> List(string kind) => doc.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => e.Name == kind);

        private XmlElement ByName(string kind, string name) => List(kind).FirstOrDefault(e => SameName(name, Text(e, "Name")));

        private XmlElement ByRef(string kind, XmlElement reference)
        {
            if (reference == null) return null;
            string id = Text(reference, "ListID");
            return id != null ? List(kind).FirstOrDefault(e => Text(e, "ListID") == id) : ByName(kind, Text(reference, "FullName"));
        }

        // QuickBooks names are unique without regard to case
        private static bool SameName(string a, string b) => a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        private static string Text(XmlElement e, string field) => e?[field]?.InnerText;

        private static List<string> Texts(XmlElement e, string field) => e.ChildNodes.OfType<XmlElement>().Where(f => f.Name == field).Select(f => f.InnerText).ToList();

        private XmlElement Field(string name, string value)
        {
            var f = doc.CreateElement(name);
            f.InnerText = value;
            return f;
        }

        private string NewId() => $"{++lastId:X8}-{Now()}";

        private static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }
}
