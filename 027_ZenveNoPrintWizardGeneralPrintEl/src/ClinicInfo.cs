/*
 * Renders a clinic's details as a printable page element. It builds a hidden panel of label/value
 * and image controls, then paints their text and images onto a Graphics at the element's bounds.
 * ReloadControl rebuilds that panel from the clinic properties, with visibility and order taken
 * from ElementSettings. Print reads the panel through DrawContainer, so the panel must be rebuilt
 * after any change to fields, labels or font. Menu commands arrive through the PrintType setter,
 * which opens the field selector, format dialog or clinic editor, or toggles labels or rotation,
 * and persists changes through SetData.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using ZenveNo.UI;
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZenveNo.PrintWizard.GeneralPrintElements.Properties;
using ZenveNo.PrintWizard.GeneralPrintElements.UI;
using Label = System.Windows.Forms.Label;
using ListView = ZenveNo.UI.ListView;

namespace ZenveNo.PrintWizard.GeneralPrintElements
{
  public class ClinicInfo : PrintElementBase, IPrintable
  {
    #region Constant

    private const string ClassNameTag = "ClinicInfo";
    private const string ShowFieldSelectorTag = "SelectFields";
    private const string ShowFormatDialogTag = "FormatText";
    /// <summary>
    /// Shares the value of ClassNameTag and names the first, default entry in SetPrintTypes; the
    /// PrintType setter has no case for it, so choosing it runs no command.
    /// </summary>
    private const string ShowAddress = "ClinicInfo";
    private const string AddClinicInfoTag = "EnterClinicInfo";
    private const string RotateElementTag = "Rotate";
    private const string ShowLabelsTag = "ShowLabels";

    #endregion

    #region Variables

    /// <summary>
    /// Set only when a database is passed in; while it is null, ReloadControl falls back to
    /// Data.Clinic.Load() and the enter-clinic-info command opens the editor instead of refusing.
    /// </summary>
    private readonly ZenveNo.DatabaseInterface.IClinic m_clinic;
    private IContainer components;
    private readonly StringFormat stringFormat;

    /// <summary>
    /// Created in InitializeComponent; its Panel's child controls are the layout DrawContainer
    /// paints, so it must exist before ReloadControl or Print runs.
    /// </summary>
    private  FieldContainer containter;

    #endregion

    #region Constructors



    public ClinicInfo()
    {
      InitializeComponent();

      // Create Format for text alignment.
      stringFormat = new StringFormat(StringFormat.GenericTypographic);
      // Text too long for its field is cut with an ellipsis and kept on one line; ShowFormatDialog
      // disables wrapping to match.
      stringFormat.Trimming = StringTrimming.EllipsisCharacter;
      stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
      // XOR toggles rather than clears: NoClip and LineLimit end up off if the generic typographic
      // format had them on, and on if it did not.
      stringFormat.FormatFlags ^= StringFormatFlags.NoClip;
      stringFormat.FormatFlags ^= StringFormatFlags.LineLimit;

      // Element name.
      PrintName = ClassNameTag;

      // Printelement display name.
      PrintDisplayName = Resources.ClinicInfo;

      // Elements types.
      SetPrintTypes = new PageElementTypeCollection(
        new PageElementType(ShowAddress, Resources.ClinicInfo, true),
        new PageElementType(ShowFieldSelectorTag, Resources.SelectFields, false),
        new PageElementType(AddClinicInfoTag, Resources.EnterClinicInfo, false),
        new PageElementType(ShowFormatDialogTag, Resources.Format, false),
        new PageElementType(ShowLabelsTag, Resources.ShowLabels, false),
        new PageElementType(RotateElementTag, Resources.Rotate, false)
      );

      // Starts on the first entry, the clinic info tag, writing base.PrintType directly so the
      // command-dispatching setter below is not triggered.
      base.PrintType = GetPrintTypes[0];
    }

    /// <summary>
    /// Chains to the parameterless constructor first so the container and string format exist, then
    /// fills the panel; the parameterless constructor alone leaves the panel empty until
    /// PrintSettings is set.
    /// </summary>
    public ClinicInfo(ZenveNo.DatabaseInterface.IDatabase db) : this()
    {
      if (db != null)
      {
        m_clinic = db.GetClinic();

      }

      ReloadControl();

    }



    #endregion

    #region Public Properties

    public string PrintSettings
    {
      get
      {
        return base.PrintSettings;
      }

      set
      {
        // Hides the base property; after storing the settings it calls GetData and rebuilds the
        // panel so drawing reflects the new settings.
        base.PrintSettings = value;
        GetData();

        ReloadControl();

      }
    }

    public PageElementType PrintType
    {
      get { return base.PrintType; }
      // Works as a command dispatcher: value.Name picks an action and base.PrintType keeps its
      // value; a null value or an unmatched name does nothing.
      set
      {
        if (value != null)
          switch (value.Name)
          {
            case ShowLabelsTag:
              // The panel is rebuilt because StringField receives the ShowLabels choice only when
              // it is constructed.
              ElementSettings.ShowLabels = !ElementSettings.ShowLabels;
              SetData();

              ReloadControl();

              break;

            case ShowFieldSelectorTag:
              ShowFieldSelector();
              break;

            case AddClinicInfoTag:
              // A clinic read from the database is not edited here; only the locally loaded Clinic
              // is opened in the editor.
              if (m_clinic != null)
              {
                ZenveNo.UI.MessageBox.Show(
                  Resources.textNoClinicEditing,
                  Resources.textInformation,
                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              }
              else
              {
                EditClinicInfo();
              }
              break;

            case ShowFormatDialogTag:
              ShowFormatDialog();
              break;

            case RotateElementTag:
              // Steps through 0, 90, 180 and 270; from 270 the sum reaches 360 and wraps to 0. No
              // reload is needed because Print applies the rotation each time it draws.
              ElementSettings.Rotation = ElementSettings.Rotation + 90;
              if (ElementSettings.Rotation >= 360) ElementSettings.Rotation = 0;
              SetData();
              break;
          }
      }
    }

    #endregion
    #region Public Methods

    public void Print(Graphics content, IControl control, bool designMode)
    {
      // Set rendering options.
      content.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
      content.SmoothingMode = SmoothingMode.AntiAlias;

      // Create rectangle for drawing.
      Rectangle bounds = Rectangle.Truncate(control.PrintBounds);
      // Rotate if required
      ZenveNo.UI.Shapes.Rotate(content, ref bounds, ElementSettings.Rotation);

      // Shapes.Rotate may change bounds through ref, so the container is sized after rotation; the
      // size is assigned only when it differs.
      if (containter.Size != bounds.Size)
        containter.Size = bounds.Size;

      DrawContainer(content, bounds);

      // Drawn after the content so the border sits on top of any text or image touching the edge.
      if (ElementSettings.Border)
        DrawBorder(content, bounds);

    }


    public void DrawBorder(Graphics g, Rectangle bounds)
    {
      // The corner radius is fixed at 5 when rounded corners are on; otherwise the path is a plain
      // rectangle.
      using (GraphicsPath path = ZenveNo.UI.Shapes.GetRectanglePath(bounds,
        ElementSettings.RoundedCorners ? Corners.All : Corners.None, 5))
      {
        g.DrawPath(Pens.Black, path);
      }
    }
    #endregion

    #region Private Methods

    private void ShowFieldSelector()
    {
      FieldSelector selector = new FieldSelector();

      // Defaults to global mode when global settings are in use or no local selection exists yet.
      selector.UseGlobally = ElementSettings.UseGlobalSettings || ElementSettings.LocalSettings == null;


      // The reset handler refills this same dialog's list, so it is attached before the dialog is
      // shown.
      selector.Reset += new EventHandler(m_selector_Reset);

      populateFields(selector.Fields);

      DialogResult dialogResult = selector.ShowDialog(this);
      if (dialogResult != DialogResult.OK)
      {
        return;
      }

      // List order becomes the sort order: every item is appended to the sorted list and only
      // checked ones to the selected list. Example: A (checked), B, C (checked) give sorted A,B,C
      // and selected A,C.
      if (selector.UseGlobally)
      {
        ElementSettings.UseGlobalSettings = true;
        // Save new order and visibility. -> Global settings.
        Settings.Default.SelectedClinicFields.Clear();
        Settings.Default.SortedClinicFields.Clear();

        foreach (ListViewItem x in selector.Fields.Items)
        {
          if (x.Checked)
          {
            Settings.Default.SelectedClinicFields.Add(x.Tag.ToString());
          }

          Settings.Default.SortedClinicFields.Add(x.Tag.ToString());
        }

        Settings.Default.Save();
      }
      else
      {
        ElementSettings.UseGlobalSettings = false;

        // Replaces any earlier local selection entirely instead of merging into it.
        ElementSettings.LocalSettings = new LocalSettings();

        foreach (ListViewItem listItem in selector.Fields.Items)
        {
          if (listItem.Checked)
          {
            ElementSettings.LocalSettings.SelectedClinicFields.Add(listItem.Tag.ToString());
          }

          ElementSettings.LocalSettings.SortedClinicFields.Add(listItem.Tag.ToString());
        }


      }

      // Both branches persist the element settings and rebuild the panel so the new field choice
      // is drawn.
      SetData();

      // Reload data.
      ReloadControl();
    }

    void m_selector_Reset(object sender, EventArgs e)
    {
      // Restore default settings.
      Settings.Default.SelectedClinicFields = null;
      Settings.Default.SortedClinicFields = null;
      Settings.Default.Save();
      Settings.Default.Reload();


      // The sender is cast to FieldSelector, so this handler only suits that dialog's Reset event;
      // the list is then refilled from the reloaded settings.
      FieldSelector selector = (FieldSelector)sender;
      populateFields(selector.Fields);

    }




    /// <summary>
    /// g1 is the drawing rectangle; only StringField and ImageField children are painted.
    /// </summary>
    private void DrawContainer(Graphics g, Rectangle g1)
    {
      if (containter == null) return;

      foreach (Control ctrStr in containter.Panel.Controls)
      {

        if (ctrStr is StringField)
        {
          StringField s = (StringField) ctrStr;

          Label label = s.Field;
          Point labelLocation = label.Location;
          // Converts the label position from StringField-relative to panel-relative, then to page
          // coordinates. Example: label at (2,3) in a field at (0,20) with bounds at (100,50)
          // draws at (102,73).
          labelLocation.Offset(s.Location);
          labelLocation.Offset(g1.Location);

          // Labels are painted bold and values in the regular TextFont, matching the fonts
          // ReloadControl gives the controls.
          ZenveNo.UI.Shapes.DrawText(g, new Rectangle(labelLocation, label.Size), label.Text,
            new Font(TextFont, FontStyle.Bold), label.TextAlign,
            label.ForeColor, stringFormat);

          // Value rendering.
          Label field = s.Value;
          Point valueLocation = field.Location;
          valueLocation.Offset(s.Location);
          valueLocation.Offset(g1.Location);

          ZenveNo.UI.Shapes.DrawText(g, new Rectangle(valueLocation, field.Size), field.Text,
            TextFont, field.TextAlign, field.ForeColor, stringFormat);


        }

        if (ctrStr is ImageField)
        {
          ImageField s = (ImageField) ctrStr;

          PictureBox field = s.Field;
          Point t = field.Location;
          t.Offset(s.Location);
          t.Offset(g1.Location);

          // The image is scaled to the PictureBox's size.
          g.DrawImage(field.Image, new Rectangle(t, field.Size));

        }
      }
    }


    /// <summary>
    /// Opens clinic editor dialog.
    /// </summary>
    private void EditClinicInfo()
    {
      // Edits the clinic from Data.Clinic.Load and saves it only on OK; ReloadControl then reads
      // the saved data, since m_clinic is null on this path.
      ClinicInfoEditor editClinic = new ClinicInfoEditor(Clinic.Load());
      if (editClinic.ShowDialog(this) == DialogResult.OK)
      {
        editClinic.Clinic.Save();
        ReloadControl();
      }
    }

    private void ShowFormatDialog()
    {
      Format f = new Format();
      f.Text = Resources.FormatClinic;
      f.Border = ElementSettings.Border;
      f.RoundedCorners = ElementSettings.RoundedCorners;

      // Wrapping and fit-to-size are disabled because each field is drawn on one trimmed line.
      f.EnableTextWrap = false;
      f.EnableFitToSize = false;

      // The font is kept in the settings as a serialized string; without one the dialog starts
      // from Fonts.Normal.
      if (ElementSettings.Font != null)
      {
        f.TextFont = ZenveNo.UI.Logic.Serializer.ToFont(ElementSettings.Font);
      }
      else
      {
        f.TextFont = ZenveNo.UI.Fonts.Normal;
      }

      if (f.ShowDialog(this) == DialogResult.OK)
      {
        // The font is serialized into the settings for persistence and also applied to TextFont,
        // which ReloadControl and DrawContainer read.
        ElementSettings.Font = ZenveNo.UI.Logic.Serializer.ToString(f.TextFont);
        this.TextFont = f.TextFont;

        ElementSettings.RoundedCorners = f.RoundedCorners;
        ElementSettings.Border = f.Border;

        // Save new settings.
        SetData();

        ReloadControl();
      }
    }




    private void ReloadControl()
    {
      // Cleared first so repeated reloads do not stack duplicate fields.
      containter.Panel.Controls.Clear();
      Data.Clinic clinic = new ZenveNo.PrintWizard.GeneralPrintElements.Data.Clinic(ElementSettings);


      // Properties come from the database clinic when supplied, otherwise from Data.Clinic.Load();
      // their order sets the drawing order and unchecked ones are skipped.
      foreach (Property field in ( clinic.GetProperties((object)m_clinic ?? Data.Clinic.Load()) )  )
      {
        if (field.IsChecked)
        {
          switch (field.Type)
          {
              case PropertyType.String:
                StringField sf;
              // Generated fields show placeholders; WebLink gets a fixed label and
              // Resources.Unknown through the constructor without the ShowLabels argument.
              if (field.IsGenerated)
              {
                // Custom URL..

                if (field.Name == "WebLink")
                {
                  sf = new StringField("Web.Link:", Resources.Unknown);
                }
                else
                {
                  sf = new StringField(field.DisplayName,
                  Resources.EmptyFieldValue, ElementSettings.ShowLabels);

                }

              }
              else
              {
                sf = new StringField(field.DisplayName,
                  (string)field.Value, ElementSettings.ShowLabels);
              }

            sf.Field.Font = new Font(TextFont, FontStyle.Bold);
                sf.Value.Font = TextFont;

            containter.Panel.Controls.Add(sf);

                break;
              // Property types other than String and Image add nothing to the panel.
              case PropertyType.Image:

                ImageField imageField = new ImageField((Image)field.Value);
                containter.Panel.Controls.Add(imageField);

                break;
          }
        }
      }

    }





    private void populateFields(ListView list)
    {
      list.Items.Clear();

      Data.Clinic clinic = new ZenveNo.PrintWizard.GeneralPrintElements.Data.Clinic(ElementSettings);

      foreach (Property field in
            clinic.GetProperties(m_clinic))
      {
        ListViewItem item = new ListViewItem(field.DisplayName);
        // The Tag keeps the Property so ShowFieldSelector can store its string form, and Checked
        // starts from IsChecked.
        item.Tag = field;
        item.Checked = field.IsChecked;

        list.Items.Add(item);
      }
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClinicInfo));
      this.containter = new FieldContainer();
      this.SuspendLayout();
      // 
      // containter
      // 
      resources.ApplyResources(this.containter, "containter");
      this.containter.Name = "containter";
      // 
      // ClinicInfo
      // 
      this.Name = "ClinicInfo";
      this.ResumeLayout(false);

    }

    #endregion

    #region Destructors

    /// <summary>
    /// Disposes the StringFormat created in the constructor, along with any components, only on
    /// explicit disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
        stringFormat.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
  }

}
