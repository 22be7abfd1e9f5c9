using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Xml;
using System.Security;
using QBXMLRP2Lib;

namespace DALNETEC
{
    /// <summary>
    /// The customer caches are static and shared by all callers until RefreshCustomerBalances
    /// clears them.
    /// </summary>
    public static class QuickBooksHelper
    {
        /// <summary>
        /// Holds all the balances for all the customers in "account number: balance" format.
        /// </summary>
        private static Dictionary<string, decimal> customerBalances;
        /// <summary>
        /// Holds all the sequence-ids for customers in "account number: listID" format, which
        /// is a numeric representation for the Unique number for our customer. No clue how
        /// this varies from the fullname, but if you select a string that holds your fullname
        /// for QB, as is, you get a Request Error, but with the ID you get in the QB it finds it.
        /// If you make a change to the customer such as changing an address, you may to update. QB
        /// has a populateSave Dialog which updates that info, but I cant get that to work for Mass Update.
        /// </summary>
        private static Dictionary<string, string> customerListIds;
        /// <summary>
        /// Tracks whether SendToQuickBooks should skip its readiness check because of multiple attemps
        /// at connecting to QB.
        /// </summary>
        private static bool multiAttempt = false;

        /// <summary>
        /// The central function that opens an RP Connection with QuickBooks. COM interop is used,
        /// illustratred by the guid that refereneces the binary existance of QuickBooks on this machine
        /// and how it communicates.
        /// </summary>
        /// <param name="qbXml">A string of a xml reprsentation of the request for QuickBooks</param>
        /// <returns></returns>
        public static string SendToQuickBooks(string qbXml)
        {
            // If you're not in a multi-Send, you'll still need to check it QB is running.
            if (!multiAttempt && !ShowIsQuickBooksReady()) { return null; }
            
            // Returns the raw response XML, or null when QuickBooks is not ready or a COM error
            // occurs. Other exceptions propagate after the finally block runs.
            RequestProcessor2 processor = null;
            string ticket = null;
            try
            {
                processor = new RequestProcessor2();
                processor.OpenConnection("", "BELMEVEL");
                ticket = processor.BeginSession("", QBFileMode.qbFileOpenDoNotCare);
                return processor.ProcessRequest(ticket, qbXml);
            } 
            catch (COMException e)
            {
                MessageBox.Show($"COM Error: {e.Message}");
                return null;
            }
            finally
            {
                // Always close the connection after the request
                try { if (ticket != null) processor.EndSession(ticket); } catch { }
                // The session is ended before the connection is closed. Failures in either call
                // are swallowed so the finally block does not throw.
                try { if (processor != null) processor.CloseConnection(); } catch { }

                
                // This makes the GC collect immediately and prevents memory leaks
                // COM objects need to be manually freed by GC.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                // The second Collect reclaims the COM wrappers whose finalizers ran during
                // WaitForPendingFinalizers.
                System.GC.Collect();
            }
        }
        /// <summary>
        /// Checks whether QuickBooks is ready to take requests and notifies the user
        /// when it is not.
        /// </summary>
        /// <returns>False if not ready</returns>
        public static bool ShowIsQuickBooksReady()
        {
            // Uses the silent check and adds the user-facing message when it fails.
            if (!IsQuickBooksReady()) {
                MessageBox.Show("QuickBooks not open or not available.\nPlease start QuickBooks and close any Modal Dialogs.", 
                                "Communication Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        // The QB memory leak issue caused QB to be running when in reality the 2 seconds
        // must have been too short, so assuming there was a leak.
        // So I don't know if this will prevent that.
        // Normally o wouldn't use wait() since that froze the UI thread, but all this is async,
        // and there's no other GUI modification needed here.
        public static bool IsQuickBooksReady()
        {
            bool result = false;
            // Blocks the calling thread for up to 750 ms. If the probe has not finished by then,
            // QuickBooks counts as not ready. The task is not cancelled and may still finish
            // later. result is read only after Wait reports completion.
            if (!Task.Run(() =>
            {
                RequestProcessor2 processor = null;
                string ticket = null;
                try
                {
                    processor = new RequestProcessor2();
                    processor.OpenConnection("", "BELMEVEL");
                    ticket = processor.BeginSession("", QBFileMode.qbFileOpenDoNotCare);
                    processor.EndSession(ticket);
                    processor.CloseConnection();
                    result = true;
                }
                catch (COMException e)
                {
                    string x = e.Message; // For Debugging
                    result = false;
                }
                finally
                {
                    // Always close the connection after the request
                    try { if (ticket != null) processor.EndSession(ticket); } catch { }
                    try { if (processor != null) processor.CloseConnection(); } catch { }


                    // This makes the GC collect immediately and prevents memory leaks
                    // COM objects need to be manually freed by GC.
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                }
            }).Wait(750))
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// Parsers a QuickBooks XML Res Req and returns an error if there is one.
        /// </summary>
        /// <param name="xmlResponse"></param>
        /// <param name="responseNodeName"></param>
        /// <returns></returns>
        public static string ParseAndGetError(string xmlResponse, string responseNodeName)
        {
            // SendToQuickBooks returns null when QuickBooks is not ready or a COM error occurs,
            // and that null is reported here as an error. A null return from this method means
            // success; every other outcome returns a message.
            if (string.IsNullOrEmpty(xmlResponse)) { return "Empty request sent to QuickBooks"; }
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlResponse);

                XmlNode responseNode = xmlDoc.SelectSingleNode($"//{responseNodeName}");
                if (responseNode == null)
                    return "QuickBooks communication error, no response node: " + responseNodeName;

                // A missing statusCode becomes "", which is not "0", so it is reported as an
                // error.
                string statusCode = responseNode.Attributes["statusCode"]?.Value ?? "";
                string statusMessage = responseNode.Attributes["statusMessage"]?.Value ?? "";

                if (statusCode != "0") { return $"QuickBooks error: {statusCode} - {statusMessage}"; }

                // The Ret node name is derived from the Rs node name, e.g. "CustomerAddRs" becomes
                // "CustomerAddRet". Replace changes every "Rs" in the name.
                XmlNode retNode = responseNode.SelectSingleNode(responseNodeName.Replace("Rs", "Ret"));
                if (retNode != null)
                {
                    foreach (XmlNode child in retNode.ChildNodes)
                    {
                        // Useful values
                        if (child.Name == "ListID") { }
                        else if (child.Name == "TxnID") { }
                        else if (child.Name == "Name") { }
                        else if (child.Name == "FullName") { }
                    }
                }
                return null; // success with no error
            }
            catch (Exception ex)
            {
                return "QuickBooks communication error: " + ex.Message;
            }
        }
        /// <summary>
        /// Attempts to send the QB Request, and perhaps is the most used method in this whole program.
        /// </summary>
        /// <param name="xml">The QB XML to send</param>
        /// <param name="responseNode">The XML node that will contain a response message or error</param>
        /// <returns>True if the request succeeded, false if an error was found</returns>
        public static bool TryAddSendingToQb(string xml, string responseNode)
        {
            // Makes SendToQuickBooks skip its readiness probe and message on every retry. It is
            // set back to false before returning.
            multiAttempt = true;
            int attempts = 3;
            string error = "Unknown error";
            // attempts-- > 0 tests before decrementing, so the loop sends at most three times (3,
            // 2, 1) and stops at the first success.
            while (error != null && attempts-- > 0)
            {
                error = ParseAndGetError(SendToQuickBooks(xml), responseNode);
                if (error != null) { System.Threading.Thread.Sleep(5); } //give QB a breather
            }
            // Only the last error is shown, once, after all attempts have failed.
            if (error != null)
            {
                MessageBox.Show(error, "QuickBooks Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            multiAttempt = false;
            return error == null;
        }
        public static void RefreshCustomerBalances()
        {
            // Clears both caches, so the next GetCustomerBalances or GetCustomerListIds call
            // queries QuickBooks again.
            customerBalances = null;
            customerListIds = null;
        }
        /// <summary>
        /// Builds an InvoiceAdd request. Elements are appended in the order the qbXML schema
        /// expects, so a new element belongs at its schema position, not simply at the end.
        /// </summary>
        public static string BuildInvoiceXml(Customer customer, string refNo, List<(string itemName, string description, int qty, decimal amount)> lineItems, DateTime postDate, DateTime dueDate, bool forPrint = false, Service serviceLoc = null, decimal? prevBal = null)
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"13.0\""));

            var qbxml = doc.CreateElement("QBXML");
            doc.AppendChild(qbxml);

            var msgsRq = doc.CreateElement("QBXMLMsgsRq");
            qbxml.AppendChild(msgsRq);
            msgsRq.SetAttribute("onError", "stopOnError");

            var invoiceAddRq = doc.CreateElement("InvoiceAddRq");
            msgsRq.AppendChild(invoiceAddRq);
            invoiceAddRq.SetAttribute("requestID", "2");

            var invoiceAdd = doc.CreateElement("InvoiceAdd");
            invoiceAddRq.AppendChild(invoiceAdd);

            // Customer Ref
            var customerRef = doc.CreateElement("CustomerRef");
            invoiceAdd.AppendChild(customerRef);
            // Returns null and builds no request when the account has no ListID or the ID map
            // could not be loaded. The customer is referenced by ListID, not by name.
            if (GetCustomerListIds()?.ContainsKey(customer.AcctNo) == true)
            {
                customerRef.AppendChild(doc.CreateElement("ListID")).InnerText = GetCustomerListIds()[customer.AcctNo];
            }
            else { return null; }

            // Template Ref
            var templateRef = doc.CreateElement("TemplateRef");
            invoiceAdd.AppendChild(templateRef);
            templateRef.AppendChild(doc.CreateElement("FullName")).InnerText = QbCfg.InvoiceTemplate;

            // Dates
            invoiceAdd.AppendChild(doc.CreateElement("TxnDate")).InnerText = postDate.ToString("yyyy-MM-dd");
            invoiceAdd.AppendChild(doc.CreateElement("RefNumber")).InnerText = refNo;
            if (serviceLoc != null)
            {
                // ShipAddress
                var shipAddress = doc.CreateElement("ShipAddress");
                invoiceAdd.AppendChild(shipAddress);
                shipAddress.AppendChild(doc.CreateElement("Addr1")).InnerText = serviceLoc.AddrNumber + " " + serviceLoc.AddrName;
                shipAddress.AppendChild(doc.CreateElement("Addr2")).InnerText = serviceLoc.Suffix;
                shipAddress.AppendChild(doc.CreateElement("City")).InnerText = CoCfg.City.ToUpper();
                shipAddress.AppendChild(doc.CreateElement("State")).InnerText = CoCfg.State;
                shipAddress.AppendChild(doc.CreateElement("PostalCode")).InnerText = CoCfg.Zip;
            }
            invoiceAdd.AppendChild(doc.CreateElement("DueDate")).InnerText = dueDate.ToString("yyyy-MM-dd");
            // The previous balance is carried in the FOB field as currency text formatted for the
            // current culture.
            invoiceAdd.AppendChild(doc.CreateElement("FOB")).InnerText = prevBal.HasValue ? prevBal.Value.ToString("C2") : null;
            invoiceAdd.AppendChild(doc.CreateElement("IsToBePrinted")).InnerText = forPrint ? "true" : "false";


            // Sales Tax Code Ref for Ship Address
            var salesTaxCodeRef = doc.CreateElement("CustomerSalesTaxCodeRef");
            invoiceAdd.AppendChild(salesTaxCodeRef);
            // The customer and every line use the sales tax code "NON".
            salesTaxCodeRef.AppendChild(doc.CreateElement("FullName")).InnerText = "NON";

            // The account number is also written to the Other field.
            invoiceAdd.AppendChild(doc.CreateElement("Other")).InnerText = customer.AcctNo;

            // Loop through line items
            foreach (var (itemName, description, qty, amount) in lineItems)
            {
                var lineAdd = doc.CreateElement("InvoiceLineAdd");
                invoiceAdd.AppendChild(lineAdd);

                var itemRef = doc.CreateElement("ItemRef");
                lineAdd.AppendChild(itemRef);
                itemRef.AppendChild(doc.CreateElement("FullName")).InnerText = itemName;

                lineAdd.AppendChild(doc.CreateElement("Desc")).InnerText = description;
                lineAdd.AppendChild(doc.CreateElement("Quantity")).InnerText = qty.ToString();
                lineAdd.AppendChild(doc.CreateElement("Amount")).InnerText = amount.ToString("F2");

                var salesTaxCodeRefLine = doc.CreateElement("SalesTaxCodeRef");
                lineAdd.AppendChild(salesTaxCodeRefLine);
                salesTaxCodeRefLine.AppendChild(doc.CreateElement("FullName")).InnerText = "NON"; // Per-line tax code
            }

            return doc.OuterXml;
        }
        /// <summary>
        /// Same layout as BuildInvoiceXml, but with no template, Addr2, due date or FOB, and never
        /// marked for printing.
        /// </summary>
        public static string BuildCreditMemoXml(Customer customer, string refNo, List<(string itemName, string description, int qty, decimal amount)> lineItems, DateTime postDate, Service serviceLoc = null)
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"13.0\""));

            var qbxml = doc.CreateElement("QBXML");
            doc.AppendChild(qbxml);

            var msgsRq = doc.CreateElement("QBXMLMsgsRq");
            qbxml.AppendChild(msgsRq);
            msgsRq.SetAttribute("onError", "stopOnError");

            var creditMemoAddRq = doc.CreateElement("CreditMemoAddRq");
            msgsRq.AppendChild(creditMemoAddRq);
            creditMemoAddRq.SetAttribute("requestID", "2");

            var creditMemoAdd = doc.CreateElement("CreditMemoAdd");
            creditMemoAddRq.AppendChild(creditMemoAdd);

            // Customer Ref
            var customerRef = doc.CreateElement("CustomerRef");
            creditMemoAdd.AppendChild(customerRef);
            if (GetCustomerListIds()?.ContainsKey(customer.AcctNo) == true)
            {
                customerRef.AppendChild(doc.CreateElement("ListID")).InnerText = GetCustomerListIds()[customer.AcctNo];
            }
            else { return null; }

            // Dates
            creditMemoAdd.AppendChild(doc.CreateElement("TxnDate")).InnerText = postDate.ToString("yyyy-MM-dd");
            creditMemoAdd.AppendChild(doc.CreateElement("RefNumber")).InnerText = refNo;
            if (serviceLoc != null)
            {
                // ShipAddress
                var shipAddress = doc.CreateElement("ShipAddress");
                creditMemoAdd.AppendChild(shipAddress);
                shipAddress.AppendChild(doc.CreateElement("Addr1")).InnerText = serviceLoc.AddrNumber + " " + serviceLoc.AddrName;
                shipAddress.AppendChild(doc.CreateElement("City")).InnerText = CoCfg.City.ToUpper();
                shipAddress.AppendChild(doc.CreateElement("State")).InnerText = CoCfg.State;
                shipAddress.AppendChild(doc.CreateElement("PostalCode")).InnerText = CoCfg.Zip;
            }
            creditMemoAdd.AppendChild(doc.CreateElement("IsToBePrinted")).InnerText = "false";


            // Sales Tax Code Ref for Ship Address
            var salesTaxCodeRef = doc.CreateElement("CustomerSalesTaxCodeRef");
            creditMemoAdd.AppendChild(salesTaxCodeRef);
            salesTaxCodeRef.AppendChild(doc.CreateElement("FullName")).InnerText = "NON";

            creditMemoAdd.AppendChild(doc.CreateElement("Other")).InnerText = customer.AcctNo;

            // Loop through line items
            foreach (var (itemName, description, qty, amount) in lineItems)
            {
                var lineAdd = doc.CreateElement("CreditMemoLineAdd");
                creditMemoAdd.AppendChild(lineAdd);

                var itemRef = doc.CreateElement("ItemRef");
                lineAdd.AppendChild(itemRef);
                itemRef.AppendChild(doc.CreateElement("FullName")).InnerText = itemName;

                lineAdd.AppendChild(doc.CreateElement("Desc")).InnerText = description;
                lineAdd.AppendChild(doc.CreateElement("Quantity")).InnerText = qty.ToString();
                lineAdd.AppendChild(doc.CreateElement("Amount")).InnerText = amount.ToString("F2");

                var salesTaxCodeRefLine = doc.CreateElement("SalesTaxCodeRef");
                lineAdd.AppendChild(salesTaxCodeRefLine);
                salesTaxCodeRefLine.AppendChild(doc.CreateElement("FullName")).InnerText = "NON"; // Per-line tax code
            }

            return doc.OuterXml;
        }
        public class Address
        {
            public string Addr1 { get; set; }
            public string Addr2 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string Zip { get; set; }
            public Address(string addr1,  string addr2, string city, string state, string zip)
            {
                this.Addr1 = addr1;
                this.Addr2 = addr2;
                this.City = city;
                this.State = state;
                this.Zip = zip;
            }
        }

        public static string AccountToQbXml(Account account, string qbFullname)
        {
            var doc = new XmlDocument();

            // XML Declaration
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));

            // Processing instruction for QBXML version
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"2.0\""));

            // Root QBXML element
            var qbxml = doc.CreateElement("QBXML");
            doc.AppendChild(qbxml);

            // QBXMLMsgsRq
            var msgsRq = doc.CreateElement("QBXMLMsgsRq");
            qbxml.AppendChild(msgsRq);
            msgsRq.SetAttribute("onError", "stopOnError");

            var customerAddRq = doc.CreateElement("CustomerAddRq");
            msgsRq.AppendChild(customerAddRq);
            customerAddRq.SetAttribute("requestID", "1");

            var customerAdd = doc.CreateElement("CustomerAdd");
            customerAddRq.AppendChild(customerAdd);

            AppendCommonCustomerElements(doc, customerAdd, account);

            return doc.OuterXml;
        }

        /// <summary>
        /// ListID and EditSequence must come before the other customer fields. EditSequence is
        /// added only when given, and GetCustomerIdentifiers can supply it.
        /// </summary>
        public static string AccountToQbXmlUpdate(Account account, string listID, string editSequence = null)
        {
            var doc = new XmlDocument();

            // XML Declaration
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));

            // Processing instruction for QBXML version
            doc.AppendChild(doc.CreateProcessingInstruction("qbxml", "version=\"2.0\""));

            // Root QBXML element
            var qbxml = doc.CreateElement("QBXML");
            doc.AppendChild(qbxml);

            // QBXMLMsgsRq
            var msgsRq = doc.CreateElement("QBXMLMsgsRq");
            qbxml.AppendChild(msgsRq);
            msgsRq.SetAttribute("onError", "stopOnError");

            // CustomerModRq for updates
            var customerModRq = doc.CreateElement("CustomerModRq");
            msgsRq.AppendChild(customerModRq);
            customerModRq.SetAttribute("requestID", "1");

            var customerMod = doc.CreateElement("CustomerMod");
            customerModRq.AppendChild(customerMod);

            // Add Key, ListID and EditSequence for CustomerMod
            var listId = doc.CreateElement("ListID");
            listId.InnerText = listID;
            customerMod.AppendChild(listId);
            if (!string.IsNullOrEmpty(editSequence))
            {
                var editSeq = doc.CreateElement("EditSequence");
                editSeq.InnerText = editSequence;
                customerMod.AppendChild(editSeq);
            }

            AppendCommonCustomerElements(doc, customerMod, account);

            return doc.OuterXml;
        }
        
        private static void AppendCommonCustomerElements(XmlDocument doc, XmlElement parent, Account account)
        {
            // Building a Customer applies the uppercase and length limits to the names and makes
            // the Name value of at most 41 characters that ends in the account number.
            Customer self = new Customer(account.First, account.Middle, account.Last, account.AcctNo, new Address(account.Address1, account.Address2, account.City, account.State, account.Zip));

            // Name
            parent.AppendChild(doc.CreateElement("Name")).InnerText = self.FullName;
            parent.AppendChild(doc.CreateElement("FirstName")).InnerText = self.First;
            parent.AppendChild(doc.CreateElement("MiddleName")).InnerText = self.Middle;
            parent.AppendChild(doc.CreateElement("LastName")).InnerText = self.Last;
            // Bill To Address
            var billTo = doc.CreateElement("BillAddress");
            // Addr1 of the bill-to address holds the person's name, built from the unmodified
            // account names, so the street lines move down to Addr2 and Addr3.
            billTo.AppendChild(doc.CreateElement("Addr1")).InnerText = Customer.ToBillToName(account.First, account.Middle, account.Last);
            billTo.AppendChild(doc.CreateElement("Addr2")).InnerText = self.BillTo.Addr1;
            billTo.AppendChild(doc.CreateElement("Addr3")).InnerText = self.BillTo.Addr2;
            billTo.AppendChild(doc.CreateElement("City")).InnerText = self.BillTo.City;
            billTo.AppendChild(doc.CreateElement("State")).InnerText = self.BillTo.State;
            billTo.AppendChild(doc.CreateElement("PostalCode")).InnerText = self.BillTo.Zip;
            parent.AppendChild(billTo);
            // Phone info
            parent.AppendChild(doc.CreateElement("Phone")).InnerText = account.CellPhone;
            parent.AppendChild(doc.CreateElement("AltPhone")).InnerText = account.HomePhone;
            // Account
            parent.AppendChild(doc.CreateElement("AccountNumber")).InnerText = account.AcctNo;
        }

        /// <summary>
        /// This returns all the possible Customers that are available to obtain stats for as BELMEVEL
        /// Customers. This does not include the metadata that ties tougherther the BELMEVEL Customer's
        /// "Address" and "Association" which is unique (among this generic customer list--
        /// that means each of these customers information may have ties to many BELMEVEL Customers.)
        /// </summary>
        /// <returns></returns>
        public static List<Customer> GetAllQbCustomers()
        {
            // This query returns at most 10000 customers.
            string requestXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><?qbxml version=\"16.0\"?><QBXML><QBXMLMsgsRq onError=\"stopOnError\"><CustomerQueryRq><MaxReturned>10000</MaxReturned></CustomerQueryRq></QBXMLMsgsRq></QBXML>";
            List<Customer> customers = new List<Customer> { };
            string response = SendToQuickBooks(requestXml);
            if (string.IsNullOrEmpty(response)) { return customers; }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(response);
            foreach (XmlNode custRet in xmlDoc.SelectNodes("//CustomerRet"))
            {
                var name = custRet.SelectSingleNode("FullName")?.InnerText ?? ""; // Sometimes - "Last First", Sometimes- "Last. First" Custom naming like " - " and generic anything.
                var first = custRet.SelectSingleNode("FirstName")?.InnerText ?? "";
                var middle = custRet.SelectSingleNode("MiddleName")?.InnerText ?? "";
                var last = custRet.SelectSingleNode("LastName")?.InnerText ?? "";
                var acctNo = custRet.SelectSingleNode("AccountNumber")?.InnerText; // This IS the BELMEVEL Account Number
                // AccountNumber may hold several comma-separated account numbers, and one Customer
                // is made per number, all sharing the same FullName. The pieces are not trimmed. A
                // customer without an AccountNumber yields one entry with AcctNo "".
                string[] allAccountIds = acctNo != null ? acctNo.Split(',') : new string[] { "" };
                foreach (string acctId in allAccountIds) {
                    // First, Middle and Last go through the property setters, so they are
                    // uppercased and shortened.
                    Customer insert = new Customer(name, acctId);
                    insert.First = first;
                    insert.Middle = middle;
                    insert.Last = last;
                    customers.Add(insert);
                }
            }
            return customers;
        }

        /// <summary>
        /// Returns the list of all QB Item Services which is the majority of the Items.
        /// There are other "Types" like inventory or who knows what else, but "service" was very
        /// prominent. If you need others or "Any" type, you need to keep parsing to include the
        /// tags in the Return from QB restricting Service types only. 
        /// </summary>
        /// <returns></returns>
        public static List<string> GetItemNames()
        {
            string requestXml = "<?xml version=\"1.0\"?>\r\n" +
                                "<?qbxml version=\"13.0\"?>\r\n" +
                                "<QBXML>\r\n" +
                                "  <QBXMLMsgsRq onError=\"stopOnError\">\r\n" +
                                "    <ItemQueryRq>\r\n" +
                                "      <MaxReturned>1000</MaxReturned>\r\n" +
                                "    </ItemQueryRq>\r\n" +
                                "  </QBXMLMsgsRq>\r\n" +
                                "</QBXML>";
            // Only service items are returned; other item types in the response are ignored.
            return ParseNamesFromResponse(SendToQuickBooks(requestXml), "ItemServiceRet");
        }

        /// <summary>
        /// Returns a list of Templates that QB uses on it's invoices, credit memos, etc.
        /// If you print the contents of SendToQuickBooks to see what the programmer types are,
        /// they're quite human-readable. This should work for "Determine Item Names" or "Item Ids."
        /// </summary>
        /// <returns></returns>
        public static List<string> GetTemplateNames()
        {
            string requestXml = "<?xml version=\"1.0\"?>\r\n" +
                                "<?qbxml version=\"13.0\"?>\r\n" +
                                "<QBXML>\r\n" +
                                "    <QBXMLMsgsRq onError=\"stopOnError\">\r\n" +
                                "    <TemplateQueryRq>\r\n" +
                                "        <IncludeRetElement>ListID</IncludeRetElement>\r\n" +
                                "        <IncludeRetElement>Name</IncludeRetElement>\r\n" +
                                "    </TemplateQueryRq>\r\n" +
                                "    </QBXMLMsgsRq>\r\n" +
                                "</QBXML>";
            return ParseNamesFromResponse(SendToQuickBooks(requestXml), "TemplateRet");
        }

        public static List<string> ParseNamesFromResponse(string xml, string tagName)
        {
            var names = new List<string>();
            if (string.IsNullOrWhiteSpace(xml)) { return names; }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            // GetElementsByTagName matches the tag at any depth. Names are trimmed, and a blank
            // response gives an empty list.
            foreach (XmlNode srvcRet in doc.GetElementsByTagName(tagName))
            {
                var nameNode = srvcRet.SelectSingleNode("Name");
                if (nameNode != null) { names.Add(nameNode.InnerText.Trim()); }
            }
            return names;
        }
        //simple
        public static List<Customer> GetMissingCustomers(List<Customer> customers)
        {
            // If QuickBooks returns nothing, the list is empty and every given customer is
            // reported missing. Contains compares by AcctNo only.
            List<Customer> dbCustomers = GetAllQbCustomers();
            List<Customer> missing = new List<Customer>();

            foreach (var c in customers)
                if (!dbCustomers.Contains(c))// Equals has been overridden in Customer
                    missing.Add(c);

            return missing;
        }

        public static List<Customer> GetAccountsAsQbCustomers()
        {
            List<Customer> customers = DatabaseHelper.QueryAllCustomersFromRoutes(null);
            return customers;
        }

        public static Dictionary<string,decimal> GetCustomerBalances()
        {
            // Cached after the first successful query. When QuickBooks is not ready, null is
            // returned and nothing is cached. An empty response returns an empty dictionary, which
            // is not cached either.
            if (customerBalances != null) { return customerBalances; }
            if (!IsQuickBooksReady()) { return null; }
            string requestXml = @"<?xml version=""1.0"" encoding=""utf-8""?><?qbxml version=""16.0""?>
                                <QBXML>
                                  <QBXMLMsgsRq onError=""stopOnError"">
                                    <CustomerQueryRq>
                                      <MaxReturned>10000</MaxReturned>
                                      <IncludeRetElement>FullName</IncludeRetElement>
                                      <IncludeRetElement>Balance</IncludeRetElement>
                                      <IncludeRetElement>AccountNumber</IncludeRetElement>
                                    </CustomerQueryRq>
                                  </QBXMLMsgsRq>
                                </QBXML>";
            var result = new Dictionary<string, decimal> { };
            string response = SendToQuickBooks(requestXml);
            if (string.IsNullOrEmpty(response)) { return result; }
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(response);
            foreach (XmlNode custRet in xmlDoc.SelectNodes("//CustomerRet"))
            {
                var acctNo = custRet.SelectSingleNode("AccountNumber")?.InnerText ?? ""; //but we need their AccountNumber-->which is the DALNETEC customer.AcctNo<-- instead. Even names
                if (decimal.TryParse(custRet.SelectSingleNode("Balance")?.InnerText ?? "0", out decimal balance))
                {
                    result[acctNo] = balance;
                }
            }
            customerBalances = result;
            return result;
        }
        public static Dictionary<string, string> GetCustomerListIds()
        {
            // Cached like GetCustomerBalances, except that an empty response returns null here.
            // That null also makes the invoice and credit memo builders return null.
            if (customerListIds != null) { return customerListIds; }
            if (!IsQuickBooksReady()) { return null; }
            string requestXml = @"<?xml version=""1.0"" encoding=""utf-8""?><?qbxml version=""16.0""?>
                                <QBXML>
                                  <QBXMLMsgsRq onError=""stopOnError"">
                                    <CustomerQueryRq>
                                      <MaxReturned>10000</MaxReturned>
                                      <IncludeRetElement>ListID</IncludeRetElement>
                                      <IncludeRetElement>AccountNumber</IncludeRetElement>
                                    </CustomerQueryRq>
                                  </QBXMLMsgsRq>
                                </QBXML>";
            var result = new Dictionary<string, string> { };
            string response = SendToQuickBooks(requestXml);
            if (string.IsNullOrEmpty(response)) { return null; }
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(response);
            foreach (XmlNode custRet in xmlDoc.SelectNodes("//CustomerRet"))
            {
                var ListID = custRet.SelectSingleNode("ListID")?.InnerText ?? "0";
                var acctNo = custRet.SelectSingleNode("AccountNumber")?.InnerText ?? ""; //but we need their AccountNumber-->which is the DALNETEC customer.AcctNo<-- instead. Even names
                // Each comma-separated account number maps to the same ListID. A missing ListID is
                // stored as "0", and a later customer with the same number overwrites an earlier
                // one.
                foreach (string acctId in acctNo.Split(','))
                    result[acctId] = ListID;
            }
            customerListIds = result;
            return result;
        }
        /// <summary>
        /// True until GetCustomerBalances succeeds, and true again after RefreshCustomerBalances.
        /// </summary>
        public static bool IsCustomerBalanceNull()
        {
            return customerBalances == null;
        }
        /// <summary>
        /// Useful for Editing. When you update a Customer in QB, it requires you use
        /// a Special <a href="https://developer.intuit.com/app/developer/qbdesktop/docs/learn/learn-about-data-accuracy">edit sequence that can becoming glitchy.</a>
        /// This can be obtained from the CustomerListSingleto RET
        /// In addition, you may need the ListId, which is the fundamental id in QB.
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns>The ListID and EditSequence of the customer, or nulls if not found.</returns>
        public static (string, string) GetCustomerIdentifiers(string fullName)
        {
            // The name is escaped with SecurityElement.Escape so characters such as & and < cannot
            // break the request. Only the first CustomerRet is used, and (null, null) means no
            // response or no match.
            string response = SendToQuickBooks($"<?xml version=\"1.0\" encoding=\"utf-8\"?><?qbxml version=\"16.0\"?><QBXML><QBXMLMsgsRq onError=\"stopOnError\"><CustomerQueryRq><FullName>{SecurityElement.Escape(fullName)}</FullName></CustomerQueryRq></QBXMLMsgsRq></QBXML>");
            if (string.IsNullOrEmpty(response)) { return (null, null); }
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(response);
            var customerRet = xmlDoc.SelectSingleNode("//CustomerRet");
            if (customerRet == null) { return (null, null); }
            var listID = customerRet.SelectSingleNode("ListID")?.InnerText;
            // The ListID is the unique identified.
            var editSequence = customerRet.SelectSingleNode("EditSequence")?.InnerText;
            return (listID, editSequence);
        }
    }
}
