// Stand-in for Redemption, the COM library over Outlook's MAPI, which needs Outlook on Windows.
// Only the members that the program calls. A message store is one XML file: LogonPstStore opens
// or creates the file at the path given, and Logon opens the default profile's store,
// Redemption/DefaultProfile.xml under the user's application-data folder (~/.config under Mono).
// Saved items are written into that file; SaveAs with olVCard writes a contact as a vCard.
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Redemption
{
    public enum rdoStoreType { olStoreUnicode = 2 }

    public enum rdoDefaultFolders { olFolderContacts = 10 }

    public enum rdoItemType { olContactItem = 2, olDistributionListItem = 7 }

    public enum rdoSaveAsType { olVCard = 6 }

    public class RDOSession
    {
        public static readonly string DefaultStorePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Redemption", "DefaultProfile.xml");

        private RDOPstStore store;

        /// <summary>
        /// Redemption uses the format, display name, password and encryption arguments when it
        /// creates a store. This stub ignores all four.
        /// </summary>
        public RDOPstStore LogonPstStore(string path, rdoStoreType format, object displayName, object password, object encryption)
        {
            store = new RDOPstStore(path);
            return store;
        }

        /// <summary>
        /// Every argument is ignored and no dialog is ever shown. Redemption, by contrast, logs on
        /// to the named or default MAPI profile as these arguments direct.
        /// </summary>
        public void Logon(object profileName, object password, object showDialog, object newSession, object parentWindowHandle, object noMail)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DefaultStorePath));
            store = new RDOPstStore(DefaultStorePath);
            store.ValidateIPMTree();
        }

        public RDOFolder GetDefaultFolder(rdoDefaultFolders folder)
        {
            return store.GetDefaultFolder(folder);
        }

        public void Logoff()
        {
            store = null;
        }
    }

    public class RDOSessionClass : RDOSession
    {
    }

    public class RDOPstStore
    {
        private readonly string file;
        private readonly XDocument document;

        internal RDOPstStore(string path)
        {
            file = path;
            document = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("Store"));
            Write();
        }

        internal void Write()
        {
            document.Save(file);
        }

        public void ValidateIPMTree()
        {
            foreach (rdoDefaultFolders folder in Enum.GetValues(typeof(rdoDefaultFolders)))
            {
                if (FolderElement(folder) == null)
                {
                    document.Root.Add(new XElement("Folder", new XAttribute("Name", folder)));
                }
            }
            Write();
        }

        public RDOFolder GetDefaultFolder(rdoDefaultFolders folder)
        {
            XElement element = FolderElement(folder);
            if (element == null)
            {
                throw new InvalidOperationException("The store has no default folder " + folder);
            }
            return new RDOFolder(this, element);
        }

        private XElement FolderElement(rdoDefaultFolders folder)
        {
            return document.Root.Elements("Folder").FirstOrDefault(f => (string)f.Attribute("Name") == folder.ToString());
        }
    }

    public class RDOFolder
    {
        public readonly RDOItems Items;

        internal RDOFolder(RDOPstStore store, XElement element)
        {
            Items = new RDOItems(store, element);
        }
    }

    public class RDOItems
    {
        private readonly RDOPstStore store;
        private readonly XElement folder;

        internal RDOItems(RDOPstStore store, XElement folder)
        {
            this.store = store;
            this.folder = folder;
        }

        /// <summary>
        /// The new item is not in the folder until it is saved.
        /// </summary>
        public object Add(rdoItemType type)
        {
            if (type == rdoItemType.olDistributionListItem)
            {
                return new RDODistListItem(this);
            }
            return new RDOContactItem(this, null);
        }

        /// <summary>
        /// Takes a filter such as [Email1Address]="ann@example.com" and returns the first saved
        /// contact whose property has that value (an unset one counts as empty), else null.
        /// </summary>
        public object Find(string filter)
        {
            Match match = Regex.Match(filter, "^\\[(\\w+)\\]\\s*=\\s*\"(.*)\"$");
            if (!match.Success)
            {
                throw new ArgumentException("Filter not understood: " + filter);
            }
            XElement found = folder.Elements("Contact").FirstOrDefault(
                c => ((string)c.Attribute(match.Groups[1].Value) ?? "") == match.Groups[2].Value);
            return found == null ? null : new RDOContactItem(this, found);
        }

        internal void Save(XElement element)
        {
            if (element.Parent == null)
            {
                folder.Add(element);
            }
            store.Write();
        }
    }

    /// <summary>
    /// An item of a folder: one element whose attributes are its properties, written into the
    /// folder on Save.
    /// </summary>
    public abstract class RDOItem
    {
        private readonly RDOItems items;
        protected readonly XElement Element;

        internal RDOItem(RDOItems items, XElement element)
        {
            this.items = items;
            Element = element;
        }

        protected string Get([CallerMemberName] string name = null)
        {
            return (string)Element.Attribute(name);
        }

        protected void Set(string value, [CallerMemberName] string name = null)
        {
            Element.SetAttributeValue(name, value);
        }

        public void Save()
        {
            items.Save(Element);
        }
    }

    public class RDOContactItem : RDOItem
    {
        internal RDOContactItem(RDOItems items, XElement element)
            : base(items, element ?? new XElement("Contact"))
        {
        }

        public string FullName { get { return Get(); } set { Set(value); } }
        public string FirstName { get { return Get(); } set { Set(value); } }
        public string LastName { get { return Get(); } set { Set(value); } }
        public string Title { get { return Get(); } set { Set(value); } }
        public string Suffix { get { return Get(); } set { Set(value); } }
        public string NickName { get { return Get(); } set { Set(value); } }
        public string HomeAddress { get { return Get(); } set { Set(value); } }
        public string Email1Address { get { return Get(); } set { Set(value); } }
        public string Email1AddressType { get { return Get(); } set { Set(value); } }
        public string PrimaryTelephoneNumber { get { return Get(); } set { Set(value); } }
        public string BusinessTelephoneNumber { get { return Get(); } set { Set(value); } }
        public string HomeTelephoneNumber { get { return Get(); } set { Set(value); } }
        public string MobileTelephoneNumber { get { return Get(); } set { Set(value); } }
        public string BusinessFaxNumber { get { return Get(); } set { Set(value); } }
        public string PagerNumber { get { return Get(); } set { Set(value); } }
        public string BusinessAddressStreet { get { return Get(); } set { Set(value); } }
        public string BusinessAddressCity { get { return Get(); } set { Set(value); } }
        public string BusinessAddressPostalCode { get { return Get(); } set { Set(value); } }
        public string BusinessAddressCountry { get { return Get(); } set { Set(value); } }
        public string HomeAddressStreet { get { return Get(); } set { Set(value); } }
        public string HomeAddressCity { get { return Get(); } set { Set(value); } }
        public string HomeAddressState { get { return Get(); } set { Set(value); } }
        public string HomeAddressPostalCode { get { return Get(); } set { Set(value); } }
        public string HomeAddressCountry { get { return Get(); } set { Set(value); } }
        public string Department { get { return Get(); } set { Set(value); } }
        public string JobTitle { get { return Get(); } set { Set(value); } }
        public string CompanyName { get { return Get(); } set { Set(value); } }

        /// <summary>
        /// The type argument is ignored and a vCard is always written. Redemption instead writes
        /// the format that type names, such as a MSG file.
        /// </summary>
        public void SaveAs(string path, rdoSaveAsType type)
        {
            StringBuilder card = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            card.Append("N:" + string.Join(";", Escape(LastName), Escape(FirstName), "", Escape(Title), Escape(Suffix)) + "\r\n");
            card.Append("FN:" + Escape(FullName ?? string.Join(" ", new[] { FirstName, LastName }.Where(n => n != null))) + "\r\n");
            Line(card, "NICKNAME", NickName);
            Line(card, "EMAIL;TYPE=INTERNET", Email1Address);
            Line(card, "ORG", Escape(CompanyName) + (Department == null ? "" : ";" + Escape(Department)), false);
            Line(card, "TITLE", JobTitle);
            Line(card, "TEL;TYPE=WORK,PREF", PrimaryTelephoneNumber);
            Line(card, "TEL;TYPE=WORK", BusinessTelephoneNumber);
            Line(card, "TEL;TYPE=HOME", HomeTelephoneNumber);
            Line(card, "TEL;TYPE=CELL", MobileTelephoneNumber);
            Line(card, "TEL;TYPE=WORK,FAX", BusinessFaxNumber);
            Line(card, "TEL;TYPE=PAGER", PagerNumber);
            Address(card, "WORK", BusinessAddressStreet, BusinessAddressCity, null, BusinessAddressPostalCode, BusinessAddressCountry);
            Address(card, "HOME", HomeAddressStreet ?? HomeAddress, HomeAddressCity, HomeAddressState, HomeAddressPostalCode, HomeAddressCountry);
            card.Append("END:VCARD\r\n");
            File.WriteAllText(path, card.ToString(), new UTF8Encoding(false));
        }

        private static void Address(StringBuilder card, string type, params string[] parts)
        {
            if (parts.Any(p => p != null))
            {
                Line(card, "ADR;TYPE=" + type, ";;" + string.Join(";", parts.Select(Escape)), false);
            }
        }

        private static void Line(StringBuilder card, string name, string value, bool escape = true)
        {
            if (!string.IsNullOrEmpty(value))
            {
                card.Append(name + ":" + (escape ? Escape(value) : value) + "\r\n");
            }
        }

        private static string Escape(string value)
        {
            return value == null ? "" : Regex.Replace(value, "[\\\\,;]", "\\$0").Replace("\n", "\\n");
        }
    }

    public class RDODistListItem : RDOItem
    {
        internal RDODistListItem(RDOItems items)
            : base(items, new XElement("DistList"))
        {
        }

        public string To { get { return Get(); } set { Set(value); } }
        public string DLName { get { return Get(); } set { Set(value); } }

        public void AddContact(RDOContactItem contact)
        {
            Element.Add(new XElement("Member", new XAttribute("Name", contact.FullName ?? ""), new XAttribute("Email1Address", contact.Email1Address ?? "")));
        }
    }
}
