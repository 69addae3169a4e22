using System;
using System.Windows.Forms;
using System.Xml;
using ZenveNo.GeneralHardware;
using MessageBox = ZenveNo.UI.MessageBox;

namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// A calibration page over the unit's calibration document (ICalibrationManager): the parts
    /// of the document its XPath selects, one row a value (an element's text or an attribute),
    /// named by the value's path. An edited value is imported back into the unit's calibration;
    /// saving it to the unit is the main page's Apply.
    /// </summary>
    public class CalibrationValuesControl : UserControlBase, ICalibrationControl
    {
        private readonly string title;
        private readonly string xpath;
        private readonly DataGridView grid;
        private ICalibrationManager calibrationManager;
        private XmlDocument document;
        private bool filling;

        public CalibrationValuesControl(string title, string xpath)
        {
            this.title = title;
            this.xpath = xpath;
            Name = title;

            grid = new DataGridView
                {
                    Name = "grid",
                    Dock = DockStyle.Fill,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    RowHeadersVisible = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                };
            grid.Columns.Add("name", "name");
            grid.Columns.Add("value", "value");
            grid.Columns[0].ReadOnly = true;
            grid.Columns[0].FillWeight = 200;
            grid.CellValueChanged += GridCellValueChanged;
            Controls.Add(grid);
        }

        public void Activate(IGeneralHardware hardware)
        {
            calibrationManager = hardware.GetInterface<ICalibrationManager>();
            Fill();
        }

        public void Deactivate()
        {
            grid.EndEdit();
            calibrationManager = null;
        }

        public Control Ui
        {
            get { return this; }
        }

        public event ValuesChangedDelegate ValuesChanged;

        public override string ToString()
        {
            return title;
        }

        private void Fill()
        {
            filling = true;
            grid.Rows.Clear();
            document = calibrationManager.Export(ImportExportOption.All);
            foreach (XmlElement element in document.DocumentElement.SelectNodes(xpath))
            {
                AddRows(element, Segment(element));
            }
            filling = false;
        }

        /// <summary>
        /// An element with children or several attributes is named by its first attribute too,
        /// so its path picks it out among its like; the other attributes and a text of its own
        /// are rows.
        /// </summary>
        private void AddRows(XmlElement element, string path)
        {
            int first = KeyedByFirstAttribute(element) ? 1 : 0;
            for (int i = first; i < element.Attributes.Count; i++)
            {
                AddRow(path + "/@" + element.Attributes[i].Name, element.Attributes[i]);
            }
            bool hasChildElements = false;
            foreach (XmlNode child in element.ChildNodes)
            {
                XmlElement childElement = child as XmlElement;
                if (childElement != null)
                {
                    hasChildElements = true;
                    AddRows(childElement, path + "/" + Segment(childElement));
                }
            }
            if (!hasChildElements && element.Attributes.Count == 0)
            {
                AddRow(path, element);
            }
        }

        private static bool KeyedByFirstAttribute(XmlElement element)
        {
            return element.Attributes.Count > 1 || (element.Attributes.Count == 1 && element.SelectSingleNode("*") != null);
        }

        private static string Segment(XmlElement element)
        {
            if (!KeyedByFirstAttribute(element))
            {
                return element.Name;
            }
            return element.Name + "[@" + element.Attributes[0].Name + "='" + element.Attributes[0].Value + "']";
        }

        private void AddRow(string name, XmlNode node)
        {
            int index = grid.Rows.Add(name, ValueOf(node));
            grid.Rows[index].Tag = node;
        }

        private static string ValueOf(XmlNode node)
        {
            return node is XmlAttribute ? node.Value : node.InnerText;
        }

        private static void SetValueOf(XmlNode node, string value)
        {
            if (node is XmlAttribute)
            {
                node.Value = value;
            }
            else
            {
                node.InnerText = value;
            }
        }

        private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (filling || calibrationManager == null || e.RowIndex < 0)
            {
                return;
            }
            XmlNode node = (XmlNode)grid.Rows[e.RowIndex].Tag;
            string oldValue = ValueOf(node);
            SetValueOf(node, Convert.ToString(grid.Rows[e.RowIndex].Cells[1].Value));
            try
            {
                calibrationManager.Import(document.DocumentElement, ImportExportOption.All);
            }
            catch (Exception)
            {
                // A value the unit's calibration can't take: the calibration is imported again as
                // it was, and the page shows it.
                SetValueOf(node, oldValue);
                calibrationManager.Import(document.DocumentElement, ImportExportOption.All);
                MessageBox.Show(Properties.Resources.InvalidValue, title);
                BeginInvoke(new MethodInvoker(Fill));
                return;
            }
            if (ValuesChanged != null)
            {
                ValuesChanged();
            }
        }
    }
}
