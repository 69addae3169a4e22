using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZALNERO.AUD.SettingsData;

namespace ZALNERO.AUD.AUDUIControls.Controls
{
    /// <summary>
    /// Edits the tone setup's list of classification areas: one row a area, a button to add one.
    /// </summary>
    public class ClassificationContainer : UserControl
    {
        private readonly FlowLayoutPanel rows = new FlowLayoutPanel();
        private readonly Button buttonAdd = new Button();
        private List<ClassificationArea> areas;

        /// <summary>
        /// Raised when an area is added to or removed from a list being edited.
        /// </summary>
        public static event Action Notify;

        public ClassificationContainer()
        {
            buttonAdd.Text = "+";
            buttonAdd.Dock = DockStyle.Bottom;
            buttonAdd.Click += buttonAdd_Click;
            rows.Dock = DockStyle.Fill;
            rows.FlowDirection = FlowDirection.TopDown;
            rows.WrapContents = false;
            rows.AutoScroll = true;
            Controls.Add(rows);
            Controls.Add(buttonAdd);
        }

        public void SetupClassificationAreas(List<ClassificationArea> classificationAreas)
        {
            // The list is kept by reference, not copied, so adding or removing a row edits the
            // caller's list directly.
            areas = classificationAreas;
            rows.Controls.Clear();
            // With a null list no rows are shown and the add button does nothing.
            if (areas == null)
                return;
            foreach (ClassificationArea area in areas)
                AddRow(area);
        }

        /// <summary>
        /// Notify is static, so its subscribers hear the changes of every container.
        /// </summary>
        internal static void RaiseNotify()
        {
            Notify?.Invoke();
        }

        private void AddRow(ClassificationArea area)
        {
            ClassificationItem item = new ClassificationItem(area);
            item.RemoveClicked += item_RemoveClicked;
            rows.Controls.Add(item);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (areas == null)
                return;
            // A new area starts with an empty name and a band from 0 to 0.
            ClassificationArea area = new ClassificationArea { Name = "", From = 0, To = 0 };
            areas.Add(area);
            AddRow(area);
            RaiseNotify();
        }

        private void item_RemoveClicked(ClassificationItem item)
        {
            // The area leaves the list before its row leaves the panel; Notify is raised only
            // after both.
            areas.Remove(item.Area);
            rows.Controls.Remove(item);
            Notify?.Invoke();
        }
    }
}
