/*
 * Holds a set of options (print layout id, video folder, video and image resolution, deinterlace
 * and stroke flags) and stores most of them in an XML file under PathSingleton.Instance.Path. Save
 * merges the current values into the existing file, or builds a new document when there is none,
 * updating each element in place or adding it. Load reads whichever elements exist and falls back
 * to defaults for the missing ones. Both methods catch every exception and drop it, so a failed
 * read or write only shows as unchanged fields or an unchanged file.
 */
namespace ZALNERO.VO.SettingsData
{
	using ZenveNo.XmlTools;
	using ZALNERO.VO.Common;
	using System;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Xml;

	public class ProtocolSetup
	{
		private string videoLocation;
		private string printLayoutGuid;
		/// <summary>
		/// Starts as the zero value of Resolutions, the same value Load uses when the element is
		/// missing.
		/// </summary>
		private Resolutions imageResolution;
		private Resolutions videoResolution;
		private bool deinterlace;
		/// <summary>
		/// Neither Save nor Load in this class writes or reads it, so it lives only in memory.
		/// </summary>
		private bool hideStroke;

		[MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDefaultVideoLocation()
        {
            // Used by Load when the settings file is absent; it only sets the property and writes
            // nothing to disk.
            this.VideoLocation = PathSingleton.Instance.Path + EncodedStrings.Get(268);
        }

		public bool HideStroke
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.hideStroke;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.hideStroke = value;
			}
		}

		public bool Deinterlace
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.deinterlace;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.deinterlace = value;
			}
		}

		public Resolutions ImageResolution
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.imageResolution;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.imageResolution = value;
			}
		}

		public Resolutions VideoResolution
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.videoResolution;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.videoResolution = value;
			}
		}

		public string PrintLayoutGuid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.printLayoutGuid;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.printLayoutGuid = value;
			}
		}

		public string VideoLocation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.videoLocation;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.videoLocation = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void Save()
        {
            // The whole save runs inside a catch-all, so a missing folder, a locked file or an XML
            // error ends the save without telling the caller.
            try
            {
                XmlElement element;
                XmlDocument document = new XmlDocument();
                // An existing file is loaded so that elements not handled below survive the
                // rewrite; otherwise XmlHelper.CreateDocument builds a fresh document.
                if (File.Exists(PathSingleton.Instance.Path + EncodedStrings.Get(292)))
                {
                    document.Load(PathSingleton.Instance.Path + EncodedStrings.Get(336));
                }
                else
                {
                    document = XmlHelper.CreateDocument(EncodedStrings.Get(380), "", EncodedStrings.Get(408));
                }
                // Each setting follows the same pattern: reuse the element when found and
                // overwrite its text, else add a child under the root, so repeated saves do not
                // duplicate elements.
                if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(414))) == null)
                {
                    XmlHelper.AddElement(document.DocumentElement, EncodedStrings.Get(448), this.PrintLayoutGuid);
                }
                else
                {
                    element.InnerText = this.PrintLayoutGuid;
                }
                if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(482))) == null)
                {
                    XmlHelper.AddElement(document.DocumentElement, EncodedStrings.Get(512), this.VideoLocation);
                }
                else
                {
                    element.InnerText = this.VideoLocation;
                }
                if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(542))) == null)
                {
                    // Enum ToString writes the member name, which Load parses back with
                    // case-sensitive Enum.Parse, so renaming a Resolutions member breaks files
                    // saved earlier.
                    XmlHelper.AddElement(document.DocumentElement, EncodedStrings.Get(576), this.VideoResolution.ToString());
                }
                else
                {
                    element.InnerText = this.VideoResolution.ToString();
                }
                if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(610))) == null)
                {
                    XmlHelper.AddElement(document.DocumentElement, EncodedStrings.Get(644), this.ImageResolution.ToString());
                }
                else
                {
                    element.InnerText = this.ImageResolution.ToString();
                }
                if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(678))) == null)
                {
                    // bool.ToString yields "True" or "False"; Load lowercases the text before
                    // comparing it.
                    XmlHelper.AddElement(document.DocumentElement, EncodedStrings.Get(704), this.Deinterlace.ToString());
                }
                else
                {
                    element.InnerText = this.Deinterlace.ToString();
                }
                document.Save(PathSingleton.Instance.Path + EncodedStrings.Get(730));
            }
            catch
            {
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public void Load()
        {
            try
            {
                XmlElement element;
                XmlDocument document = new XmlDocument();
                // When the file is absent, only VideoLocation is reset to its default, and the
                // other fields keep the values they already had.
                if (File.Exists(PathSingleton.Instance.Path + EncodedStrings.Get(774)))
                {
                    document.Load(PathSingleton.Instance.Path + EncodedStrings.Get(818));
                    if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(862))) != null)
                    {
                        // No default is applied when this element is missing, so PrintLayoutGuid
                        // keeps its current value, which is null on a fresh instance.
                        this.PrintLayoutGuid = element.InnerText;
                    }
                    if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(896))) != null)
                    {
                        this.VideoLocation = element.InnerText;
                    }
                    else
                    {
                        // A missing element falls back to the same default folder that
                        // SetDefaultVideoLocation sets.
                        this.VideoLocation = PathSingleton.Instance.Path + EncodedStrings.Get(926);
                    }
                    if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(950))) != null)
                    {
                        // Text that is neither a Resolutions name nor a number makes Enum.Parse
                        // throw, and the catch-all then ends the load with earlier fields already
                        // updated and later ones unchanged.
                        this.VideoResolution = (Resolutions) Enum.Parse(typeof(Resolutions), element.InnerText, false);
                    }
                    else
                    {
                        // A missing element means the zero value of Resolutions, as on a fresh
                        // instance.
                        this.VideoResolution = 0;
                    }
                    if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(984))) != null)
                    {
                        this.ImageResolution = (Resolutions) Enum.Parse(typeof(Resolutions), element.InnerText, false);
                    }
                    else
                    {
                        this.ImageResolution = 0;
                    }
                    if ((element = XmlHelper.SelectSingleNode(document.DocumentElement, EncodedStrings.Get(1018))) != null)
                    {
                        // Any text that differs from the EncodedStrings entry after lowercasing
                        // counts as true, so an unexpected value turns deinterlacing on.
                        this.Deinterlace = element.InnerText.ToLower() != EncodedStrings.Get(1044);
                    }
                    else
                    {
                        // A missing element defaults to true, matching the constructor.
                        this.Deinterlace = true;
                    }
                }
                else
                {
                    this.SetDefaultVideoLocation();
                }
            }
            catch
            {
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public ProtocolSetup()
        {
            // Deinterlace starts on, while the other fields keep their type defaults (null
            // strings, zero resolutions, false) until Load or the setters change them.
            this.deinterlace = true;
        }
	}
}
