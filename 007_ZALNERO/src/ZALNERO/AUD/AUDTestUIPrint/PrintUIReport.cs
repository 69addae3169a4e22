/*
 * Prints an AUD session's report as a print-wizard page element, drawing either HTML or a XAML
 * rendering into the print rectangle. The session constructor takes the first AUD session. If the
 * report contains "Content-Type", the constructor unpacks it as MHT with Chilkat and loads it into
 * a WebBrowser, then pumps messages until DocumentCompleted or a five-second timeout clears the
 * shared waiting flag. Otherwise the report text, or the no-data resource, is kept for XAML
 * rendering. At print time the HTML path snapshots the browser into a bitmap. The XAML path
 * renders through XamlToImage and keeps that image until a 100 ms timer has set ReDraw and the
 * print size has changed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Chilkat;
using System.Windows.Forms;
using System.Windows.Media;

using ZALNERO.AUD.AUDData;
using ZenveNo.PrintWizard;
using ZenveNo.UI;
using ZALNERO.AUD.AUDTestUIPrint.Properties;

namespace ZALNERO.AUD.AUDTestUIPrint
{
    /// <summary>
    /// Summary description for PrintUIReport
    /// </summary>
    public class PrintUIReport : PrintElementBase, IPrintable
    {
        #region Constant
        /// <summary>
        /// Keys of the print-type entries; PrintType's setter switches on these names, so they must
        /// match the names given to PageElementType in the constructor.
        /// </summary>
        private const string PageSettingKey = "default";
        private const string BorderPageObjectKey = "Border";
        private const string PrintPageObjectKey = "Report";
        private const string RotationPageObjectKey = "Rotate";
        private const string htmlHead = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/><title></title></head><body><table bgcolor=\"white\" height=\"100%\" width=\"100%\"><tr><td align=\"center\" valign=\"middle\"><font style=\"font-size: 8.25pt; color: black; font-family: Tahoma, Verdana, Arial\" face=\"Tahoma\" size=\"3\">";
        private const string htmlTail = "</font></td></tr></table></body></html>";
       
        #endregion

        #region IDisposable Members

        // Protected implementation of Dispose pattern.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, while the timers below
            // are torn down on both paths.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            if (myTimer != null)
            {
                myTimer.Stop();
                myTimer.Tick -= myTimer_Tick;
                myTimer = null;
            }
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
            // Exceptions thrown by the base disposal are swallowed, so Dispose returns normally
            // once the timers are stopped.
            try
            { base.Dispose(disposing); }
            catch { }
        }

        #endregion

        #region Private Members

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hosts the unpacked report HTML; Print captures it with DrawToBitmap, so its location and
        /// size decide where and how large the report lands on the page.
        /// </summary>
        private WebBrowser wbReport;
        #endregion

        #region Initialize

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintUIReport));
            this.wbReport = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbReport
            // 
            resources.ApplyResources(this.wbReport, "wbReport");
            this.wbReport.Name = "wbReport";
            this.wbReport.ScrollBarsEnabled = false;
            // 
            // PrintUIReport 
            // 
            this.Controls.Add(this.wbReport);
            this.Name = "PrintUIReport";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        //Timer for the web browser control.  We need to do some primitive polling
        //with the web browser so we know that its html has been loaded and we can
        //save it off to an image.  We have a timeout of 5 seconds on the polling

        private System.Windows.Forms.Timer myTimer;
        /// <summary>
        /// Drives the five-second load timeout in the session constructor, which assigns a fresh
        /// instance to this field when the report is HTML.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Cleared either by DocumentCompleted or by the timeout tick; both are dispatched by
        /// Application.DoEvents while the session constructor spins on this flag.
        /// </summary>
        private bool waiting;
        /// <summary>
        /// Report text handed to XamlToImage; assigned only when the report is not HTML.
        /// </summary>
        private readonly string xamlString;
        private readonly string htmString;
        private readonly Session session;
        /// <summary>
        /// Chooses the browser path over the XAML path in Print.
        /// </summary>
        private bool hasHtml;
        /// <summary>
        /// Cached XAML rendering plus the height and width it was built for, so Print can reuse it
        /// while the rectangle size stays the same.
        /// </summary>
        private System.Drawing.Image image;
        int imgHeight = 0;
        int imgWidth = 0;

        /// <summary>
        /// Set by myTimer every 100 ms and cleared after a rebuild, so a new XAML image is built at
        /// most once per tick even when the size keeps changing.
        /// </summary>
        private bool ReDraw = true;

        /// <summary>
        /// Builds the controls, creates both timers and registers the three print-type entries,
        /// with the report entry first so that it becomes the current PrintType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrintUIReport()
            : base()
        {
            InitializeComponent();
            myTimer = new System.Windows.Forms.Timer();
            timer = new System.Windows.Forms.Timer();
            ReDraw = true;
            this.PrintName = PrintPageObjectKey;
            this.PrintDisplayName = Resources.AUDReport;

            this.SetPrintTypes = new PageElementTypeCollection(new PageElementType[] {
				new PageElementType(PrintPageObjectKey, Resources.AUDReport,true ),
				new PageElementType(RotationPageObjectKey, Resources.Rotate, false ),
				new PageElementType(BorderPageObjectKey, Resources.ToggleBorder, false)});

            base.PrintType = this.GetPrintTypes[0];
        }

        /// <summary>
        /// Loads the report of the first AUD session and prepares it for printing; for HTML reports
        /// it blocks until the browser has rendered the page or five seconds have passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrintUIReport(IEnumerable<ZenveNo.DatabaseInterface.ISession> currentSessions)
            : this()
        {
            //for the timer to do its thing
            myTimer.Interval = 100;
            myTimer.Start();
            myTimer.Tick += myTimer_Tick;

            if (currentSessions != null)
            {
                foreach (ZenveNo.DatabaseInterface.ISession s in currentSessions)
                {
                    // Only the first non-null session whose module is AUD is used; with none, or
                    // with a null sequence, the no-data text is printed.
                    if (s != null && s.Module == ZenveNo.DatabaseInterface.ModuleId.AUD)
                    {
                        this.session = new Session(s);
                        break;
                    }
                }
            }
            if (this.session != null)
            {
                htmString = session.Report;
                // Any occurrence of "Content-Type" counts as an MHT header; the check runs on the
                // raw report before it is unpacked.
                this.hasHtml = htmString.IndexOf("Content-Type") >= 0;
                // An empty report becomes the no-data resource, and an HTML report is replaced by
                // the index.html text unpacked from it. Anything else is kept as it is. A failed
                // unpack yields an empty string, which is then loaded into the browser.
                htmString = (htmString == string.Empty) ? Resources.NoData : (hasHtml) ? ParseMHTData(htmString) : htmString;
            }
            else
            { htmString = Resources.NoData; }

            if (this.hasHtml)
            {
                wbReport.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbReport_DocumentCompleted);
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                // Each tick adds the nominal 100 ms interval to counter, so the wait gives up
                // after 50 ticks: at the 50th tick counter reaches 5000, the < 5000 test fails and
                // waiting is cleared.
                int counter = 0;
                waiting = true;
                timer.Tick += delegate
                {
                    //this is done to eliminate a race condition where
                    //the command to stop the timer comes from inside the timer
                    timer.Enabled = false;
                    counter = counter + 100;
                    if (this.waiting && (counter < (5 * 1000)))
                    {
                        // The timer is re-enabled only while still waiting, so it stays off once
                        // the browser has finished or the time has run out.
                        timer.Enabled = true;
                        return;
                    }
                    this.waiting = false;

                };

                // Setting DocumentText starts an asynchronous load whose DocumentCompleted arrives
                // later through the message loop, which is why the handler is attached first.
                wbReport.DocumentText = htmString;
                timer.Enabled = true;

                // Blocks the constructor while pumping messages; without DoEvents neither
                // DocumentCompleted nor the timer tick could run, and waiting would never clear.
                while (waiting)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                }
                // Removing a new delegate instance works because delegate removal matches by
                // target and method.
                wbReport.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(wbReport_DocumentCompleted);
            }
            else
            {
                xamlString = htmString;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string EmbedHTMLInXamlString()
        {
            return String.Concat("<TextBlock Foreground=\"Black\" FontFamily=\"TahomaPlain\" xml:space=\"preserve\">",
                Resources.NoData, "</TextBlock>");
        }

        #endregion

        #region TestPageObject
        /// <summary>
        /// Choosing an entry acts as a command: Rotate and Border change ElementSettings and call
        /// SetData, while the report entry and unknown names change nothing. The chosen value is
        /// not stored, so the getter keeps returning base.PrintType.
        /// </summary>
        public PageElementType PrintType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.PrintType;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value != null)
                {
                    switch (value.Name)
                    {
                        // Rotation steps through 0, 90, 180 and 270; from 270 the sum 360 wraps
                        // back to 0.
                        case RotationPageObjectKey:
                            this.ElementSettings.Rotation += 90;
                            if (this.ElementSettings.Rotation >= 360)
                                this.ElementSettings.Rotation = 0;
                            this.SetData();
                            break;
                        case BorderPageObjectKey:
                            this.ElementSettings.Border = !this.ElementSettings.Border;
                            this.SetData();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Runs every 100 ms from the session constructor onward and flags that the next Print may
        /// rebuild the XAML image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void myTimer_Tick(object sender, EventArgs e)
        {
            ReDraw = true;
        }
        /// <summary>
        /// Matches the element's size to the truncated print bounds before rotating, so the browser
        /// is captured at print size. rect is passed by ref to Shapes.Rotate, and whatever it holds
        /// afterwards is used for both the content and the border.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Print(Graphics content, IControl controlRef, bool designMode)
        {
            content.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            content.SmoothingMode = SmoothingMode.AntiAlias;
            var rectf = controlRef.PrintBounds;
            var rect = Rectangle.Truncate(rectf);
            if (this.Size != rect.Size)
            {
                this.Size = rect.Size;
            }

            Shapes.Rotate(content, ref rect, this.ElementSettings.Rotation);
            Print(content, rect);

            if (this.ElementSettings.Border)
            {
                DrawBorder(content, rect);
            }
        }

        /// <summary>
        /// Ends the constructor's wait loop once the browser reports that the document has loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void wbReport_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            //just a catch that tells me we're finished
            waiting = false;
        }
        /// <summary>
        /// Unpacks an MHT string with Chilkat into a temporary folder and returns the text of its
        /// index.html, or an empty string when unlocking or unpacking fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ParseMHTData(string htmString)
        {
            //extract the html and the jpeg with chilkat
            Mht mhtConvert = new Mht();
            // A failed unlock shows the UnlockFailed message and returns an empty string, which
            // the caller then loads as the page.
            bool success = mhtConvert.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER");
            if (success != true)
            {
                ZenveNo.UI.MessageBox.Show(Resources.UnlockFailed);
                return string.Empty;
            }

            //extract the data to a temporary place
            string temporaryDirectory = Path.GetTempPath() + @"\tempMHT";
            DirectoryInfo directoryInfo;

            // The folder is deleted recursively and recreated, so files left from an earlier
            // report are not read back. An IOException from either call falls back to a
            // DirectoryInfo for the same path without creating the folder.
            try
            {
                Directory.Delete(temporaryDirectory, true);
                directoryInfo = Directory.CreateDirectory(temporaryDirectory);
            }
            catch (IOException)
            { directoryInfo = new DirectoryInfo(temporaryDirectory); }

            // The page is unpacked as index.html into the temporary folder, the same path that is
            // read back below.
            success = mhtConvert.UnpackMHTString(htmString, directoryInfo.FullName, "index.html", directoryInfo.FullName);
            if (success != true)
            { return string.Empty; }

            string htmlContents;
            using (StreamReader stream = File.OpenText(directoryInfo.FullName + @"\index.html"))
            {
                htmlContents = stream.ReadToEnd();
                stream.Close();
            }
            return htmlContents;
        }
        /// <summary>
        /// Draws at the browser's offset inside rect. HTML is snapshotted anew on every call, while
        /// XAML reuses the cached image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void Print(Graphics content, Rectangle rect)
        {
            Point locationPoint = wbReport.Location;
            locationPoint.Offset(rect.Location);

            if (this.hasHtml)
            {
                // The bitmap is sized to rect and takes its resolution from content; the whole
                // bitmap is then scaled into a rectangle of wbReport.Size.
                using (Bitmap wbImage = new Bitmap(rect.Width, rect.Height, content))
                {
                    wbReport.DrawToBitmap(wbImage, wbReport.ClientRectangle);
                    content.DrawImage(wbImage, new Rectangle(locationPoint, wbReport.Size));
                }
            }
            else
            {// Draw the image
                if (ReDraw)
                {
                    // Rebuilds only when ReDraw is set and the image is missing or the rectangle
                    // size has changed. For example, a flagged call at the cached 400x300 reuses
                    // the old image and leaves ReDraw set.
                    if (image == null || imgHeight != rect.Height || imgWidth != rect.Width)
                    {
                        XamlToImage loader = new XamlToImage(rect.Height, rect.Width, content.DpiX, content.DpiY, PixelFormats.Pbgra32, this.xamlString, ref image);
                        imgHeight = rect.Height;
                        imgWidth = rect.Width;
                        this.ReDraw = false;
                    }
                }
                // Drawn at the cached dimensions, which can differ from rect when ReDraw was clear
                // at the moment the size changed.
                content.DrawImage(this.image, new Rectangle(locationPoint.X, locationPoint.Y, imgWidth, imgHeight));
            }
        }

        #endregion
    }
}
