/*
 * Hosts fields in a top-down flow panel exposed through Panel; whenever the panel resizes, each
 * StringField and ImageField in it is set to half the container width, e.g. 121 for the default
 * width of 242.
 */
using System;
using System.Windows.Forms;

namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
  public partial class FieldContainer : UserControl
  {
    public FieldContainer()
    {
      InitializeComponent();
    }

    public FlowLayoutPanel Panel
    {
      get { return panel; }
    }

    private void panel_Resize( object sender, EventArgs e )
    {
      int width = this.Width / 2;

      foreach ( Control control in panel.Controls )
      {
        if ( control is StringField )
        {
          StringField field = (StringField) control;
          field.Width = width;
        }
        else if ( control is ImageField )
        {
          ImageField field = (ImageField) control;
          field.Width = width;
        }
      }
    }
  }
}
