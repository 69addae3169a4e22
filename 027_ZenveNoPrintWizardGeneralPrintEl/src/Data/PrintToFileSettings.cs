/*
 * Holds options for printing to a PDF file: quality, target folder, file name, an enabled flag and
 * whether to open the file afterwards. A new instance uses PDFQuality._200 and the user's Personal
 * folder, and leaves the file name null and both flags false.
 */
using System;
using System.IO;
using ZenveNo.PrintWizard.GeneralPrintElements.Properties;
using System.Drawing;

namespace ZenveNo.PrintWizard.GeneralPrintElements.Data {
  public class PrintToFileSettings
  {
    private PDFQuality _quality;
    private string _filepath;
    private string _filename;
    private bool _enabled;
    private bool _openAfterCreation;

    public PrintToFileSettings() {
      _quality    = PDFQuality._200;

      _filepath      = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    }


    public PDFQuality Quality
    {
      get { return _quality; }
      set{ _quality =value;}
    }

    public string Path
    {
      get { return _filepath; }
      set { _filepath = value; }
    }
    
    public string Filename {
      get { return _filename; }
      set { _filename = value; }
    }

    public bool Enabled
    {
      get { return _enabled; }
      set { _enabled = value; }
    }

    public bool OpenAfterCreation
    {
      get { return _openAfterCreation; }
      set { _openAfterCreation = value; }
    }



    /// <summary>
    /// Read-only; always returns the PDF icon from the project resources.
    /// </summary>
    public Image PrintIcon
    {
      get { return Resources.pdf_24x24; }
    }

  }
}
