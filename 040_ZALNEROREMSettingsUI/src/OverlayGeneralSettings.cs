/*
 * Builds a settings dialog that lists the phoneme and image overlays of an overlay manager, either
 * as editable rows or as read-only rows with selection checkboxes. The constructor decides the
 * mode, then asks the manager for image and phoneme overlays and turns each one into a row panel
 * cloned from a designer template, stacked vertically inside that kind's scroll panel. Each row
 * stores its overlay in Tag, so the shared event handlers find the overlay through the sending
 * control's parent and write edits straight back to it. In view mode, ticking checkboxes adds or
 * removes overlay Guids in a list that the caller reads through Keylist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZenveNo.UI;
using System.Drawing;
using Panel = ZenveNo.UI.Panel;
using Button = ZenveNo.UI.Button;
using Label = ZenveNo.UI.Label;
using CheckBox = ZenveNo.UI.CheckBox;
using GroupBox = ZenveNo.UI.GroupBox;
using TextBox = ZenveNo.UI.TextBox;

namespace ZALNERO.REM.SettingsUI
{
    using NumericUpDown = System.Windows.Forms.NumericUpDown;
    public class OverlayGeneralSettings : GradientForm
    {
        #region Privates

        /// <summary>
        /// Source of the overlays shown and target of add and delete calls; it must be assigned
        /// before any row is built, because AddImagePanels and AddPhonemePanels query it.
        /// </summary>
        private readonly REMCommon.Overlay.OverlayManager _overlayManager;
        /// <summary>
        /// Image rows in display order; RePositionImagePanels stacks them in this order, so a row
        /// must be added here and removed here together with its control.
        /// </summary>
        private readonly List<Panel> _imagePanels = new List<Panel>();
        /// <summary>
        /// Phoneme rows in display order, kept in step with scrollPanelPhoneme's controls the same
        /// way as the image list.
        /// </summary>
        private readonly List<Panel> _phonemePanels = new List<Panel>();
        /// <summary>
        /// True when rows are built as editors, false when they are read-only with checkboxes;
        /// fixed once the constructor has run.
        /// </summary>
        private readonly bool _editMode;
        /// <summary>
        /// Guids of the selected overlays. checkbox_Click adds a Guid only when it is absent, but
        /// the constructor copies the caller's sequence as it is.
        /// </summary>
        private readonly List<System.Guid> _keList = new List<System.Guid>();

        #endregion

        #region Public Members

        /// <summary>
        /// Returns the live list rather than a copy, so the caller sees every checkbox change made
        /// while the form was open.
        /// </summary>
        public List<System.Guid> Keylist
        {
            get { return _keList; }
        }

        /// <summary>
        /// Constructor for edit mode
        /// </summary>
        public OverlayGeneralSettings(REMCommon.Overlay.OverlayManager overlayManager)
            : this(overlayManager, null)
        {
            // These styles are set after the chained constructor has already built every row, and
            // they are set only on this one-argument path.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// Passing null gives edit mode. Any non-null sequence gives view mode with those Guids
        /// pre-checked, and an empty sequence pre-checks every overlay.
        /// </summary>
        public OverlayGeneralSettings(REMCommon.Overlay.OverlayManager overlayManager, IEnumerable<System.Guid> keylist)
        {
            InitializeComponent();
            _editMode = true;
            // The sequence is enumerated twice, once by AddRange and once by Count, so a lazy
            // sequence must give the same items both times.
            if (keylist != null)
            {
                _keList.AddRange(keylist);
                // An empty selection is widened to every overlay from GetOverlays, so for example
                // a manager holding 3 overlays opens with all 3 checkboxes ticked.
                if (keylist.Count() == 0)
                {
                    List<REMCommon.Overlay.Overlay> overlays = overlayManager.GetOverlays();
                    foreach (REMCommon.Overlay.Overlay overlay in overlays)
                    {
                        _keList.Add(overlay.Guid);
                    }
                }
                _editMode = false;
            }
            // The mode must be decided before the rows are built, because GetPanel reads _editMode
            // to choose between editor rows and read-only rows.
            _overlayManager = overlayManager;
            AddImagePanels();
            AddPhonemePanels();
            // Read-only rows offer no delete button, and the add buttons are hidden as well, so a
            // view-mode dialog can only change the selection.
            if (!_editMode)
            {
                buttonAddPhoneme.Visible = false;
                buttonAddImage.Visible = false;
            }
        }

        #endregion

        #region Private Methods

        private void AddImagePanels()
        {
            // Layout is suspended while rows are added and placed, so the scroll panel lays itself
            // out once instead of once per row.
            scrollPanelImage.SuspendLayout();
            List<REMCommon.Overlay.Overlay> images = _overlayManager.GetImageOverlays();
            foreach (REMCommon.Overlay.Overlay image in images)
            {
                AddPanel(image);
            }
            RePositionImagePanels();
            scrollPanelImage.ResumeLayout();
        }

        private void AddPhonemePanels()
        {
            scrollPanelPhoneme.SuspendLayout();
            List<REMCommon.Overlay.Overlay> phonemes = _overlayManager.GetPhonemeOverlays();
            foreach (REMCommon.Overlay.Overlay phoneme in phonemes)
            {
                AddPanel(phoneme);
            }
            RePositionPhonemePanels();
            scrollPanelPhoneme.ResumeLayout();
        }

        /// <summary>
        /// Routes the new row to the list and container that match the overlay's type. For any
        /// other type the row is neither stored nor shown.
        /// </summary>
        private void AddPanel(REMCommon.Overlay.Overlay overlay)
        {
            Panel panel = GetPanel(overlay);
            switch (overlay.GetType)
            {
                case REMCommon.Overlay.Overlay.Type.Phoneme:
                    _phonemePanels.Add(panel);
                    scrollPanelPhoneme.Controls.Add(panel);
                    break;
                case REMCommon.Overlay.Overlay.Type.Image:
                    _imagePanels.Add(panel);
                    scrollPanelImage.Controls.Add(panel);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both builders read the template controls that InitializeComponent creates, so this may
        /// only run after that call.
        /// </summary>
        private Panel GetPanel(REMCommon.Overlay.Overlay overlay)
        {
            if (_editMode)
                return GetEditPanel(overlay);
            return GetViewPanel(overlay);
        }

        /// <summary>
        /// Every size, location, range and margin is copied from the designer template row
        /// panelPhoneme or panelImage. Changing the template in the designer therefore reshapes
        /// every row.
        /// </summary>
        private Panel GetEditPanel(REMCommon.Overlay.Overlay overlay)
        {
            switch (overlay.GetType)
            {
                case REMCommon.Overlay.Overlay.Type.Phoneme:
                    Panel phonemePanel = new Panel()
                    {
                        Tag = overlay,
                        Size = panelPhoneme.Size,
                        AutoSize = panelPhoneme.AutoSize,
                        AutoSizeMode = panelPhoneme.AutoSizeMode,
                        Dock = panelPhoneme.Dock,
                        Margin = panelPhoneme.Margin
                    };
                    // Minimum and Maximum are assigned before Value within the initializer, so the
                    // range is already in place when Value is checked. A NumericUpDown throws
                    // ArgumentOutOfRangeException if Value falls outside it. The cast truncates,
                    // so a frequency of 440.7 is shown as 440.
                    NumericUpDown phonemeFrequency = new NumericUpDown()
                    {
                        Size = numericPhonemeFrequency.Size,
                        Location = numericPhonemeFrequency.Location,
                        Minimum = numericPhonemeFrequency.Minimum,
                        Maximum = numericPhonemeFrequency.Maximum,
                        Margin = numericPhonemeFrequency.Margin,
                        Value = (int)overlay.Frequency
                    };
                    NumericUpDown phonemeIntensity = new NumericUpDown()
                    {
                        Size = numericPhonemeIntensity.Size,
                        Location = numericPhonemeIntensity.Location,
                        Minimum = numericPhonemeIntensity.Minimum,
                        Maximum = numericPhonemeIntensity.Maximum,
                        Margin = numericPhonemeIntensity.Margin,
                        Value = (int)overlay.Intensity
                    };
                    ZenveNo.UI.TextBox phonemeName = new ZenveNo.UI.TextBox()
                    {
                        Size = textBoxPhoneme.Size,
                        Location = textBoxPhoneme.Location,
                        Font = textBoxPhoneme.Font,
                        TextAlign = textBoxPhoneme.TextAlign,
                        Margin = textBoxPhoneme.Margin,
                        Text = overlay.Phoneme
                    };
                    Button deletePhoneme = new Button()
                    {
                        Text = buttonDeletePhoneme.Text,
                        Image = buttonDeletePhoneme.Image,
                        Size = buttonDeletePhoneme.Size,
                        Location = buttonDeletePhoneme.Location,
                        Margin = buttonDeletePhoneme.Margin
                    };
                    // Factory-defined overlays are shown but locked: all four controls are
                    // disabled, including delete.
                    phonemeFrequency.Enabled = !overlay.FactoryDefined;
                    phonemeIntensity.Enabled = !overlay.FactoryDefined;
                    phonemeName.Enabled = !overlay.FactoryDefined;
                    deletePhoneme.Enabled = !overlay.FactoryDefined;
                    // Handlers are attached after Value and Text are set, so filling in the
                    // initial values writes nothing back to the overlay.
                    phonemeFrequency.ValueChanged += new EventHandler(phonemeFrequency_ValueChanged);
                    phonemeIntensity.ValueChanged += new EventHandler(phonemeIntensity_ValueChanged);
                    phonemeName.TextChanged += new EventHandler(phonemeName_TextChanged);
                    deletePhoneme.Click += new EventHandler(deletePhoneme_Click);
                    phonemePanel.Controls.Add(phonemeName);
                    phonemePanel.Controls.Add(phonemeFrequency);
                    phonemePanel.Controls.Add(phonemeIntensity);
                    phonemePanel.Controls.Add(deletePhoneme);

                    return phonemePanel;
                case REMCommon.Overlay.Overlay.Type.Image:
                    Panel imagePanel = new Panel()
                    {
                        Tag = overlay,
                        Size = panelImage.Size,
                        AutoSize = panelImage.AutoSize,
                        AutoSizeMode = panelImage.AutoSizeMode,
                        Dock = panelImage.Dock,
                        Margin = panelImage.Margin
                    };
                    NumericUpDown imageFrequency = new NumericUpDown()
                    {
                        Size = numericImageFrequency.Size,
                        Location = numericImageFrequency.Location,
                        Minimum = numericImageFrequency.Minimum,
                        Maximum = numericImageFrequency.Maximum,
                        Margin = numericImageFrequency.Margin,
                        Value = (int)overlay.Frequency
                    };
                    NumericUpDown imageIntensity = new NumericUpDown()
                    {
                        Size = numericImageIntensity.Size,
                        Location = numericImageIntensity.Location,
                        Minimum = numericImageIntensity.Minimum,
                        Maximum = numericImageIntensity.Maximum,
                        Margin = numericImageIntensity.Margin,
                        Value = (int)overlay.Intensity
                    };
                    // An overlay without an image gets a bordered empty box, so there is still a
                    // visible target to click for choosing a file.
                    PictureBox image = new PictureBox()
                    {
                        Size = picturePicture.Size,
                        Location = picturePicture.Location,
                        Margin = picturePicture.Margin
                    };
                    if (overlay.Image == null)
                    {
                        image.BorderStyle = BorderStyle.FixedSingle;
                    }
                    else
                    {
                        image.Image = overlay.Image;
                    }
                    Button deleteImage = new Button()
                    {
                        Text = buttonDeleteImage.Text,
                        Image = buttonDeleteImage.Image,
                        Size = buttonDeleteImage.Size,
                        Location = buttonDeleteImage.Location,
                        Margin = buttonDeleteImage.Margin
                    };
                    imageFrequency.Enabled = !overlay.FactoryDefined;
                    imageIntensity.Enabled = !overlay.FactoryDefined;
                    image.Enabled = !overlay.FactoryDefined;
                    deleteImage.Enabled = !overlay.FactoryDefined;
                    // The phoneme handlers are reused for image rows because they only read
                    // Parent.Tag and never depend on the overlay type.
                    imageFrequency.ValueChanged += new EventHandler(phonemeFrequency_ValueChanged);
                    imageIntensity.ValueChanged += new EventHandler(phonemeIntensity_ValueChanged);
                    image.Click += new EventHandler(image_Click);
                    // The same delete handler serves both kinds and chooses the row list from the
                    // overlay's type.
                    deleteImage.Click += new EventHandler(deletePhoneme_Click);
                    imagePanel.Controls.Add(image);
                    imagePanel.Controls.Add(imageFrequency);
                    imagePanel.Controls.Add(imageIntensity);
                    imagePanel.Controls.Add(deleteImage);

                    return imagePanel;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Builds a read-only row of labels with a checkbox whose initial state reflects whether
        /// the overlay's Guid is in _keList. It returns null for any other overlay type, as
        /// GetEditPanel does.
        /// </summary>
        private Panel GetViewPanel(REMCommon.Overlay.Overlay overlay)
        {
            switch (overlay.GetType)
            {
                case REMCommon.Overlay.Overlay.Type.Phoneme:
                    Panel phonemePanel = new Panel()
                    {
                        Tag = overlay,
                        Size = panelPhonemeView.Size,
                        AutoSize = panelPhonemeView.AutoSize,
                        AutoSizeMode = panelPhonemeView.AutoSizeMode,
                        Dock = panelPhonemeView.Dock,
                        Margin = panelPhonemeView.Margin
                    };
                    Label phonemeFrequency = new Label()
                    {
                        Size = labelPhonemeFrequency.Size,
                        Location = labelPhonemeFrequency.Location,
                        Margin = numericPhonemeFrequency.Margin,
                        Text = overlay.Frequency.ToString()
                    };
                    Label phonemeIntensity = new Label()
                    {
                        Size = labelPhonemeIntensity.Size,
                        Location = labelPhonemeIntensity.Location,
                        Margin = labelPhonemeIntensity.Margin,
                        Text = ((int)overlay.Intensity).ToString()
                    };
                    Label phonemeName = new Label()
                    {
                        Size = labelPhoneme.Size,
                        Location = labelPhoneme.Location,
                        Font = labelPhoneme.Font,
                        TextAlign = labelPhoneme.TextAlign,
                        Margin = textBoxPhoneme.Margin,
                        Text = overlay.Phoneme
                    };
                    CheckBox phonemeCheckbox = new CheckBox()
                    {
                        Text = checkboxPhoneme.Text,
                        Size = checkboxPhoneme.Size,
                        Location = checkboxPhoneme.Location,
                        Margin = checkboxPhoneme.Margin,
                        Checked = _keList.Contains(overlay.Guid)
                    };
                    // Click rather than CheckedChanged is handled, so setting Checked in the
                    // initializer does not touch _keList.
                    phonemeCheckbox.Click += new EventHandler(checkbox_Click);
                    phonemePanel.Controls.Add(phonemeName);
                    phonemePanel.Controls.Add(phonemeFrequency);
                    phonemePanel.Controls.Add(phonemeIntensity);
                    phonemePanel.Controls.Add(phonemeCheckbox);

                    return phonemePanel;
                case REMCommon.Overlay.Overlay.Type.Image:
                    Panel imagePanel = new Panel()
                    {
                        Tag = overlay,
                        Size = panelImageView.Size,
                        AutoSize = panelImageView.AutoSize,
                        AutoSizeMode = panelImageView.AutoSizeMode,
                        Dock = panelImageView.Dock,
                        Margin = panelImageView.Margin
                    };
                    Label imageFrequency = new Label()
                    {
                        Size = labelImageFrequency.Size,
                        Location = labelImageFrequency.Location,
                        Margin = labelImageFrequency.Margin,
                        Text = overlay.Frequency.ToString()
                    };
                    Label imageIntensity = new Label()
                    {
                        Size = labelImageIntensity.Size,
                        Location = labelImageIntensity.Location,
                        Margin = labelImageIntensity.Margin,
                        Text = ((int)overlay.Intensity).ToString()
                    };
                    PictureBox image = new PictureBox()
                    {
                        Size = pictureImage.Size,
                        Location = pictureImage.Location,
                        Margin = pictureImage.Margin
                    };
                    if (overlay.Image == null)
                    {
                        image.BorderStyle = BorderStyle.FixedSingle;
                    }
                    else
                    {
                        image.Image = overlay.Image;
                    }
                    CheckBox imageCheckbox = new CheckBox()
                    {
                        Text = checkboxImage.Text,
                        Size = checkboxImage.Size,
                        Location = checkboxImage.Location,
                        Margin = checkboxImage.Margin,
                        Checked = _keList.Contains(overlay.Guid)
                    };
                    imageCheckbox.Click += new EventHandler(checkbox_Click);
                    imagePanel.Controls.Add(image);
                    imagePanel.Controls.Add(imageFrequency);
                    imagePanel.Controls.Add(imageIntensity);
                    imagePanel.Controls.Add(imageCheckbox);

                    return imagePanel;
                default:
                    break;
            }
            return null;
        }

        private void RePositionImagePanels()
        {
            // The edit template's location anchors image rows in both modes; the view template's
            // location is not used for placement.
            RePositionPanels(_imagePanels, panelImage.Location.X, panelImage.Location.Y);
        }

        private void RePositionPhonemePanels()
        {
            RePositionPanels(_phonemePanels, panelPhoneme.Location.X, panelPhoneme.Location.Y);
        }

        /// <summary>
        /// Stacks rows top to bottom with a 3-pixel gap, starting 3 pixels below the template. With
        /// the template at (5, 10) and rows 30 high, the rows land at y = 13, 46 and 79.
        /// </summary>
        private void RePositionPanels(IEnumerable<Panel> panels, int locationX, int locationY)
        {
            int yLocation = locationY + 3;
            foreach (Panel panel in panels)
            {
                panel.Location = new Point(locationX, yLocation);
                yLocation += panel.Size.Height + 3;
            }
        }

        void phonemeFrequency_ValueChanged(object sender, EventArgs e)
        {
            // The row panel is the sender's direct parent, and its Tag holds the overlay that
            // GetEditPanel stored there.
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            REMCommon.Overlay.Overlay overlay = (REMCommon.Overlay.Overlay)numericUpDown.Parent.Tag;
            // The value is written to the overlay immediately; nothing is buffered until OK.
            overlay.Frequency = (double)numericUpDown.Value;
        }

        void phonemeIntensity_ValueChanged(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            REMCommon.Overlay.Overlay overlay = (REMCommon.Overlay.Overlay)numericUpDown.Parent.Tag;
            overlay.Intensity = (double)numericUpDown.Value;
        }

        void phonemeName_TextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.TextBox textBox = (System.Windows.Forms.TextBox)sender;
            // Unlike the other handlers, this one goes up two parents to reach the row panel's
            // Tag.
            REMCommon.Overlay.Overlay overlay = (REMCommon.Overlay.Overlay)textBox.Parent.Parent.Tag;
            overlay.Phoneme = textBox.Text;
        }

        /// <summary>
        /// The overlay is removed from the manager first, then its row leaves the container and the
        /// tracking list, and the remaining rows are restacked to close the gap.
        /// </summary>
        void deletePhoneme_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            REMCommon.Overlay.Overlay overlay = (REMCommon.Overlay.Overlay)button.Parent.Tag;
            _overlayManager.DeleteOverlay(overlay);
            // Detaching the row from the scroll panel leaves button.Parent pointing at the row, so
            // the casts below still find it.
            button.Parent.Parent.Controls.Remove(button.Parent);
            switch (overlay.GetType)
            {
                case REMCommon.Overlay.Overlay.Type.Phoneme:
                    _phonemePanels.Remove((Panel)button.Parent);
                    RePositionPhonemePanels();
                    break;
                case REMCommon.Overlay.Overlay.Type.Image:
                    _imagePanels.Remove((Panel)button.Parent);
                    RePositionImagePanels();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The overlay is updated only after the file has loaded and been cast to Bitmap, so a
        /// failed pick leaves it unchanged.
        /// </summary>
        void image_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog()
            {
                Multiselect = false
            };
            fileDialog.ShowDialog();
            PictureBox picture = (PictureBox)sender;
            Image oldImage = picture.Image;
            try
            {
                Image newImage = Image.FromFile(fileDialog.FileName);
                picture.Image = newImage;
                picture.BorderStyle = BorderStyle.None;
                REMCommon.Overlay.Overlay overlay = ((REMCommon.Overlay.Overlay)picture.Parent.Tag);
                overlay.Image = (Bitmap)newImage;
            }
            catch
            {
                picture.Image = oldImage;
            }
        }

        /// <summary>
        /// Mirrors the checkbox state into _keList without creating duplicates, reading the
        /// overlay's Guid from the row's Tag.
        /// </summary>
        void checkbox_Click(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            System.Guid key = ((REMCommon.Overlay.Overlay)cb.Parent.Tag ).Guid;
            if (cb.Checked)
            {
                if (!_keList.Contains(key))
                {
                    _keList.Add(key);
                }
            }
            else if (_keList.Contains(key))
            {
                _keList.Remove(key);
            }
        }

        /// <summary>
        /// The manager creates the overlay and returns it; the new row is appended and the phoneme
        /// rows are restacked.
        /// </summary>
        void buttonAddPhoneme_Click(object sender, EventArgs e)
        {
            scrollPanelPhoneme.SuspendLayout();
            AddPanel(_overlayManager.AddPhoneme());
            RePositionPhonemePanels();
            scrollPanelPhoneme.ResumeLayout();
        }

        void buttonAddImage_Click(object sender, EventArgs e)
        {
            scrollPanelImage.SuspendLayout();
            AddPanel(_overlayManager.AddImage());
            RePositionImagePanels();
            scrollPanelImage.ResumeLayout();
        }

        /// <summary>
        /// Setting DialogResult closes a modally shown form. Overlay edits and deletions have
        /// already been applied, so this form itself does not revert them on Cancel.
        /// </summary>
        void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxPhoneme;
        /// <summary>
        /// Template row for editable phoneme rows. Its children supply the sizes, locations and
        /// ranges copied into every generated row.
        /// </summary>
        private Panel panelPhoneme;
        private NumericUpDown numericPhonemeFrequency;
        private NumericUpDown numericPhonemeIntensity;
        private TextBox textBoxPhoneme;
        private Panel panelPhonemeHeader;
        private Label labelPhonemeHeader2;
        private Label labelPhonemeHeader3;
        private Button buttonAddPhoneme;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonDeletePhoneme;
        private GroupBox groupBoxImage;
        private Panel panelImageHeader;
        private Label labelImageHeader2;
        private Label labelImageHeader3;
        /// <summary>
        /// Template row for editable image rows, and the anchor used when stacking image rows in
        /// both modes.
        /// </summary>
        private Panel panelImage;
        private NumericUpDown numericImageFrequency;
        private NumericUpDown numericImageIntensity;
        private PictureBox picturePicture;
        private Button buttonDeleteImage;
        private Button buttonAddImage;
        private ScrollPanel scrollPanelImage;
        private ScrollPanel scrollPanelPhoneme;
        private Label labelPhonemeHeader1;
        private Label labelImageHeader1;
        private FlowPanel flowPanelPhoneme;
        private Label labelPhoneme;
        private Label labelPhonemeFrequency;
        private Label labelPhonemeIntensity;
        private CheckBox checkboxPhoneme;
        /// <summary>
        /// Template row for read-only phoneme rows, whose labels and checkbox are copied by
        /// GetViewPanel.
        /// </summary>
        private Panel panelPhonemeView;
        private Panel panelImageView;
        private PictureBox pictureImage;
        private CheckBox checkboxImage;
        private Label labelImageIntensity;
        private Label labelImageFrequency;

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the designer controls, including the template rows, and applies layout from the
        /// form's resources. It gives the frequency templates a maximum of 20000 and the intensity
        /// templates a maximum of 200, ranges that every generated editor row inherits.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverlayGeneralSettings));
            groupBoxPhoneme = new GroupBox();
            scrollPanelPhoneme = new ScrollPanel();
            panelPhonemeView = new Panel();
            checkboxPhoneme = new CheckBox();
            labelPhonemeIntensity = new Label();
            labelPhonemeFrequency = new Label();
            labelPhoneme = new Label();
            panelPhoneme = new Panel();
            textBoxPhoneme = new TextBox();
            numericPhonemeFrequency = new NumericUpDown();
            numericPhonemeIntensity = new NumericUpDown();
            buttonDeletePhoneme = new Button();
            flowPanelPhoneme = new FlowPanel();
            panelPhonemeHeader = new Panel();
            labelPhonemeHeader1 = new Label();
            labelPhonemeHeader2 = new Label();
            labelPhonemeHeader3 = new Label();
            buttonAddPhoneme = new Button();
            buttonOK = new Button();
            buttonCancel = new Button();
            groupBoxImage = new GroupBox();
            scrollPanelImage = new ScrollPanel();
            panelImageView = new Panel();
            checkboxImage = new CheckBox();
            labelImageIntensity = new Label();
            labelImageFrequency = new Label();
            pictureImage = new PictureBox();
            panelImage = new Panel();
            picturePicture = new PictureBox();
            numericImageFrequency = new NumericUpDown();
            numericImageIntensity = new NumericUpDown();
            buttonDeleteImage = new Button();
            panelImageHeader = new Panel();
            labelImageHeader1 = new Label();
            labelImageHeader2 = new Label();
            labelImageHeader3 = new Label();
            buttonAddImage = new Button();
            groupBoxPhoneme.SuspendLayout();
            scrollPanelPhoneme.SuspendLayout();
            panelPhonemeView.SuspendLayout();
            panelPhoneme.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericPhonemeFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericPhonemeIntensity)).BeginInit();
            panelPhonemeHeader.SuspendLayout();
            groupBoxImage.SuspendLayout();
            scrollPanelImage.SuspendLayout();
            panelImageView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureImage)).BeginInit();
            panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picturePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericImageFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericImageIntensity)).BeginInit();
            panelImageHeader.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxPhoneme
            // 
            groupBoxPhoneme.CaptionFormat = Wrap.None;
            groupBoxPhoneme.CaptionTextAlign = HorizontalAlignment.Left;
            groupBoxPhoneme.Controls.Add(scrollPanelPhoneme);
            groupBoxPhoneme.Controls.Add(panelPhonemeHeader);
            groupBoxPhoneme.ForeColor = Color.White;
            resources.ApplyResources(groupBoxPhoneme, "groupBoxPhoneme");
            groupBoxPhoneme.MakeRoomForImage = false;
            groupBoxPhoneme.Name = "groupBoxPhoneme";
            groupBoxPhoneme.TabStop = false;
            // 
            // scrollPanelPhoneme
            // 
            resources.ApplyResources(scrollPanelPhoneme, "scrollPanelPhoneme");
            scrollPanelPhoneme.Controls.Add(panelPhonemeView);
            scrollPanelPhoneme.Controls.Add(panelPhoneme);
            scrollPanelPhoneme.Controls.Add(flowPanelPhoneme);
            scrollPanelPhoneme.Name = "scrollPanelPhoneme";
            scrollPanelPhoneme.ScrollPaintType = ZenveNo.UI.HScrollBar.PaintTypes.Default;
            // 
            // panelPhonemeView
            // 
            resources.ApplyResources(panelPhonemeView, "panelPhonemeView");
            panelPhonemeView.Controls.Add(checkboxPhoneme);
            panelPhonemeView.Controls.Add(labelPhonemeIntensity);
            panelPhonemeView.Controls.Add(labelPhonemeFrequency);
            panelPhonemeView.Controls.Add(labelPhoneme);
            panelPhonemeView.Name = "panelPhonemeView";
            // 
            // checkboxPhoneme
            // 
            resources.ApplyResources(checkboxPhoneme, "checkboxPhoneme");
            checkboxPhoneme.ForeColor = Color.White;
            checkboxPhoneme.Name = "checkboxPhoneme";
            checkboxPhoneme.UseVisualStyleBackColor = true;
            // 
            // labelPhonemeIntensity
            // 
            labelPhonemeIntensity.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelPhonemeIntensity.BorderWidth = 1f;
            resources.ApplyResources(labelPhonemeIntensity, "labelPhonemeIntensity");
            labelPhonemeIntensity.Name = "labelPhonemeIntensity";
            labelPhonemeIntensity.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelPhonemeFrequency
            // 
            labelPhonemeFrequency.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelPhonemeFrequency.BorderWidth = 1f;
            resources.ApplyResources(labelPhonemeFrequency, "labelPhonemeFrequency");
            labelPhonemeFrequency.Name = "labelPhonemeFrequency";
            labelPhonemeFrequency.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelPhoneme
            // 
            labelPhoneme.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelPhoneme.BorderWidth = 1f;
            resources.ApplyResources(labelPhoneme, "labelPhoneme");
            labelPhoneme.Name = "labelPhoneme";
            labelPhoneme.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // panelPhoneme
            // 
            resources.ApplyResources(panelPhoneme, "panelPhoneme");
            panelPhoneme.Controls.Add(textBoxPhoneme);
            panelPhoneme.Controls.Add(numericPhonemeFrequency);
            panelPhoneme.Controls.Add(numericPhonemeIntensity);
            panelPhoneme.Controls.Add(buttonDeletePhoneme);
            panelPhoneme.Name = "panelPhoneme";
            // 
            // textBoxPhoneme
            // 
            textBoxPhoneme.AutoCompleteMode = AutoCompleteMode.None;
            textBoxPhoneme.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(textBoxPhoneme, "textBoxPhoneme");
            textBoxPhoneme.AutoValidate = AutoValidate.EnableAllowFocusChange;
            textBoxPhoneme.ForeColor = SystemColors.WindowText;
            textBoxPhoneme.Name = "textBoxPhoneme";
            textBoxPhoneme.TextBackColor = SystemColors.Window;
            // 
            // numericPhonemeFrequency
            // 
            resources.ApplyResources(numericPhonemeFrequency, "numericPhonemeFrequency");
            numericPhonemeFrequency.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            numericPhonemeFrequency.Name = "numericPhonemeFrequency";
            numericPhonemeFrequency.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // numericPhonemeIntensity
            // 
            resources.ApplyResources(numericPhonemeIntensity, "numericPhonemeIntensity");
            numericPhonemeIntensity.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            numericPhonemeIntensity.Name = "numericPhonemeIntensity";
            numericPhonemeIntensity.Value = new decimal(new int[] { 200, 0, 0, 0 });
            // 
            // buttonDeletePhoneme
            // 
            buttonDeletePhoneme.Image = Properties.Resources.cross;
            buttonDeletePhoneme.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(buttonDeletePhoneme, "buttonDeletePhoneme");
            buttonDeletePhoneme.Name = "buttonDeletePhoneme";
            // 
            // flowPanelPhoneme
            // 
            resources.ApplyResources(flowPanelPhoneme, "flowPanelPhoneme");
            flowPanelPhoneme.Name = "flowPanelPhoneme";
            // 
            // panelPhonemeHeader
            // 
            panelPhonemeHeader.Controls.Add(labelPhonemeHeader1);
            panelPhonemeHeader.Controls.Add(labelPhonemeHeader2);
            panelPhonemeHeader.Controls.Add(labelPhonemeHeader3);
            resources.ApplyResources(panelPhonemeHeader, "panelPhonemeHeader");
            panelPhonemeHeader.Name = "panelPhonemeHeader";
            // 
            // labelPhonemeHeader1
            // 
            resources.ApplyResources(labelPhonemeHeader1, "labelPhonemeHeader1");
            labelPhonemeHeader1.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelPhonemeHeader1.BorderWidth = 1f;
            labelPhonemeHeader1.Name = "labelPhonemeHeader1";
            labelPhonemeHeader1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelPhonemeHeader2
            // 
            resources.ApplyResources(labelPhonemeHeader2, "labelPhonemeHeader2");
            labelPhonemeHeader2.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelPhonemeHeader2.BorderWidth = 1f;
            labelPhonemeHeader2.Name = "labelPhonemeHeader2";
            labelPhonemeHeader2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelPhonemeHeader3
            // 
            resources.ApplyResources(labelPhonemeHeader3, "labelPhonemeHeader3");
            labelPhonemeHeader3.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelPhonemeHeader3.BorderWidth = 1f;
            labelPhonemeHeader3.Name = "labelPhonemeHeader3";
            labelPhonemeHeader3.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // buttonAddPhoneme
            // 
            buttonAddPhoneme.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(buttonAddPhoneme, "buttonAddPhoneme");
            buttonAddPhoneme.Name = "buttonAddPhoneme";
            buttonAddPhoneme.Click += new EventHandler(buttonAddPhoneme_Click);
            // 
            // buttonOK
            // 
            buttonOK.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // groupBoxImage
            // 
            groupBoxImage.CaptionFormat = Wrap.None;
            groupBoxImage.CaptionTextAlign = HorizontalAlignment.Left;
            groupBoxImage.Controls.Add(scrollPanelImage);
            groupBoxImage.Controls.Add(panelImageHeader);
            resources.ApplyResources(groupBoxImage, "groupBoxImage");
            groupBoxImage.MakeRoomForImage = false;
            groupBoxImage.Name = "groupBoxImage";
            groupBoxImage.TabStop = false;
            // 
            // scrollPanelImage
            // 
            resources.ApplyResources(scrollPanelImage, "scrollPanelImage");
            scrollPanelImage.Controls.Add(panelImageView);
            scrollPanelImage.Controls.Add(panelImage);
            scrollPanelImage.Name = "scrollPanelImage";
            scrollPanelImage.ScrollPaintType = ZenveNo.UI.HScrollBar.PaintTypes.Default;
            scrollPanelImage.SmallChangeHorizontal = 10;
            scrollPanelImage.SmallChangeVertical = 10;
            // 
            // panelImageView
            // 
            resources.ApplyResources(panelImageView, "panelImageView");
            panelImageView.Controls.Add(checkboxImage);
            panelImageView.Controls.Add(labelImageIntensity);
            panelImageView.Controls.Add(labelImageFrequency);
            panelImageView.Controls.Add(pictureImage);
            panelImageView.Name = "panelImageView";
            // 
            // checkboxImage
            // 
            resources.ApplyResources(checkboxImage, "checkboxImage");
            checkboxImage.ForeColor = Color.White;
            checkboxImage.Name = "checkboxImage";
            checkboxImage.UseVisualStyleBackColor = true;
            // 
            // labelImageIntensity
            // 
            labelImageIntensity.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelImageIntensity.BorderWidth = 1f;
            resources.ApplyResources(labelImageIntensity, "labelImageIntensity");
            labelImageIntensity.Name = "labelImageIntensity";
            labelImageIntensity.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelImageFrequency
            // 
            labelImageFrequency.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelImageFrequency.BorderWidth = 1f;
            resources.ApplyResources(labelImageFrequency, "labelImageFrequency");
            labelImageFrequency.Name = "labelImageFrequency";
            labelImageFrequency.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // pictureImage
            // 
            resources.ApplyResources(pictureImage, "pictureImage");
            pictureImage.Name = "pictureImage";
            pictureImage.TabStop = false;
            // 
            // panelImage
            // 
            resources.ApplyResources(panelImage, "panelImage");
            panelImage.Controls.Add(picturePicture);
            panelImage.Controls.Add(numericImageFrequency);
            panelImage.Controls.Add(numericImageIntensity);
            panelImage.Controls.Add(buttonDeleteImage);
            panelImage.Name = "panelImage";
            // 
            // picturePicture
            // 
            resources.ApplyResources(picturePicture, "picturePicture");
            picturePicture.Name = "picturePicture";
            picturePicture.TabStop = false;
            // 
            // numericImageFrequency
            // 
            resources.ApplyResources(numericImageFrequency, "numericImageFrequency");
            numericImageFrequency.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            numericImageFrequency.Name = "numericImageFrequency";
            // 
            // numericImageIntensity
            // 
            resources.ApplyResources(numericImageIntensity, "numericImageIntensity");
            numericImageIntensity.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            numericImageIntensity.Name = "numericImageIntensity";
            // 
            // buttonDeleteImage
            // 
            buttonDeleteImage.Image = Properties.Resources.cross;
            buttonDeleteImage.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(buttonDeleteImage, "buttonDeleteImage");
            buttonDeleteImage.Name = "buttonDeleteImage";
            // 
            // panelImageHeader
            // 
            panelImageHeader.Controls.Add(labelImageHeader1);
            panelImageHeader.Controls.Add(labelImageHeader2);
            panelImageHeader.Controls.Add(labelImageHeader3);
            resources.ApplyResources(panelImageHeader, "panelImageHeader");
            panelImageHeader.Name = "panelImageHeader";
            // 
            // labelImageHeader1
            // 
            resources.ApplyResources(labelImageHeader1, "labelImageHeader1");
            labelImageHeader1.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelImageHeader1.BorderWidth = 1f;
            labelImageHeader1.Name = "labelImageHeader1";
            labelImageHeader1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelImageHeader2
            // 
            resources.ApplyResources(labelImageHeader2, "labelImageHeader2");
            labelImageHeader2.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelImageHeader2.BorderWidth = 1f;
            labelImageHeader2.Name = "labelImageHeader2";
            labelImageHeader2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelImageHeader3
            // 
            resources.ApplyResources(labelImageHeader3, "labelImageHeader3");
            labelImageHeader3.BorderColor = Color.FromArgb(60, 0, 0, 0);
            labelImageHeader3.BorderWidth = 1f;
            labelImageHeader3.Name = "labelImageHeader3";
            labelImageHeader3.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // buttonAddImage
            // 
            buttonAddImage.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(buttonAddImage, "buttonAddImage");
            buttonAddImage.Name = "buttonAddImage";
            buttonAddImage.Click += new EventHandler(buttonAddImage_Click);
            // 
            // OverlayGeneralSettings
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(buttonAddImage);
            Controls.Add(groupBoxImage);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(buttonAddPhoneme);
            Controls.Add(groupBoxPhoneme);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OverlayGeneralSettings";
            groupBoxPhoneme.ResumeLayout(false);
            scrollPanelPhoneme.ResumeLayout(false);
            scrollPanelPhoneme.PerformLayout();
            panelPhonemeView.ResumeLayout(false);
            panelPhonemeView.PerformLayout();
            panelPhoneme.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericPhonemeFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericPhonemeIntensity)).EndInit();
            panelPhonemeHeader.ResumeLayout(false);
            panelPhonemeHeader.PerformLayout();
            groupBoxImage.ResumeLayout(false);
            scrollPanelImage.ResumeLayout(false);
            scrollPanelImage.PerformLayout();
            panelImageView.ResumeLayout(false);
            panelImageView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureImage)).EndInit();
            panelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(picturePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericImageFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericImageIntensity)).EndInit();
            panelImageHeader.ResumeLayout(false);
            panelImageHeader.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
