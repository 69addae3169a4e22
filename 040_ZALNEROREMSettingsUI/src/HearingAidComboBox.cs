/*
 * Lets the user pick a hearing-aid style by showing a resource label for each style while keeping
 * the matching style values in a parallel list. Entries are added through AddItem or FillItems,
 * which append the style to m_HearingAid and its label to Items at the same position, so
 * SelectedIndex maps straight back to a style. The box is filled from a prescription type
 * (constructor or PopulateList, with more styles for DSL_mi_o than for NAL_NL1 or NAL_NL2), from a
 * caller's list, or from every enum value. SelectedItem then reads and writes the selection as a
 * style instead of a label.
 */
namespace ZALNERO.REM.SettingsUI
{
   public class HearingAidComboBox : ZenveNo.UI.ComboBox
   {
      #region Data members

      /// <summary>
      /// Styles in the same order as the labels in Items, so index i here is the style shown at
      /// Items[i]. Any code that adds to or clears Items must change this list the same way, or
      /// SelectedItem returns the wrong style.
      /// </summary>
      System.Collections.Generic.IList<ZenveNo.FittingPrescription.HearingAidStyle> m_HearingAid = new System.Collections.Generic.List<ZenveNo.FittingPrescription.HearingAidStyle>();

      #endregion

      #region Constructor(s), Destructor

      /// <summary>
      /// Leaves both lists empty, so SelectedItem returns Undef until the box is filled.
      /// </summary>
      public HearingAidComboBox() 
      {
         InitializeComponent();
      }

      /// <summary>
      /// Adds items without clearing first, since a new instance starts empty. Prescription types
      /// other than the three cases fall through the switch and leave the box empty with nothing
      /// selected.
      /// </summary>
      public HearingAidComboBox(ZenveNo.FittingPrescription.FittingPrescriptionType fittingPrescriptionType)
      {
         InitializeComponent();
         switch (fittingPrescriptionType)
         {
            case ZenveNo.FittingPrescription.FittingPrescriptionType.DSL_mi_o:
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE);
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheCanal);
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheEar);
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.BodyWorn);
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.CIC_DEEP);
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.CIC_SHALLOW);
               // Selection goes through the SelectedItem setter, which searches m_HearingAid, so
               // it must come after the AddItem calls or no match is found.
               SelectedItem = ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE;
               break;

            case ZenveNo.FittingPrescription.FittingPrescriptionType.NAL_NL1:
            case ZenveNo.FittingPrescription.FittingPrescriptionType.NAL_NL2:
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE);
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheCanal);
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheEar);
               AddItem(ZenveNo.FittingPrescription.HearingAidStyle.BodyWorn);
               SelectedItem = ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE;
               break;
         }
      }

      /// <summary>
      /// A null list is passed on to FillItems, which then offers every style of the enum.
      /// </summary>
      public HearingAidComboBox(System.Collections.Generic.IList<ZenveNo.FittingPrescription.HearingAidStyle> hearingAid)
      {
         InitializeComponent();
         FillItems(hearingAid);
      }

      public void PopulateList(ZenveNo.FittingPrescription.FittingPrescriptionType fittingPrescriptionType)
      {
         // Both lists are cleared together so they stay index-aligned when an existing box is
         // refilled.
         Items.Clear();
         m_HearingAid.Clear();
         
         // Any other prescription type leaves the box empty after the clear above.
         if (fittingPrescriptionType == ZenveNo.FittingPrescription.FittingPrescriptionType.DSL_mi_o)
         {
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheCanal);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheEar);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.BodyWorn);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.CIC_DEEP);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.CIC_SHALLOW);

            SelectedItem = ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE;
         }
         else if (fittingPrescriptionType == ZenveNo.FittingPrescription.FittingPrescriptionType.NAL_NL1)
         {
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheCanal);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheEar);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.BodyWorn);

            SelectedItem = ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE;
         }
         else if (fittingPrescriptionType == ZenveNo.FittingPrescription.FittingPrescriptionType.NAL_NL2)
         {
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheCanal);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.InTheEar);
            AddItem(ZenveNo.FittingPrescription.HearingAidStyle.BodyWorn);

            SelectedItem = ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE;
         }
      }

      #endregion

      #region Methods
      
      /// <summary>
      /// Rebuilds both lists from scratch, taking either the caller's styles in their given order
      /// or, when none are given, every declared style.
      /// </summary>
      private void FillItems(System.Collections.Generic.IList<ZenveNo.FittingPrescription.HearingAidStyle> hearingaid)
      {
         Items.Clear();
         m_HearingAid.Clear();

         if (hearingaid == null)
         {
            System.Array values = System.Enum.GetValues(typeof(ZenveNo.FittingPrescription.HearingAidStyle));
            // Unboxing each value as int works only while the enum's underlying type is int. Undef
            // is one of the values, so it also becomes an entry.
            foreach (int value in values)
            {
               m_HearingAid.Add((ZenveNo.FittingPrescription.HearingAidStyle)value);
               Items.Add(Fill((ZenveNo.FittingPrescription.HearingAidStyle)value));
            }
         }
         else
         {
            foreach (ZenveNo.FittingPrescription.HearingAidStyle style in hearingaid)
            {
               m_HearingAid.Add(style);
               Items.Add(Fill(style));
            }
         }
      }

      /// <summary>
      /// Maps a style to its resource label by testing in order, and the first matching test wins.
      /// Undef matches the first test, so it is shown with the body label. A style matched by none
      /// of the tests gets an empty label.
      /// </summary>
      private string Fill(ZenveNo.FittingPrescription.HearingAidStyle e)
      {
         if (e == ZenveNo.FittingPrescription.HearingAidStyle.BodyWorn || e == ZenveNo.FittingPrescription.HearingAidStyle.Undef)
         {
            return REMCommon.Properties.Resource.textBody;
         }
         if (e == ZenveNo.FittingPrescription.HearingAidStyle.RIC_MicroBTE || e == ZenveNo.FittingPrescription.HearingAidStyle.Undef)
         {
            return REMCommon.Properties.Resource.textBTE;
         }
         if (e == ZenveNo.FittingPrescription.HearingAidStyle.CIC_DEEP || e == ZenveNo.FittingPrescription.HearingAidStyle.Undef)
         {
            return REMCommon.Properties.Resource.textCIC_DEEP;
         }
         if (e == ZenveNo.FittingPrescription.HearingAidStyle.CIC_SHALLOW || e == ZenveNo.FittingPrescription.HearingAidStyle.Undef)
         {
            return REMCommon.Properties.Resource.textCIC_SHALLOW;
         }
         if (e == ZenveNo.FittingPrescription.HearingAidStyle.InTheCanal || e == ZenveNo.FittingPrescription.HearingAidStyle.Undef)
         {
            return REMCommon.Properties.Resource.textITC;
         }
         if (e == ZenveNo.FittingPrescription.HearingAidStyle.InTheEar || e == ZenveNo.FittingPrescription.HearingAidStyle.Undef)
         {
            return REMCommon.Properties.Resource.textITE;
         }
         if (e == ZenveNo.FittingPrescription.HearingAidStyle.BodyWorn || e == ZenveNo.FittingPrescription.HearingAidStyle.Undef)
         {
            return REMCommon.Properties.Resource.textCIC;
         }
         return "";
      }

      /// <summary>
      /// Keeps the two lists aligned without checking for duplicates, so adding a style twice gives
      /// two entries with the same label.
      /// </summary>
      public void AddItem(ZenveNo.FittingPrescription.HearingAidStyle hearingaid)
      {
         m_HearingAid.Add(hearingaid);
         Items.Add(Fill(hearingaid));
      }

      #endregion

      #region Properties

      public ZenveNo.FittingPrescription.HearingAidStyle SelectedItem
      {
         get
         {
            // For the four-style NAL list with SelectedIndex 2, this returns InTheEar. The bounds
            // check also covers SelectedIndex -1, when nothing is selected.
            if (m_HearingAid.Count > 0 && SelectedIndex >= 0 && SelectedIndex < m_HearingAid.Count)
            {
               return m_HearingAid[SelectedIndex];
            }
            // When nothing is selected or the index is outside the list, this returns Undef (-1),
            // not a real style. Callers must check for it.
            return ZenveNo.FittingPrescription.HearingAidStyle.Undef;
         }
         // Selects the first entry whose style equals value. For example, CIC_DEEP in the DSL_mi_o
         // list sets SelectedIndex 4. If the list is empty or value isn't in it, the current
         // selection is left as it was rather than cleared.
         set
         {
            if (m_HearingAid.Count > 0)
            {
               int i = -1;
               foreach (ZenveNo.FittingPrescription.HearingAidStyle style in m_HearingAid)
               {
                  ++i;
                  if (style == value)
                  {
                     SelectedIndex = i;
                     break;
                  }
               }
            }
         }
      }

      #endregion

      #region Dispose

      /// <summary>
      /// Releases the container only when one was assigned, then always lets the base class finish
      /// disposal.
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

      #region Private Members

      private System.ComponentModel.IContainer components = null;

      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // HearingAidComboBox
         // 
         this.ResumeLayout(false);

      }
      #endregion
   }
}
