/*
 * A WPF control that shows one key's title and the commands the keyboard settings assign to that
 * key. It registers with the settings as an observer for its key and rebuilds its command list on
 * each notification. Dropping a Command onto its border adds that command to the settings.
 * Selected switches a border highlight.
 */
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.UI.WPF;

namespace ZALNERO.AUD.SettingsUI.KeyboardSetup
{
    public partial class KeyControl
    {
        private readonly Key key;
        private readonly AudiometerKeyboardSettings settings;

        public KeyControl(Key key, AudiometerKeyboardSettings settings)
        {
            this.key = key;
            this.settings = settings;
            this.InitializeComponent();
            this.Title.Content = key.ToEnumWrapperString();
            // The observer is registered first, and the explicit call then fills the list at
            // construction.
            settings.AddObserver(key, this.CommandListChanged);
            this.CommandListChanged();
        }

        private bool selected = false;
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                // An unchanged value returns early, so the brush is not reassigned.
                if (this.selected == value) return;
                this.selected = value;
                this.selectionBorder.BorderBrush = this.selected ? ZenveNo.UI.WPF.Brushes.HighlightBrush : ZenveNo.UI.WPF.Brushes.WhiteTransparentBrush;
            }
        }

        public Key Key
        {
            get { return key; }
        }

        private void CommandListChanged()
        {
            // Clearing first keeps repeated notifications from duplicating children, since each
            // pass creates new CommandControls.
            Commands.Children.Clear();
            foreach (var commandControl in settings.GetCommands(this.Key).Select(c => new CommandControl(c, this.Key, this.settings)))
            {
                this.Commands.Children.Add(commandControl);
            }
        }

        private void BorderDrop(object sender, DragEventArgs e)
        {
            var command = (Command)e.Data.GetData(typeof(Command));
            // The list is not redrawn here; it only refreshes when the settings invoke
            // CommandListChanged.
            this.settings.AddCommand(this.Key, command);
        }

        private void BorderDragEnter(object sender, DragEventArgs e)
        {
            // Only a Command payload is offered Copy; any other data shows None.
            e.Effects = e.Data.GetDataPresent(typeof(Command)) ? DragDropEffects.Copy : DragDropEffects.None;
        }
    }
}
