/*
 * Fills a combo box with the stimulus names allowed for one test type. When the type permits, it
 * then appends custom .wav file names and keeps the chosen custom name in step with protocol
 * changes and test state. Setting TestType runs ReloadStimulisList, which decides whether custom
 * files apply and then calls PopulateStimulusList. Initialize must be called to hook the list to
 * MainLogic events. A committed selection records the custom file name that the protocol handler
 * later reselects, and the running-state handler enables the list only while a test waits.
 */
using System;

using System.Windows.Forms;
using System.IO;

using ZenveNo.UI;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.SettingsUI {
    using Common = ZenveNo;
    /// <summary>
    /// Drop-down of stimuli valid for the current test type, followed by custom .wav files when
    /// those are allowed. The custom-file step reads mainLogic, which is taken when the list is
    /// made, so the TestType a panel's designer code sets before Initialize can populate it.
    /// </summary>
    public class StimulusList : Common.UI.ComboBox {

    #region members
    MainLogic.MainLogic mainLogic = MainLogic.MainLogic.Instance;
    HITTestTypes testType;
    /// <summary>
    /// Base name of the last committed custom sound, empty after a built-in stimulus is committed;
    /// SessionLogic_NewProtocolSelectedEvent reselects it.
    /// </summary>
    string customSoundFile = "";
    /// <summary>
    /// PopulateStimulusList reads this field directly, so setting EnableCustomSoundFile alone
    /// changes nothing until the list is populated again.
    /// </summary>
    bool enableCustomSoundFile = false;
    #endregion members
    #region constructors and destructor
    public StimulusList()
    {
      InitializeComponent();
    }
    #endregion constructors and destructor
    #region properties
    public HITTestTypes TestType {
      get { return testType; }
      set {
        // Assigning the current value does not rebuild the list; call ReloadStimulisList directly
        // to pick up new files in the sound folder.
        if(value != testType) {
          testType = value;
          this.ReloadStimulisList();
        }
      }
    }
    /// <summary>
    /// Both directions go through StimulusTypeDictionary text, so the setter can only select an
    /// entry whose text PopulateStimulusList added.
    /// </summary>
    public StimulusType SelectedStimulus {
      get { return StimulusTypeDictionary.GetStimulusTypeEnum((string)SelectedItem); }
      set { SelectedItem = StimulusTypeDictionary.GetStimulusTypeText(value); }
    }
    public string CustomSoundFile {
      get { return customSoundFile; }
      set {
        customSoundFile = value;
      }
    }
    public bool EnableCustomSoundFile {
      get { return enableCustomSoundFile; }
      set {
        enableCustomSoundFile = value;
      }
    }
    #endregion properties
    #region internal & private methods
    /// <summary>
    /// Each call adds another handler to all four events, so calling it twice makes every handler
    /// run twice.
    /// </summary>
    public void Initialize()
    {
      mainLogic = MainLogic.MainLogic.Instance;
      mainLogic.SessionLogic.CurrentTestLogicEvent += new CurrentTestLogicChangedDelegate(CurrentTestLogicEvent);
      mainLogic.NewProtocolSelectedEvent += new NewProtocolSelectedDelegate(SessionLogic_NewProtocolSelectedEvent);
      mainLogic.SessionLogic.SelectedSessionChangedEvent += new SelectedSessionChangedDelegate(SessionLogic_SelectedSessionChangedEvent);
      mainLogic.SessionLogic.TestRunningStateEvent += new TestRunningStateChangedDelagate(SessionLogic_TestRunningStateEvent);
   }
   public void ReloadStimulisList()
   {
     // Seven test types get no custom files. For every other type the flag is set before
     // populating, because PopulateStimulusList reads it.
     if(  ( TestType != HITTestTypes.MirrorDrawing)
        &&( TestType != HITTestTypes.VideoHead_Impulse )
        &&( TestType != HITTestTypes.VideoHead_Sinusoidal )
        &&( TestType != HITTestTypes.PHT_WAIS_III )
        &&( TestType != HITTestTypes.Gap_Detection)
        &&( TestType != HITTestTypes.Trail_Making )
        &&( TestType != HITTestTypes.Stroop ) )
     {
       EnableCustomSoundFile = true;
     }
     else
     {
       EnableCustomSoundFile = false;
     }
     PopulateStimulusList();
   }
   public void PopulateStimulusList()
   {
     // NULL_TEST returns before Clear, so whatever items the list held stay in place.
     if(TestType == HITTestTypes.NULL_TEST)
       return;
     if (Items.Count > 0 )
       Items.Clear();
     // The nested checks trim the list per type. For example, Stroop gets only Complex and Uhm,
     // PHT_WAIS_III and Gap_Detection get SimpleBeep and Complex, MirrorDrawing stops after
     // FrenchFemale, and Trail_Making adds Hint but not the EN through Raise block.
     if(TestType != HITTestTypes.Stroop)
     {
       Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.SimpleBeep));
     }
     Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Complex));
     if(TestType != HITTestTypes.PHT_WAIS_III && TestType != HITTestTypes.Gap_Detection)
     {
       Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Uhm));
       if(TestType != HITTestTypes.Stroop)
       {
         Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Huh));
         Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Male));
         Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Female));
         Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Transition));
         Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.FrenchFemale));
         if(TestType != HITTestTypes.MirrorDrawing)
         {
           Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Hint));
           if(TestType != HITTestTypes.MirrorDrawing && TestType != HITTestTypes.Trail_Making && TestType != HITTestTypes.Stroop)
           {
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.EN));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.DA));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.DE));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.ES));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.FR));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.GB));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.NO));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.SE));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.US));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.AU));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.JP));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.ZH));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.MX));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Lower));
             Items.Add(StimulusTypeDictionary.GetStimulusTypeText(StimulusType.Raise));
           }
         }
       }
     }
     // Custom entries follow the built-in ones in the order Directory.GetFiles returns them; a
     // missing folder adds nothing instead of throwing.
     if(   ( TestType != HITTestTypes.MirrorDrawing)
        && (enableCustomSoundFile)
        && Directory.Exists(mainLogic.GeneralSettings.SoundFileFolder)
        )
     {
       string[] customSoundFiles = Directory.GetFiles(mainLogic.GeneralSettings.SoundFileFolder,"*.wav");
       foreach(string s in customSoundFiles)
       {
         // The extension is dropped, so item text and customSoundFile hold only the base name.
         string t = Path.GetFileNameWithoutExtension(s);
         Items.Add(t);
       }
     }
   }

   private void InitializeComponent()
   {
     SuspendLayout();
     ResumeLayout(false);
   }
   #endregion internal & private methods
   #region events
   private void CurrentTestLogicEvent(TestLogic item)
   {
   }

   /// <summary>
   /// The name is recorded before base raises SelectionChangeCommitted, so subscribers already see
   /// the new CustomSoundFile.
   /// </summary>
   protected override void OnSelectionChangeCommitted(EventArgs e)
   {
     if(StimulusTypeDictionary.GetStimulusTypeEnum((string)SelectedItem) == StimulusType.UserDefinedSound)
     {
       customSoundFile = (string)SelectedItem;
     }
     else
     {
       customSoundFile = "";
     }
     base.OnSelectionChangeCommitted(e);
   }

   private void SessionLogic_NewProtocolSelectedEvent(ProtocolSetup protocolSetup)
   {
     // Acts only in temporary mode. It treats protocolSetup.Tests and TestLogics as parallel by
     // index, picks the first i whose test type and test logic match the current test, and selects
     // that entry's stimulus.
     if(mainLogic.CurrentProtocol.TemporaryMode)
     {
       TestSetup t = mainLogic.SessionLogic.CurrentTestLogic.TestSetup;
       for(int i=0;i<protocolSetup.Tests.Count;++i)
       {
         if((t.TestType == protocolSetup.Tests[i].TestType) && (mainLogic.SessionLogic.TestLogics[i] == mainLogic.SessionLogic.CurrentTestLogic))
         {
           if(protocolSetup.Tests[i].StimulusType == StimulusType.UserDefinedSound)
           {
             // FindString does a case-insensitive prefix match and returns -1 when nothing
             // matches, which leaves no item selected.
             SelectedIndex = FindString(customSoundFile);
           }
           else
           {
             SelectedIndex = FindString(StimulusTypeDictionary.GetStimulusTypeText(protocolSetup.Tests[i].StimulusType));
           }
           return;
         }
       }
     }

   }

   private void SessionLogic_SelectedSessionChangedEvent(ProtocolSetup p, SessionData s)
   {
   }
   /// <summary>
   /// Enables the list while a test is waiting and manual test selection is allowed.
   /// </summary>
   /// <param name="testRunningState"></param>
   private void SessionLogic_TestRunningStateEvent(TestRunningState testRunningState)
   {
     // Events may arrive off the UI thread; the call is re-posted to the UI thread with the same
     // state and does not wait for it to run.
     if(InvokeRequired)
       BeginInvoke(new TestRunningStateChangedDelagate(SessionLogic_TestRunningStateEvent), new object[] { testRunningState });
     else {
       if(testRunningState == TestRunningState.TestWaiting) {
         // While a test waits, the list is enabled only if the manualTestSelection bit is set, and
         // otherwise Enabled keeps its value; any other state disables it.
         if( (mainLogic.GeneralSettings.IconState & IconItems.manualTestSelection ) > 0 )
           Enabled = true;
       }
       else
         Enabled = false;
     }
   }
    #endregion events
  }
}
