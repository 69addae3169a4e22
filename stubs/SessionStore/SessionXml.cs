// Stand-in for the record format of the external patient database: clients and sessions as XML.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using ZenveNo.DatabaseInterface;

namespace SessionStore
{
    /// <summary>
    /// Writes and reads the XML of a client and of a session with its settings and tests (both
    /// as Base64). An exported session carries its client inside.
    /// </summary>
    internal static class SessionXml
    {
        private const string DateFormat = "o";

        public static XElement ClientToXml(IClient client)
        {
            return new XElement("Client",
                new XAttribute("UniqueId", client.UniqueId),
                new XAttribute("CreateDate", client.CreateDate.ToString(DateFormat, CultureInfo.InvariantCulture)),
                new XAttribute("FirstName", client.FirstName ?? string.Empty),
                new XAttribute("LastName", client.LastName ?? string.Empty),
                new XAttribute("BirthDate", client.BirthDate.ToString(DateFormat, CultureInfo.InvariantCulture)),
                new XAttribute("Gender", (int)client.Gender),
                new XAttribute("Address1", client.Address1 ?? string.Empty),
                new XAttribute("Address2", client.Address2 ?? string.Empty),
                new XAttribute("City", client.City ?? string.Empty),
                new XAttribute("ZipCode", client.ZipCode ?? string.Empty),
                new XAttribute("County", client.County ?? string.Empty),
                new XAttribute("Telephone1", client.Telephone1 ?? string.Empty),
                new XAttribute("Telephone2", client.Telephone2 ?? string.Empty),
                new XAttribute("PersonNumber", client.PersonNumber ?? string.Empty));
        }

        public static StoredClient ClientFromXml(XElement element)
        {
            var client = new StoredClient(
                int.Parse((string)element.Attribute("UniqueId"), CultureInfo.InvariantCulture),
                ParseDate((string)element.Attribute("CreateDate")));
            client.FirstName = (string)element.Attribute("FirstName");
            client.LastName = (string)element.Attribute("LastName");
            client.BirthDate = ParseDate((string)element.Attribute("BirthDate"));
            client.Gender = (Gender)int.Parse((string)element.Attribute("Gender"), CultureInfo.InvariantCulture);
            client.Address1 = (string)element.Attribute("Address1");
            client.Address2 = (string)element.Attribute("Address2");
            client.City = (string)element.Attribute("City");
            client.ZipCode = (string)element.Attribute("ZipCode");
            client.County = (string)element.Attribute("County");
            client.Telephone1 = (string)element.Attribute("Telephone1");
            client.Telephone2 = (string)element.Attribute("Telephone2");
            client.PersonNumber = (string)element.Attribute("PersonNumber");
            return client;
        }

        public static StoredClinic ClinicFromXml(XElement element)
        {
            return new StoredClinic
            {
                UniqueId = (string)element.Attribute("UniqueId"),
                Name = (string)element.Attribute("Name"),
                CompanyNumber = (string)element.Attribute("CompanyNumber"),
                Address1 = (string)element.Attribute("Address1"),
                Address2 = (string)element.Attribute("Address2"),
                City = (string)element.Attribute("City"),
                ZipCode = (string)element.Attribute("ZipCode"),
                State = (string)element.Attribute("State"),
                County = (string)element.Attribute("County"),
                CountryId = (string)element.Attribute("CountryId"),
                Telephone = (string)element.Attribute("Telephone"),
                FaxNumber = (string)element.Attribute("FaxNumber"),
                Email = (string)element.Attribute("Email"),
                CreateDate = (string)element.Attribute("CreateDate"),
                UpdateDate = (string)element.Attribute("UpdateDate")
            };
        }

        /// <summary>
        /// The session as XML; the client is written inside when one is given.
        /// </summary>
        public static XDocument SessionToXml(ISession session, IClient client)
        {
            var root = new XElement("Session",
                new XAttribute("Module", session.Module.ToString()),
                new XAttribute("Name", session.Name ?? string.Empty),
                new XAttribute("CreateDate", session.CreateDate.ToString(DateFormat, CultureInfo.InvariantCulture)));
            if (client != null)
                root.Add(ClientToXml(client));
            root.Add(new XElement("Settings", Convert.ToBase64String(ReadAll(session.Settings))));
            foreach (ITest test in session.Tests)
                root.Add(new XElement("Test", new XAttribute("Name", test.Name ?? string.Empty),
                    Convert.ToBase64String(ReadAll(test.Data))));
            return new XDocument(root);
        }

        /// <summary>
        /// Reads a stored session file; the session belongs to the client given.
        /// </summary>
        public static StoredSession ReadSession(string path, IClient client)
        {
            var session = FromXml(XDocument.Load(path).Root, client);
            session.FilePath = path;
            return session;
        }

        /// <summary>
        /// Reads an exported session file with the client written inside it.
        /// </summary>
        public static StoredSession ReadExport(string path, out StoredClient client)
        {
            XElement root = XDocument.Load(path).Root;
            XElement clientElement = root.Element("Client");
            client = clientElement == null ? null : ClientFromXml(clientElement);
            return FromXml(root, client);
        }

        private static StoredSession FromXml(XElement root, IClient client)
        {
            var session = new StoredSession(
                (ModuleId)Enum.Parse(typeof(ModuleId), (string)root.Attribute("Module")),
                ParseDate((string)root.Attribute("CreateDate")),
                client);
            session.Name = (string)root.Attribute("Name");
            var tests = new List<ITest>();
            foreach (XElement test in root.Elements("Test"))
                tests.Add(new StoredTest((string)test.Attribute("Name"), Convert.FromBase64String(test.Value)));
            session.SetContent(Convert.FromBase64String((string)root.Element("Settings") ?? string.Empty), tests);
            return session;
        }

        private static DateTime ParseDate(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        /// The whole stream from its start; its position is left as it was.
        /// </summary>
        private static byte[] ReadAll(Stream stream)
        {
            long position = stream.Position;
            stream.Position = 0;
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            stream.Position = position;
            return copy.ToArray();
        }
    }
}
