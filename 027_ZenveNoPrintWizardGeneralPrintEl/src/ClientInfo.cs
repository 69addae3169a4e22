/*
 * Builds a printable block of client details. For the current client it creates one label/value
 * control or one image control for each checked property inside a field container, then paints
 * that text and those images onto a Graphics at the print bounds. Menu commands arrive as values
 * assigned to PrintType and open a field-selection dialog, open a format dialog or rotate the
 * block by 90 degrees. Each dialog that changes settings updates ElementSettings, calls SetData to
 * re-serialize them into the PrintSettings string, and then calls SetText to rebuild the controls.
 * Field selections are kept either in the shared Settings.Default collections or in a per-element
 * LocalSettings.
 */
namespace ZenveNo.PrintWizard.GeneralPrintElements
{
    using ClientFieldProviders;
    using ZenveNo.DatabaseInterface;
    using ZenveNo.PrintWizard.GeneralPrintElements.Data;
    using ZenveNo.PrintWizard.GeneralPrintElements.Properties;
    using ZenveNo.PrintWizard.GeneralPrintElements.UI;
    using ZenveNo.UI;
    using ZenveNo.UI.Logic;
    using ResourceLoader;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Drawing.Text;
    using System.Xml.Serialization;
    using Label = System.Windows.Forms.Label;
    using ListView = ZenveNo.UI.ListView;

    public class ClientInfo : PrintElementBase, IPrintable, IDisposable
    {
        public ClientInfo() : base()
        {
            // InitializeComponent must run first, because SetText (called from the database
            // constructor) clears and fills _fieldContainer.
            InitializeComponent();

            // One shared format is used for every field: single-line, trailing spaces measured,
            // and an ellipsis when the text is too long for its label rectangle.
            _format = new StringFormat(StringFormat.GenericTypographic);
            _format.Trimming = StringTrimming.EllipsisCharacter;
            _format.FormatFlags |= StringFormatFlags.NoWrap;
            _format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            // XOR toggles a flag rather than setting it, so these two lines flip NoClip and
            // LineLimit relative to the typographic defaults instead of forcing a value.
            _format.FormatFlags ^= StringFormatFlags.NoClip;
            _format.FormatFlags ^= StringFormatFlags.LineLimit;

            this.PrintName = NativeLoader.LookupString(78);
            this.PrintDisplayName = Resources.ClientInfo;

            // Assigning the collection makes the base class call GetData, which reloads
            // ElementSettings from the serialized defaults written during base construction.
            this.SetPrintTypes = new PageElementTypeCollection(new PageElementType[]
            {
                new PageElementType( NativeLoader.LookupString(102), Resources.ClientInfo, true),
                new PageElementType( NativeLoader.LookupString(126), Resources.SelectFields, false),
                new PageElementType( NativeLoader.LookupString(154), Resources.Format, false),
                new PageElementType( NativeLoader.LookupString(178), Resources.Rotate, false)
            });

            // The first entry is the default type; the other three are menu commands handled by
            // the PrintType setter below.
            base.PrintType = this.GetPrintTypes[0];
        }

        /// <summary>
        /// With a null database _client stays null, and the field list is then built without a current
        /// client.
        /// </summary>
        public ClientInfo(IDatabase db) : this()
        {
            if (db != null)
            {
                _client = db.CurrentClient;
                _isAustrian = db.DatabaseType == DatabaseType.IAustria;
            }
            
            // Runs even when db is null, so the container is always filled from the resolver's
            // properties, with a null client in that case.
            SetText();
        }

        public string PrintSettings
        {
            get { return base.PrintSettings; }
            set
            {
                base.PrintSettings = value;
                // The base setter calls GetData only when the string changes, so this extra call
                // reloads settings and fonts even for an unchanged value before the fields are
                // rebuilt.
                this.GetData();
                SetText();
            }
        }

        public PageElementType PrintType
        {
            get
            {
                return base.PrintType;
            }
            set
            {
                // The value acts as a command and is never stored, so PrintType keeps returning
                // the type chosen in the constructor; null and unmatched names do nothing.
                if (value != null)
                {
                    string name = value.Name;

                    if (name == NativeLoader.LookupString(194))
                    {
                        this.ClientInfo_ChoosePrintElementDialog();
                    }
                    else if (name == NativeLoader.LookupString(222))
                    {
                        this.ClientInfo_ChooseTextDialog();
                    }
                    else if (name == NativeLoader.LookupString(246))
                    {
                        // Rotation cycles through 0, 90, 180 and 270: from 270, adding 90 gives
                        // 360, which wraps to 0.
                        this.ElementSettings.Rotation += 90;
                        if (this.ElementSettings.Rotation >= 360)
                        {
                            this.ElementSettings.Rotation = 0;
                        }
                        // Only the serialized settings change here; the next Print call applies
                        // the new rotation.
                        this.SetData();
                    }
                }
            }
        }

        public new void Print(Graphics content, IControl control, bool designMode)
        {
            content.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            content.SmoothingMode = SmoothingMode.AntiAlias;

            // bounds is passed by reference to Shapes.Rotate, so the size and location used below
            // are the ones left after rotation.
            Rectangle bounds = Rectangle.Truncate(control.PrintBounds);

            Shapes.Rotate(content, ref bounds, this.ElementSettings.Rotation);
            
            // The container is sized to the print area so that its child controls' locations,
            // which DrawFields reads, reflect the area being printed.
            if (_fieldContainer.Size != bounds.Size)
            {
                _fieldContainer.Size = bounds.Size;
            }

            this.DrawFields(content, bounds);

            if (this.ElementSettings.Border)
            {
                DrawBorder(content, bounds);
            }
        }

        /// <summary>
        /// Handler for the field dialog's Reset event; the sender must be a FieldSelector or the
        /// cast throws.
        /// </summary>
        private void ClientInfo_ResetFields(object sender, EventArgs e)
        {           
            // Clearing both stored lists and saving then reloading makes the resolver fall back to
            // its default selection when the list is refilled.
            Settings.Default.SelectedClientFields = null;
            Settings.Default.SortedClientFields = null;
            Settings.Default.Save();
            Settings.Default.Reload();
            var xin = (FieldSelector)sender;
            FillFieldList(xin.Fields);
        }

        public void DrawBorder(Graphics g, Rectangle bounds)
        {
        // Rounded corners are applied to all four corners when RoundedCorners is set, otherwise
        // the path is a plain rectangle; the using block disposes the path after drawing.
        using (GraphicsPath gp = Shapes.GetRectanglePath(bounds,
                   this.ElementSettings.RoundedCorners ? (Corners.ProportionalClockwiseTopLeft | Corners.ProportionalClockwiseTopRight | Corners.ProportionalCounterclockwiseBottomRight | Corners.ProportionalCounterclockwiseBottomLeft) : Corners.None,
                   5))
            {
                g.DrawPath(Pens.Black,gp);
            }
        }

        private void DrawFields(Graphics g, Rectangle bounds)
        {
            if (_fieldContainer == null)
            {
                return;
            }

            // Controls other than StringField and ImageField are skipped, and drawing follows the
            // panel's control order.
            foreach (Control control in _fieldContainer.Panel.Controls)
            {
                if (control is StringField)
                {
                    var tmp = (StringField)control;
                    Label fieldLabel = tmp.Field;
                    // Child locations are relative to their parents, so label, field and bounds
                    // offsets are summed: a label at (4,2) in a field at (0,20) with bounds at
                    // (100,50) is drawn at (104,72).
                    Point relFieldLocation = fieldLabel.Location;
                    relFieldLocation.Offset(tmp.Location);
                    relFieldLocation.Offset(bounds.Location);
                    // Field names are drawn in bold and values in the regular TextFont, matching
                    // the fonts SetText gives the controls.
                    Shapes.DrawText(g, new Rectangle(relFieldLocation,fieldLabel.Size), fieldLabel.Text, new Font(this.TextFont, FontStyle.Bold), 
                        fieldLabel.TextAlign, fieldLabel.ForeColor, _format);

                    Label fieldValue = tmp.Value;
                    relFieldLocation = fieldValue.Location;
                    relFieldLocation.Offset(tmp.Location);
                    relFieldLocation.Offset(bounds.Location);
                    Shapes.DrawText(g, new Rectangle(relFieldLocation, fieldValue.Size), fieldValue.Text, 
                        this.TextFont, fieldValue.TextAlign, fieldValue.ForeColor, _format);
                }
                else if (control is ImageField)
                {
                    var tmp = (ImageField)control;
                    var fieldPictureBox = tmp.Field;
                    Point relPictureLocation = fieldPictureBox.Location;
                    relPictureLocation.Offset(tmp.Location);
                    relPictureLocation.Offset(bounds.Location);
                    // The picture box's own size is used, so the image is scaled into the box
                    // rather than drawn at its natural size.
                    g.DrawImage(fieldPictureBox.Image, new Rectangle(relPictureLocation,fieldPictureBox.Size));
                }
            }
        }

        private void ClientInfo_ChooseTextDialog()
        {
            Format textDialog = new Format();
            textDialog.Text = Resources.FormatClient;
            textDialog.Border = this.ElementSettings.Border;
            textDialog.RoundedCorners = this.ElementSettings.RoundedCorners;
            textDialog.EnableTextWrap = false;
            textDialog.EnableFitToSize = false;

            // With no stored font the dialog starts from Fonts.Normal.
            if (this.ElementSettings.Font != null)
            {
                textDialog.TextFont = Serializer.ToFont(this.ElementSettings.Font);
            }
            else
            {
                textDialog.TextFont = Fonts.Normal;
            }

            if (textDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The font is kept both as a serialized string for persistence and as a live Font
                // for drawing.
                this.ElementSettings.Font = Serializer.ToString(textDialog.TextFont);
                this.TextFont = textDialog.TextFont;

                this.ElementSettings.RoundedCorners = textDialog.RoundedCorners;
                this.ElementSettings.Border = textDialog.Border;

                // SetData must run before SetText so the serialized settings already hold the new
                // format when the fields are rebuilt.
                SetData();

                SetText();
            }
        }

        private void SetText()
        {
            // The panel is rebuilt from scratch each time, so the order of the added controls
            // follows the order returned by the resolver.
            _fieldContainer.Panel.Controls.Clear();

            ClientFieldResolver itemFilterChecker = new ClientFieldResolver(this.ElementSettings);

            foreach(Property p in itemFilterChecker.GetClientProperties(_client))
            {
                // Unchecked properties and properties whose type is neither String nor Image get
                // no control.
                if (p.IsChecked)
                {
                    if (p.Type == PropertyType.String)
                    {
                        StringField control;

                        // This generated property is shown with a placeholder value instead of its
                        // own value.
                        if (p.IsGenerated && p.Name == NativeLoader.LookupString(262))
                        {
                            control = new StringField(p.DisplayName, Resources.EmptyFieldValue);
                        }
                        else
                        {
                            control = new StringField(p.DisplayName, (string)p.Value);
                        }

                        control.Field.Font = new Font(this.TextFont, FontStyle.Bold);
                        control.Value.Font = this.TextFont;

                        // For Austrian databases the value of one property, matched by its
                        // lower-cased name, is shown blank while its label stays visible.
                        if (_isAustrian)
                        {
                            if (p.Name.ToLower() == NativeLoader.LookupString(276))
                            {
                                control.Value.Text = "";
                            }                        
                        }

                        _fieldContainer.Panel.Controls.Add(control);
                    }
                    else if (p.Type == PropertyType.Image)
                    {
                        ImageField control;

                        control = new ImageField((Image)p.Value);
                        _fieldContainer.Panel.Controls.Add(control);
                    }
                }
            }            
        }

        private void ClientInfo_ChoosePrintElementDialog()
        {
            FieldSelector dialog = new FieldSelector();
            // The dialog starts in global mode when the element already uses global settings or
            // has no local ones.
            dialog.UseGlobally = this.ElementSettings.UseGlobalSettings || this.ElementSettings.LocalSettings == null;
            // Reset rebuilds the dialog's list through ClientInfo_ResetFields while the dialog
            // stays open.
            dialog.Reset += new EventHandler(ClientInfo_ResetFields);

            FillFieldList(dialog.Fields);

            DialogResult result = dialog.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                if (dialog.UseGlobally)
                {
                    this.ElementSettings.UseGlobalSettings = true;

                    // The global lists are emptied and refilled, so the stored order is exactly
                    // the dialog's final item order.
                    Settings.Default.SelectedClientFields.Clear();                    
                    Settings.Default.SortedClientFields.Clear();

                    foreach (ListViewItem li in dialog.Fields.Items)
                    {
                        if (li.Checked)
                        {
                            // Each item's Tag is the Property set in FillFieldList, and its
                            // ToString result is the key that is stored.
                            Settings.Default.SelectedClientFields.Add(li.Tag.ToString());
                        }

                        // Every item goes into the sorted list to record display order, while only
                        // checked items go into the selected list.
                        Settings.Default.SortedClientFields.Add(li.Tag.ToString());
                    }
                    
                    Settings.Default.Save();
                }
                else
                {
                    this.ElementSettings.UseGlobalSettings = false;
                    // A fresh LocalSettings replaces any earlier local selection; this branch
                    // leaves Settings.Default unchanged.
                    this.ElementSettings.LocalSettings = new LocalSettings();
                    
                    foreach (ListViewItem li in dialog.Fields.Items)
                    {
                        if (li.Checked)
                        {
                            this.ElementSettings.LocalSettings.SelectedClientFields.Add(li.Tag.ToString());
                        }
                        
                        this.ElementSettings.LocalSettings.SortedClientFields.Add(li.Tag.ToString());
                    }
                }

                // Both branches end by re-serializing ElementSettings and rebuilding the fields so
                // the new selection is printed.
                this.SetData();

                this.SetText();
            }
        }
       
        private void FillFieldList(ListView listView)
        {            
            listView.Items.Clear();

            // The resolver reads ElementSettings to decide which properties are checked and how
            // they are ordered, so the list mirrors what SetText would show.
            ClientFieldResolver itemFilterChecker = new ClientFieldResolver(this.ElementSettings);

            foreach (Property p in itemFilterChecker.GetClientProperties(_client))
            {
                ListViewItem li = new ListViewItem(p.DisplayName);
                li.Tag = p;
                li.Checked = p.IsChecked;

                listView.Items.Add(li);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on the disposing path; base.Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
                _format.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ClientInfo));
            _fieldContainer = new FieldContainer();
            SuspendLayout();
            resources.ApplyResources(_fieldContainer, NativeLoader.LookupString(298));
            _fieldContainer.Name = NativeLoader.LookupString(332);
            Name = NativeLoader.LookupString(366);
            ResumeLayout(false);
        }

        private const string _gppClientInfo = "ClientInfo";
        private const string _gppRotateMenu = "Rotate";
        private const string _gppFieldsMenu = "SelectFields";
        private const string _gppFormatMenu = "FormatText";
        private const string _gppClientInfoMenu = "ClientInfo";
        /// <summary>
        /// Set only by the database constructor; otherwise null, and the resolver is called with a
        /// null client.
        /// </summary>
        private readonly IClient _client;
        private readonly StringFormat _format;
        /// <summary>
        /// Selects the blanking of one field value in SetText.
        /// </summary>
        private bool _isAustrian;

        private IContainer components;
        private FieldContainer _fieldContainer;


    }
}
