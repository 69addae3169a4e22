/*
 * Keeps general settings backed by an XML manifest that sits under an install folder. LoadSettings
 * records that folder and takes one element from the manifest, which is then exposed as
 * ReportTemplatesElement. SaveSettings and the LastActiveProtocol setter each reload the manifest
 * from disk, change one element and write the whole file back. LoadSettings must run first,
 * because every manifest read and write builds its path from the installPath it stores. The
 * element handed out belongs to a document that is not kept, so SaveSettings imports a copy of it
 * before putting it back on disk.
 */
namespace ZALNERO.VO.SettingsData
{
	using ZenveNo.XmlTools;
	using System;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml;

	public class GeneralSettings
	{
		/// <summary>
		/// Stays Guid.Empty until the setter receives a non-empty value; LoadSettings does not read
		/// it back from the manifest.
		/// </summary>
		private Guid lastActiveProtocol;
		/// <summary>
		/// Set only by LoadSettings; manifest paths are this value joined by plain concatenation to
		/// an EncodedStrings entry, so before LoadSettings runs the path is that entry alone.
		/// </summary>
		private string installPath;
		private XmlElement reportTemplatesElement;
		private bool protectSettings;

		[MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralSettings()
        {
            this.lastActiveProtocol = Guid.Empty;
            this.installPath = "";
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private XmlDocument LoadManifest()
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(this.installPath + EncodedStrings.Get(0));
            }
            catch (InvalidDataException)
            {
                throw;
            }
            catch (FileNotFoundException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            return document;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveManifest(XmlDocument manifestDoc)
        {
            try
            {
                // Failures are rewrapped as a plain Exception carrying only the message, so
                // callers cannot catch IOException from here.
                manifestDoc.Save(this.installPath + EncodedStrings.Get(44));
            }
            catch (IOException exception1)
            {
                throw new Exception(exception1.Message);
            }
            catch (Exception exception2)
            {
                throw new Exception(exception2.Message);
            }
        }

		public bool ProtectSettings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.protectSettings;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.protectSettings = value;
			}
		}

		public Guid LastActiveProtocol
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.lastActiveProtocol;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Guid.Empty is ignored: the field keeps its old value and the manifest is neither
				// read nor written.
				if (value != Guid.Empty)
				{
					// The field changes before the manifest is read, so if loading or saving
					// throws, memory holds the new value while the file keeps the old one.
					this.lastActiveProtocol = value;
					XmlDocument manifestDoc = this.LoadManifest();
					try
					{
						XmlElement element = XmlHelper.SelectSingleNode(manifestDoc.DocumentElement, EncodedStrings.Get(88));
						if (element != null)
						{
							// Guid.ToString gives the hyphenated 36-character form; if the element
							// is missing, the file is still saved, unchanged.
							element.InnerXml = this.lastActiveProtocol.ToString();
						}
					}
					catch (FileNotFoundException exception1)
					{
						throw new Exception(exception1.Message);
					}
					try
					{
						this.SaveManifest(manifestDoc);
					}
					catch (IOException exception2)
					{
						throw new Exception(exception2.Message);
					}
				}
			}
		}

		public XmlElement ReportTemplatesElement
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.reportTemplatesElement;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.reportTemplatesElement = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public bool LoadSettings(string installPath)
        {
            this.installPath = installPath;
            XmlDocument manifestDoc = this.LoadManifest();
            try
            {
                XmlElement documentElement = manifestDoc.DocumentElement;
                if (documentElement != null)
                {
                    // The selected node stays tied to a document that is not kept, so edits made
                    // through the property reach disk only via SaveSettings.
                    this.reportTemplatesElement = XmlHelper.SelectSingleNode(documentElement, EncodedStrings.Get(172));
                }
            }
            catch (FileNotFoundException exception1)
            {
                throw new Exception(exception1.Message);
            }
            // Always true; every failure surfaces as an exception instead.
            return true;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSettings()
        {
            XmlDocument manifestDoc = this.LoadManifest();
            try
            {
                XmlElement documentElement = manifestDoc.DocumentElement;
                if ((documentElement != null) && (this.reportTemplatesElement != null))
                {
                    // A deep copy owned by the freshly loaded document is needed, because
                    // ReplaceChild rejects a node that belongs to another document.
                    XmlNode newChild = manifestDoc.ImportNode(this.reportTemplatesElement, true);
                    documentElement.ReplaceChild(newChild, XmlHelper.SelectSingleNode(documentElement, EncodedStrings.Get(206)));
                }
            }
            catch (FileNotFoundException exception1)
            {
                throw new Exception(exception1.Message);
            }
            try
            {
                this.SaveManifest(manifestDoc);
            }
            catch (IOException exception2)
            {
                throw new Exception(exception2.Message);
            }
        }
	}
}
