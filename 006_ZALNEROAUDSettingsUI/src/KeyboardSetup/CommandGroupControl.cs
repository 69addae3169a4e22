/*
 * Groups the command controls of one category under an expander headed by the category name,
 * stacking them in the order Add is called.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ZALNERO.AUD.SettingsUI.KeyboardSetup
{
    public partial class CommandGroupControl
    {
        /// <summary>
        /// Starts false, so the first expander click takes the fixed-height branch.
        /// </summary>
        private bool isExpended;

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommandGroupControl(string header)
        {
            InitializeComponent();
            Expander.Header = header;
        }

        #endregion //Constructor

        #region Public

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(CommandControl commandControl)
        {
            Commands.Children.Add(commandControl);
        }

        #endregion //Public

        #region Private

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExpanderClisk(object sender, RoutedEventArgs e)
        {
            isExpended = !isExpended;
            // True pins the height to 40; false sets NaN, which WPF treats as automatic sizing to
            // the content.
            if (isExpended)
                Height = 40;
            else
                Height = double.NaN;
        }

        #endregion //Private
    }
}
