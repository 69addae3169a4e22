/*
 * Shows transducer types as localized text in a combo box and maps the user's selection back to
 * the enum value. The display items and the private _transducerTypes list are filled in step, so
 * that a row's SelectedIndex is also its position in _transducerTypes. A list is filled in one of
 * two ways: from a fitting prescription, which supplies a fixed list with TDH preselected, or from
 * a caller's list, where null means every enum value. AddItem appends to both lists, and the
 * SelectedItem property converts between index and enum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using REMCommon.Properties;
using ZenveNo.FittingPrescription;
using ZenveNo.UI;

namespace ZALNERO.REM.SettingsUI
{
    using Transducers = ZenveNo.FittingPrescription.Transducers;
    public class TransducerComboBox : ZenveNo.UI.ComboBox 
    {
        /// <summary>
        /// Parallel to Items: entry i is the transducer shown in row i. Any change to Items that
        /// skips this list breaks the mapping in SelectedItem.
        /// </summary>
        private IList<Transducers> _transducerTypes;

		private System.ComponentModel.IContainer components;

        public TransducerComboBox()
        {
            // With this constructor the list stays empty until PopulateList or AddItem is called.
            _transducerTypes = new List<Transducers>();
            InitializeComponent();
        }

        public TransducerComboBox(FittingPrescriptionType fittingPrescriptionType)
        {
            // The list is created before PopulateList runs, because PopulateList clears it first.
            _transducerTypes = new List<Transducers>();
            InitializeComponent();
            PopulateList(fittingPrescriptionType);
        }

        public TransducerComboBox(IList<Transducers> transducertype)
        {
            // Passing null fills the box with every defined Transducers value.
            _transducerTypes = new List<Transducers>();
            InitializeComponent();
            PopulateList(transducertype);
        }

        public void PopulateList(FittingPrescriptionType fittingPrescriptionType)
        {
            // Both lists are cleared together so their indices stay aligned. DSL_mi_o offers ten
            // transducers, including the ABR variants. NAL_NL1 and NAL_NL2 offer the same five.
            // Any other prescription type leaves the box empty, and nothing is selected.
            Items.Clear();
            _transducerTypes.Clear();
            if (fittingPrescriptionType == FittingPrescriptionType.DSL_mi_o)
            {
                AddItem(Transducers.TDH);
                AddItem(Transducers.INSERT_TIP);
                AddItem(Transducers.INSERT_EARMOLD);
                AddItem(Transducers.LS45);
                AddItem(Transducers.LS90);
                AddItem(Transducers.LS180);
                AddItem(Transducers.ABR_eHL);
                AddItem(Transducers.ABR_eHL_IA);
                AddItem(Transducers.ABR_nHL);
                AddItem(Transducers.ABR_nHL_EARMOLD);
                // This assigns this class's SelectedItem property, which looks up TDH's index, not
                // the base ComboBox object property.
                SelectedItem = Transducers.TDH; ; //选择默认的TDH
            }
            else if (fittingPrescriptionType == FittingPrescriptionType.NAL_NL1)
            {
                AddItem(Transducers.TDH);
                AddItem(Transducers.INSERT_TIP);
                AddItem(Transducers.INSERT_EARMOLD);
                AddItem(Transducers.LS45);
                AddItem(Transducers.LS90);
                SelectedItem = Transducers.TDH;
            }
            else if (fittingPrescriptionType == FittingPrescriptionType.NAL_NL2)
            {
                AddItem(Transducers.TDH);
                AddItem(Transducers.INSERT_TIP);
                AddItem(Transducers.INSERT_EARMOLD);
                AddItem(Transducers.LS45);
                AddItem(Transducers.LS90);
                SelectedItem = Transducers.TDH;
            }
        }

        private void PopulateList(IList<Transducers> transducertype)
        {
            Items.Clear();
            _transducerTypes.Clear();
            if (transducertype == null)
            {
                // Every value returned by Enum.GetValues is added, including Undef. Values with no
                // case in TransducerEnumToString show as empty text.
                Array os = Enum.GetValues(typeof(Transducers));
                foreach (int o in os)
                {
                    _transducerTypes.Add((Transducers)o);
                    Items.Add(TransducerEnumToString((Transducers)o));
                }
            }
            else
            {
                foreach (Transducers transducer in transducertype)
                {
                    _transducerTypes.Add(transducer);
                    Items.Add(TransducerEnumToString(transducer));
                }
            }
        }

        /// <summary>
        /// Converts a transducer to its display string from the resource tables. The free-field
        /// types share one format string, filled with an angle constant.
        /// </summary>
        private string TransducerEnumToString(Transducers e)
        {
            switch (e)
            {
                case Transducers.ABR_EARMOLD :
                    return Resource.textTransducerType_ABR_EARMOLD ;

                case Transducers.ABR_eHL:
                    return Resource.textTransducerType_ABReHL;

                case Transducers.ABR_nHL:
                    return Resource.textTransducerType_ABRnHL;

                case Transducers.ABR_nHL_EARMOLD:
                    return Resource.textTransducerType_ABRnHL_EARMOLD;

                case Transducers.ABR_TIP :
                    return Resource.textTransducerType_ABR_TIP ;

                case Transducers.INSERT_EARMOLD :
                    return Resource.textTransducerType_INSERT_EARMOLD ;

                case Transducers.INSERT_TIP :
                    return Resource.textTransducerType_INSERT_TIP ;

                case Transducers.LS45 :
                    // For example, LS45 inserts the 45-degree text into the FreeField format
                    // string.
                    return string.Format(Resource.textTransducerType_FreeField, Const.textAngles_45Degree);

                case Transducers.LS90:
                    return string.Format(Resource.textTransducerType_FreeField, Const.textAngles_90Degree);

                case Transducers.LS180:
                    return string.Format(Resource.textTransducerType_FreeField, Const.textAngles_180Degree);
                                       
                case Transducers.RE_SPL :
                    return Resource.textTransducerType_RE_SPL ;

                case Transducers.TDH :
                    return Resource.textTransducerType_TDH ;

                case Transducers.ABR_eHL_IA:
                    return Resource.textTransducerType_IA_ABRnHL;

                default :
                    // Unlisted values such as Undef, ABR_EARMOLD excluded, fall back to empty text
                    // rather than throwing.
                    return "";
            }
        }

        //向该列表添加要显示的传感器类型
        public void AddItem(Transducers transducertype)
        {
            // Appending to both lists at once keeps row i tied to _transducerTypes[i]. Adding the
            // same value twice creates two rows.
            _transducerTypes.Add(transducertype);
            Items.Add(TransducerEnumToString(transducertype));
        }

        public Transducers SelectedItem
        {
            get 
            {
                // Undef (-1) is returned when the list is empty or nothing is selected, so callers
                // must not treat the result as a transducer.
                Transducers transtucer = Transducers.Undef;
                if (_transducerTypes.Count > 0 && SelectedIndex >= 0)
                    transtucer = _transducerTypes[SelectedIndex];
                return transtucer;
            }
            set 
            {
                // With an empty list, assignment does nothing. If the value is not in the list,
                // the current selection is also left as it was.
                if (_transducerTypes.Count <= 0)
                {
                    return;
                }
                int i = -1;
                // The counter tracks the position in _transducerTypes, which equals the row index.
                // With duplicates, the first matching row is selected.
                foreach (Transducers transducertype in _transducerTypes)
                {
                    i++;
                    if (transducertype == value)
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose (disposing true). The
            // base control is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

			#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{ 
            this.SuspendLayout();
            this.ResumeLayout(false);

		}
			#endregion
    }
}
