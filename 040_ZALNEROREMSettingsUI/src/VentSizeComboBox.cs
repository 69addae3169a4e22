/*
 * Combo box of vent sizes that keeps two parallel lists: the inherited Items hold display strings
 * and ventTypes holds the matching VentTypes values at the same indices. Rows are added through
 * AddItem, through PopulateList for a fitting prescription type, or through PopulateListBox.
 * PopulateListBox takes a given list or, when that list is null, every enum value. GetVentText
 * turns each value into its text from resource strings. The typed SelectedItem property maps
 * between a VentTypes value and SelectedIndex through the parallel list, returning Undef when no
 * valid row is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;


using ZenveNo.FittingPrescription;

using HitRemCommon = REMCommon.Properties;

namespace ZALNERO.REM.SettingsUI
{
    using Common = ZenveNo;
    public class VentSizeComboBox : Common.UI.ComboBox
    {
        /// <summary>
        /// Entry i describes Items[i]; anything that adds or removes rows must change both lists
        /// together, as AddItem and the populate methods do.
        /// </summary>
        private IList<VentTypes> ventTypes;
        /// <summary>
        /// Designer
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region Constructors
        public VentSizeComboBox()
            : base()
        {
            ventTypes = new List<VentTypes>();
            InitializeComponent();

        }
        /// <summary>
        /// Constructor 1
        /// Populates the combobox w.r.t to vent size type
        /// </summary>
        /// <param name="fittingPrescriptionType">Vent Size fitting type</param>
        public VentSizeComboBox(FittingPrescriptionType fittingPrescriptionType)
            : base()
        {
            // Both lists start empty here, so unlike PopulateList no Clear is needed before
            // adding.
            ventTypes = new List<VentTypes>();
            InitializeComponent();
            // The same lists as PopulateList. Any other type leaves the list empty.
            if (fittingPrescriptionType == FittingPrescriptionType.DSL_mi_o)
            {
                AddItem(VentTypes.WithoutVent);
                AddItem(VentTypes.MM1);
                AddItem(VentTypes.MM2);
                AddItem(VentTypes.Closed);
                AddItem(VentTypes.CUSTOM);
                AddItem(VentTypes.OPEN);
                // Selection must come after the adds: the setter searches ventTypes and does
                // nothing while it is empty.
                SelectedItem = VentTypes.WithoutVent;
            }
            else if (fittingPrescriptionType == FittingPrescriptionType.NAL_NL1 || fittingPrescriptionType == FittingPrescriptionType.NAL_NL2)
            {
                AddItem(VentTypes.TIGHT);
                AddItem(VentTypes.OCCLUDED);
                AddItem(VentTypes.MM1);
                AddItem(VentTypes.MM2);
                AddItem(VentTypes.MM3);
                AddItem(VentTypes.OPEN);
                SelectedItem = VentTypes.OCCLUDED;
            }

        }
        /// <summary>
        /// Constructor 2 
        /// Populates the combobox with the given List
        /// </summary>
        /// <param name="ventsize">Vent size data list</param>
        public VentSizeComboBox(IList<VentTypes> ventsize)
            : base()
        {
            ventTypes = new List<VentTypes>();
            InitializeComponent();
            // A null list fills the box with every VentTypes value.
            PopulateListBox(ventsize);
        }
        #endregion

        #region Public Methods


        /// <summary>
        /// Populate the vent size combobox w.r.t to fitting type
        /// </summary>
        /// <param name="fittingPrescriptionType">Fitting Type</param> 
        public void PopulateList(FittingPrescriptionType fittingPrescriptionType)
        {
            // Clearing both lists keeps their indices aligned when the box is refilled; for any
            // type other than the three handled below, the box stays empty and SelectedItem then
            // returns Undef.
            Items.Clear();
            ventTypes.Clear();

            if (fittingPrescriptionType == FittingPrescriptionType.DSL_mi_o)
            {
                AddItem(VentTypes.WithoutVent);
                AddItem(VentTypes.MM1);
                AddItem(VentTypes.MM2);
                AddItem(VentTypes.Closed);
                AddItem(VentTypes.CUSTOM);
                AddItem(VentTypes.OPEN);
                SelectedItem = VentTypes.WithoutVent;
            }
            else if (fittingPrescriptionType == FittingPrescriptionType.NAL_NL1)
            {
                AddItem(VentTypes.TIGHT);
                AddItem(VentTypes.OCCLUDED);
                AddItem(VentTypes.MM1);
                AddItem(VentTypes.MM2);
                AddItem(VentTypes.MM3);
                AddItem(VentTypes.OPEN);
                SelectedItem = VentTypes.OCCLUDED;
            }
            else if (fittingPrescriptionType == FittingPrescriptionType.NAL_NL2)
            {
                AddItem(VentTypes.TIGHT);
                AddItem(VentTypes.OCCLUDED);
                AddItem(VentTypes.MM1);
                AddItem(VentTypes.MM2);
                AddItem(VentTypes.MM3);
                AddItem(VentTypes.OPEN);
                SelectedItem = VentTypes.OCCLUDED;
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Populates the combo box values in the Vent Size prescription  list
        /// </summary>
        /// <param name="ventsize">Vent size data list</param>       
        private void PopulateListBox(IList<VentTypes> ventsize)
        {
            Items.Clear();
            ventTypes.Clear();
            // Null means no restriction: every member of VentTypes is listed in value order,
            // including Undef, which GetVentText maps to an empty string, so it shows as a blank
            // row.
            if (ventsize == null)
            {
                Array values = Enum.GetValues(typeof(VentTypes));
                // Iterating as int unboxes each enum value, which works only while VentTypes is
                // backed by int.
                foreach (int value in values)
                {
                    ventTypes.Add((VentTypes)value);
                    Items.Add(GetVentText((VentTypes)value));
                }
            }
            else
            {
                // Duplicates in ventsize become duplicate rows, and the SelectedItem setter can
                // then only pick the first of them.
                foreach (VentTypes value in ventsize)
                {
                    ventTypes.Add(value);
                    Items.Add(GetVentText(value));
                }
            }
        }

        /// <summary>
        /// Return the vent size values to be added in the list box
        /// </summary>
        /// <param name="value">Vent size</param>
        /// <returns>vent size unit value</returns>
        private string GetVentText(VentTypes value)
        {
            // A value with no branch below, such as Undef, yields an empty string rather than an
            // exception.
            if (value == VentTypes.CUSTOM)
            {
                return REMCommon.Properties.Resource.textVentout_CUSTOM;
            }
            else if (value == VentTypes.MM1)
            {
                // MM1, MM2, MM3 and Closed each append a space and the millimetre unit text to
                // their own resource string.
                return HitRemCommon.Resource.textVent1 + " " + REMCommon.Properties.Resource.textMillimeter;
            }
            else if (value == VentTypes.MM2)
            {
                return HitRemCommon.Resource.textVent2 + " " + REMCommon.Properties.Resource.textMillimeter;
            }
            else if (value == VentTypes.MM3)
            {
                return HitRemCommon.Resource.textVent3 + " " + REMCommon.Properties.Resource.textMillimeter;
            }
            else if (value == VentTypes.Closed)
            {
                return HitRemCommon.Resource.textVentmm + " " + REMCommon.Properties.Resource.textMillimeter;
            }
            else if (value == VentTypes.OCCLUDED)
            {
                return REMCommon.Properties.Resource.textVentout_OCCLUDED;
            }
            else if (value == VentTypes.OPEN)
            {
                return REMCommon.Properties.Resource.textVentout_OPEN;
            }
            else if (value == VentTypes.TIGHT)
            {
                return REMCommon.Properties.Resource.textVentout_TIGHT;
            }
            else if (value == VentTypes.WithoutVent)
            {
                return REMCommon.Properties.Resource.textVentout_None;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Additem to the VentSize list
        /// </summary>
        /// <param name="vent">Vent size type</param>
        public void AddItem(VentTypes vent)
        {
            // Use this instead of Items.Add so ventTypes stays index-aligned; a row added straight
            // to Items has no entry here, and the getter returns Undef for it.
            ventTypes.Add(vent);
            Items.Add(GetVentText(vent));
        }


        #endregion

        #region IDisposable Members
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Required method

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VentSizeComboBox
            // 
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Property SelectedItem
        /// Gets the selected Vent Type from the  Ventsize list.
        /// based on selectedIndex value
        /// </summary>
        public VentTypes SelectedItem
        {
            get
            {
                // Guards against no selection (SelectedIndex -1) and against rows beyond
                // ventTypes, returning Undef instead of throwing.
                if (ventTypes.Count > 0 && this.SelectedIndex >= 0 && this.SelectedIndex < ventTypes.Count)
                {
                    return ventTypes[this.SelectedIndex];
                }
                else
                {
                    return VentTypes.Undef;
                }
            }
            set
            {
                // Linear search for the first matching value; if the value is absent or the list
                // is empty, SelectedIndex is left as it was.
                if (ventTypes.Count > 0)
                {
                    int index = -1;
                    foreach (VentTypes ventsize in ventTypes)
                    {
                        ++index;
                        if (ventsize == value)
                        {
                            this.SelectedIndex = index;
                            break;
                        }
                    }
                }
            }
        }
    }
}
