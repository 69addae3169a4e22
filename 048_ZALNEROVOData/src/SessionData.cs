using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using ZenveNo.DatabaseInterface;
using ZenveNo.XmlTools;

namespace ZALNERO.VO.Data
{
	/// <summary>
	/// A session is either the actual one, created in memory, or one built from a stored ISession
	/// record and loaded from it once.
	/// </summary>
	public class SessionData
	{
		private DateTime _createDateTime;
		private bool _IsActualSession;
		private TestDataSet testDataSet;
		private Guid _Guid;
		private string report;
		private bool _DataInitialized;
		private ISession _sessionDB;

		#region |   Constructor   |
		/// <summary>
		/// Constructor for a new Session.
		/// </summary>
		public SessionData()
		{
			this.testDataSet = new TestDataSet();
			this._Guid = Guid.Empty;
			this.report = string.Empty;
			this._IsActualSession = true;
			this._createDateTime = DateTime.Now;
			this._Guid=Guid.NewGuid();
		}

		/// <summary>
		/// Constructor from Database Session.
		/// </summary>
		/// <param name="dbSession"></param>
		public SessionData(object dbSession)
		{
			this.testDataSet = new TestDataSet();
			this._Guid = Guid.Empty;
			this.report = string.Empty;

			// With a null record, IsActualSession stays false and the creation time stays
			// DateTime.MinValue.
			if (dbSession == null)
				return;

			this._IsActualSession = false;

			this._createDateTime = ((ISession)dbSession).CreateDate;
			this.report = "";
			this._Guid = Guid.NewGuid();
			try
			{
				ISession _dbSession = ((ISession)dbSession);
				this.Load(_dbSession);
			}
			catch (InvalidCastException)
			{
				throw new Exception("Error. The Type of Session is not correct. \nIs: " + dbSession.GetType() + "\nShoud be:" + typeof(ISession));
			}

		}
		#endregion

		#region |   Properties    |
		/// <summary>
		/// if ContainData return true if and only if this.Report!="" or ( this.testDataSet !=null && this.testDataSet.ContainData).
		/// </summary>
		public bool ContainData
		{
			get
			{
				if (this.Report != "")
					return true;
				if (this.TestDataSet != null && this.TestDataSet.ContainData)
					return true;
				return false;
			}
		}

		/// <summary>
		/// The property whitch return  this._guid;
		/// </summary>
		public Guid Guid
		{
			get { return this._Guid; }
		}

		/// <summary>
		/// The property whitch return this._sessionDB;
		/// </summary>
		public ISession ISession
		{
			get { return this._sessionDB; }
		}

		/// <summary>
		/// The property whitch return and set the string report.
		/// </summary>
		public string Report
		{
			get { return this.report; }
			set { this.report = value; }
		}

		/// <summary>
		/// The property whitch return this._createDateTime.
		/// </summary>
		public DateTime CreateDateTime
		{
			get { return this._createDateTime; }
		}

		/// <summary>
		/// The property whitch return and set this.testDataSet.
		/// </summary>
		public TestDataSet TestDataSet
		{
			get { return this.testDataSet; }
			set { this.testDataSet = value; }
		}

		public bool DataInitialized
		{
			get { return this._DataInitialized; }
		}

		/// <summary>
		/// The property whitch return this.IsActualSession.
		/// </summary>
		public bool IsActualSession
		{
			get { return this._IsActualSession; }
		}
		#endregion

		#region |   Methods       |
		/// <summary>
		/// Only the creation time and the record are taken here; the report and tests wait for
		/// Load().
		/// </summary>
		public void LoadSessionDatesOnly(ISession iSession)
		{
            this._createDateTime = iSession.CreateDate;
			this._sessionDB = iSession;
		}

		/// <summary>
		/// Load the Test info from Database to this.TestDataSet and the report.
		/// </summary>
		public void Load()
		{
			ISession _dbSession = this._sessionDB;

			// The actual session has no stored record behind it, so loading into it is refused.
			if (this._IsActualSession == true)
				throw new InvalidOperationException("Error. Can't load because this is the ActualSession.");

			if (this._DataInitialized == true)
				throw new InvalidOperationException("Warning. The data is already initialized.");

			if (_dbSession == null)
				return;

			// The flag is set before anything is read, so a Load that fails part way still blocks
			// any later Load on this instance.
			this._DataInitialized = true;
			_dbSession.Load();
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			System.IO.StreamReader sr = new System.IO.StreamReader(_dbSession.Settings);
            // The position is reset before ReadToEnd so the whole settings stream is read even if
            // earlier code left it at the end.
            _dbSession.Settings.Position = 0;
            string xmlString = sr.ReadToEnd();
			// An empty settings stream leaves the report and Guid as they were and loads no tests,
			// yet the data still counts as initialized.
			if (xmlString == "") return;
			xmlDoc.LoadXml(xmlString);
			XmlElement docClass = xmlDoc.DocumentElement;

			// The cast needs Tests to be a List<ITest>; any other collection type throws
			// InvalidCastException.
			List<ITest> childTest = (List<ITest>)_dbSession.Tests;

			this._IsActualSession = false;

            string reportText = XmlHelper.ReadValue(docClass, "Report", "");
            if (reportText != string.Empty)
                this.report = XmlHelper.Base64Decode(reportText);

            // The stored Guid replaces the newly generated one, so a session keeps the same
            // identity across save and load.
            if (XmlHelper.SelectSingleNode(docClass, "Guid") != null)
                this._Guid = new Guid(XmlHelper.SelectSingleNode(docClass, "Guid").InnerText);

			foreach (ITest childTestItem in childTest)
			{
				XmlDocument xmlTestDoc = new XmlDocument();
				xmlTestDoc.XmlResolver = null;

				childTestItem.Data.Position = 0;
				xmlTestDoc.Load(childTestItem.Data);
				XmlElement testClass = xmlTestDoc.DocumentElement;
				XmlNode memBlockNode = null;

				// Test results are read from the "Data" child of the root's last child, so the
				// stored test XML must keep that block as the final element.
				memBlockNode = testClass.LastChild;

				string testDB_Name = childTestItem.Name;

				XmlElement testDataElement = XmlHelper.SelectSingleNode((XmlElement)memBlockNode, "Data");

				// Tests with other names, or without a Data element, are skipped without error.
				if (testDataElement != null && testDB_Name != null)
					switch (testDB_Name)
					{
						case "PictureIA":
							{
								testDataSet.ImageDataFromXML(testDataElement);
								break;
							}
						case "PrimaryIA":
							{
								testDataSet.VideoDataFromXML(testDataElement);
								break;
							}
					}
			}
		}

		/// <summary>
		/// Load the Test info from Database to this.TestDataSet and the report.
		/// </summary>
		/// <param name="iSession">The Session to load.</param>
		public void Load(ISession iSession)
		{
			if (this._IsActualSession == true)
				throw new InvalidOperationException("Error. Can't load because this is the ActualSession.");

			if (this._DataInitialized == true)
				throw new InvalidOperationException("Warning. The data is already initialized.");

			this._DataInitialized = true;

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			System.IO.StreamReader sr = new System.IO.StreamReader(iSession.Settings);
            iSession.Settings.Position = 0;
            string xmlString = sr.ReadToEnd();
			if (xmlString == "") return;
			xmlDoc.LoadXml(xmlString);
			XmlElement docClass = xmlDoc.DocumentElement;

			this._createDateTime = iSession.CreateDate;
			List<ITest> childTest = (List<ITest>)iSession.Tests;

			this._IsActualSession = false;
			// Unlike Load(), this overload needs a Report element; without one the InnerText
			// access fails.
			string tempGuid = XmlHelper.SelectSingleNode(docClass, "Report").InnerText;
  
			if (XmlHelper.SelectSingleNode(docClass, "Guid") != null)
			    this._Guid = new Guid(XmlHelper.SelectSingleNode(docClass, "Guid").InnerText);

			if (tempGuid != string.Empty)
                this.report = XmlHelper.Base64Decode(tempGuid);

			foreach (ITest childTestItem in childTest)
			{
				XmlDocument xmlTestDoc = new XmlDocument();
				xmlTestDoc.XmlResolver = null;

				childTestItem.Data.Position = 0;
				xmlTestDoc.Load(childTestItem.Data);
				XmlElement testClass = xmlTestDoc.DocumentElement;
				XmlNode memBlockNode = null;

				memBlockNode = testClass.LastChild;

				string testDB_Name = childTestItem.Name;

				XmlElement testDataElement = XmlHelper.SelectSingleNode((XmlElement)memBlockNode, "Data");

				if (testDataElement != null && testDB_Name != null)
					switch (testDB_Name)
					{
						case "PictureIA":
							{
								testDataSet.ImageDataFromXML(testDataElement);
								break;
							}
						case "PrimaryIA":
							{
								testDataSet.VideoDataFromXML(testDataElement);
								break;
							}
					}
			}
		}

		/// <summary>
		/// Save the session into iSession.
		/// </summary>
		/// <param name="temporaryXmlDoc">XmlDocument, temporary variable.</param>
		/// <param name="destinationISession">ISession, were will be saved.</param>
		public void Save(XmlDocument temporaryXmlDoc, ISession destinationISession)
		{
			XmlElement docClass = null;
			try
			{
				docClass = temporaryXmlDoc.DocumentElement;
				CultureInfo myCulture = new CultureInfo("es-ES");
				XmlElement reportNode = XmlHelper.AddElement(docClass, "Report");
				// The report is stored in Base64, and both Load overloads decode it, so any text
				// survives inside the XML.
				reportNode.InnerText = XmlHelper.base64Encode(Report);
				XmlElement guidNode = XmlHelper.AddElement(docClass, "Guid");
				guidNode.InnerText = Guid.ToString();
				{
					Stream settingsStream = destinationISession.Settings;
					// Truncating before writing keeps a shorter document from leaving old trailing
					// bytes in the stream.
					settingsStream.SetLength(0);
					temporaryXmlDoc.Save(settingsStream);
				}
				// The settings content is cleared from the caller's document once written, and
				// each test is then built in a fresh "MyClass" document.
				temporaryXmlDoc.DocumentElement.RemoveAll();

				temporaryXmlDoc = XmlHelper.CreateDocument("MyClass");

				ITest testdb;
				if (this.testDataSet.ImageData)
				{
					testDataSet.ImageDataToXML(temporaryXmlDoc);

					// An existing test record with this name is reused and overwritten, so
					// repeated saves do not add duplicate "PictureIA" entries.
					if ((testdb = ((List<ITest>)destinationISession.Tests).Find(delegate(ITest o) { return o.Name == "PictureIA"; })) == null)
						testdb = destinationISession.NewTest("PictureIA");
					System.IO.Stream stream2 = testdb.Data;
					stream2.SetLength(0);
					temporaryXmlDoc.Save(stream2);
				}

				if (this.testDataSet.VideoData)
				{
					testDataSet.VideoDataToXML(temporaryXmlDoc);

					// Same reuse rule for "PrimaryIA"; a test whose flag is false is neither
					// written nor removed, so its earlier stored data stays.
					if ((testdb = ((List<ITest>)destinationISession.Tests).Find(delegate(ITest o) { return o.Name == "PrimaryIA"; })) == null)
						testdb = destinationISession.NewTest("PrimaryIA");
					System.IO.Stream stream3 = testdb.Data;
					stream3.SetLength(0);
					temporaryXmlDoc.Save(stream3);
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Saves the session into the given destination session.
		/// </summary>
		/// <param name="temporaryXmlDoc">XmlDocument, temporary variable.</param>
		/// <param name="destinationISession">ISession, were will be saved.</param>
		public void Update(XmlDocument temporaryXmlDoc, ISession destinationISession)
		{
			Save(temporaryXmlDoc, destinationISession);
		}

		/// <summary>
		/// Returns the creation date and time, or the current session text for the actual session.
		/// </summary>
		public override string ToString()
		{
			// Stored sessions are labelled by creation time in the current culture's format, and
			// the actual session by a resource text.
			if (!this._IsActualSession)
				return this._createDateTime.ToString();
			else
				return ZALNERO.VO.Common.Resource.textCurrentSession;
		}
		#endregion


	}
}
