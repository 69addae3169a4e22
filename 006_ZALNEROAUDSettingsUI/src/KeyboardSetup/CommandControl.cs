/*
 * Shows one command either as a palette entry, marked by key (Key)(-1), or as a command already
 * assigned to a key. A palette entry shows a plain row with an add image; a double-click or the
 * button adds it to the selected key. An iterator command on a key shows an expander with one
 * check box per iterator, and its button removes the command from that key. The check boxes and
 * the command's iterator set follow each other: clicks change the command, and its IteratorAdded
 * and IteratorRemoved events update the boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.UI.WPF;
using Key = ZenveNo.GeneralHardware.Auxiliary.Key;

namespace ZALNERO.AUD.SettingsUI.KeyboardSetup
{
    public partial class CommandControl
    {
       
        #region Members

        private readonly Command command;
        private readonly Key key;
        private readonly AudiometerKeyboardSettings settings;
        private readonly TestType testType;
        /// <summary>
        /// One check box per iterator id offered for the test type. The iterator event handlers
        /// index this map directly, so an id outside it would throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<CommandIds, CheckBox> checkBoxs = new Dictionary<CommandIds, CheckBox>();

        #endregion //Members

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandControl(Command command, Key key, AudiometerKeyboardSettings settings)
        {
            InitializeComponent();
            this.command = command;
            this.key = key;
            this.settings = settings;
            // The expander is kept only for an iterator command on a key. With key (Key)(-1), the
            // expander is removed whatever the command.
            if (key == (Key) (-1) || !command.Id.IsIteratorCommand())
                content.Children.Remove(expander);
            else
                content.Children.Remove(grid);
            testType = settings.TestType;
            InitializeComponent();

            foreach (var commandId in command.Id.GetIterators(testType).OrderBy(n => n))
            {
                var checkBox = new CheckBox();
                checkBox.Content = commandId.EnumWrapperString();
                checkBox.Tag = commandId;
                // Starts checked for iterators the command already holds.
                checkBox.IsChecked = command.Iterators.Contains(commandId);
                checkBox.Click += OnCheckBox;
                checkBox.Foreground =
                    new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 255, 255));
                checkBoxs.Add(commandId, checkBox);
                checkBox.Margin = new Thickness(3);
                stackPanelPopup.Children.Add(checkBox);
            }

            // Lets the boxes follow iterator changes made anywhere on this Command; the command's
            // events keep this control referenced.
            command.IteratorAdded += OnIteratorAdded;
            command.IteratorRemoved += OnIteratorRemoved;

            gridName.Content = Name.Content = command.Id.EnumWrapperString();
            var image = key == (Key) (-1)
                            ? new BitmapImage(new Uri(@"/KeyBoard/AddButton_OP.png", UriKind.Relative))
                            : new BitmapImage(new Uri(@"/KeyBoard/DeleteButton_OP.png", UriKind.Relative));
            gridButtonRemoveAdd.ImageSource = image;
            buttonRemoveAdd.ImageSource = image;
        }
        #endregion //Constructor

        #region Public

        public Command Command
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return command; }
        }

        #endregion //Public

        #region Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnButtonAdd(object sender, RoutedEventArgs e)
        {
            // A palette entry adds its command to the selected key; an entry on a key removes the
            // command from that key.
            if (key == (Key) (-1))
                settings.AddCommandToSelectedKey(command);
            else
                settings.RemoveCommand(key, command);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckBox(object sender, EventArgs e)
        {
            var commandId = (CommandIds) ((CheckBox) sender).Tag;
            if (sender != null)
                if (((CheckBox) sender).IsChecked.Value)
                    command.AddIterator(commandId);
                else
                    command.RemoveIterator(commandId);
        }
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIteratorRemoved(CommandIds commandId)
        {
            // Setting IsChecked from code does not raise Click, so this does not loop back into
            // RemoveIterator or AddIterator.
            checkBoxs[commandId].IsChecked = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnIteratorAdded(CommandIds commandId)
        {
            checkBoxs[commandId].IsChecked = true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only palette entries react. ClickCount 2 is a double-click; a single click does
            // nothing here.
            if (key != (Key) (-1))
                return;
            if (e.ClickCount == 2)
                settings.AddCommandToSelectedKey(command);
        }

        #endregion //Private
    }
}
