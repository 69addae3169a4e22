/*
 * Edits the symbols of one symbol list through a WinForms control. Groups of radios describe a
 * symbol class; that class is turned into a key, the matching symbol is looked up in the list and
 * shown, and its drawing is handed to the SVG editor. SetRegionSymbolClass loads the list from
 * SymbolManager, shows the symbol for the current options, and only then attaches the change
 * handlers. Class radios route to OnSymbolClassChanged, which swaps CurrentSymbol, while line
 * radios and colour panels route to UpdateCurrentSymbol, which edits CurrentSymbol in place. The
 * busyConstructing flag mutes both handlers while code moves the radios itself, and save, reset
 * and a PNG/XML export act on the whole list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.SymbolEditor.Data;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using System.IO;

namespace ZenveNo.SymbolEditor.Editor
{
    /// <summary>
    /// GUI editor for editing symbols for a IASymbolList.
    /// </summary>
    public partial class IASymbolEditor : UserControl
    {
        /// <summary>
        /// Set only by SetRegionSymbolClass. Lookups, save, reset and export all read it, so those
        /// paths depend on that method having run first.
        /// </summary>
        SymbolList symbolList;
        /// <summary>
        /// The symbol the GUI currently shows. OnSymbolClassChanged replaces it on each class
        /// change, and UpdateCurrentSymbol edits it in place. Being public, outside code can also
        /// read or replace it.
        /// </summary>
        public IASymbol CurrentSymbol;

        /// <summary>
        /// Raised after the symbol list has been saved or reset.
        /// </summary>
        public event CloseThis Notify;

        /// <summary>
        /// The symbol list that is edited.
        /// </summary>
        public SymbolList MainList
        {
            // Returns the same list instance the editor loads from, saves and exports; it is null
            // until SetRegionSymbolClass has run.
            get { return symbolList; }
        }

        #region Building GUI

        /// <summary>
        /// Guard flag: while it is true, OnSymbolClassChanged and UpdateCurrentSymbol return at
        /// once. Code that sets radios by itself raises it, so the CheckedChanged events this
        /// causes neither reload nor rewrite the symbol partway through.
        /// </summary>
        bool busyConstructing = false;

        /// <summary>
        /// Creates a new IASymbolEditor.
        /// </summary>
        public IASymbolEditor()
        {
            InitializeComponent();
            // The SVG editor reports drawing edits through this event, which refreshes the two
            // preview bitmaps. This constructor attaches no radio handlers; they are attached only
            // by SetRegionSymbolClass, so class changes do nothing until that method is called.
            svgObjectEditor.SymbolHasChangedEvent += new SVGEditorControl.SymbolHasChanged(OnSymbolHasChanged);
        }

        /// <summary>
        /// Creates a new IASymbolEditor loading classes from the specified symbolListName.
        /// </summary>
        /// <param name="symbolListName">Name of rorgionsymbol such as "RIL-10k", "TDT", "TDH"</param>
        public IASymbolEditor(string symbolListName)
        {
            InitializeComponent();
            // Loads the list, syncs the GUI and wires the radio handlers, in that order, before
            // the SVG change handler is attached.
            SetRegionSymbolClass(symbolListName);
            svgObjectEditor.SymbolHasChangedEvent += new SVGEditorControl.SymbolHasChanged(OnSymbolHasChanged);
        }

        /// <summary>
        /// Sets the current RegionSymbol class.
        /// </summary>
        /// <param name="symbolListName">Name of regionsymbol such as "RIL-10k", "TDT", "TDH"</param>
        public void SetRegionSymbolClass(string symbolListName)
        {
            SymbolList sl = null;


            // The list is looked up by name in the shared SymbolManager. If the manager returns
            // null for an unknown name, the GetSymbol call below throws a NullReferenceException.
            sl = SymbolManager.Instance.GetSymbolList(symbolListName);


            // Assigned before any GUI sync, because selecting a tab inside SetGuiFromSymbol can
            // raise tabControl_SelectedIndexChanged, which calls OnSymbolClassChanged and reads
            // this field.
            symbolList = sl;

            // The key comes from whatever radios are checked at this moment. On a fresh control
            // these are the designer defaults: left, HL, AC, unmasked, not heard and not aided,
            // with Weber right, on the tone/speech tab.
            string curKey = GetCurrentKey();
            CurrentSymbol = sl.GetSymbol(curKey);
            SetGuiFromSymbol(CurrentSymbol);
            // Handlers are attached only after the GUI is synced, so the radio changes made by
            // SetGuiFromSymbol cause no extra reload. Each call to this method attaches one more
            // set of handlers to the same radios.
            AddRadioButtonEventHandlers();

        }



        /// <summary>
        /// Adds eventhandlers to all radiobuttons so that the current cariable is upadated whenever on is clicked. 
        /// </summary>
        private void AddRadioButtonEventHandlers()
        {
            // Class radios: any change recomputes the key and may switch CurrentSymbol. WinForms
            // raises CheckedChanged both on the radio being cleared and on the one being checked,
            // so one click can call the handler twice. When both calls see the same key, the
            // SymbolKey check in OnSymbolClassChanged makes the later call return early.
            radioTransAC.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioTransBC.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioTransFF.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioLevelHL.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioTransIP.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioLevelMLC.CheckedChanged += new EventHandler(OnSymbolClassChanged);

            radioAided.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioSideBoth.CheckedChanged += new EventHandler(OnSymbolClassChanged);

            radioHeard.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioNotHeard.CheckedChanged += new EventHandler(OnSymbolClassChanged);

            radioSideLeft.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioMasked.CheckedChanged += new EventHandler(OnSymbolClassChanged);

            radioSideRight.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioNotAided.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioUnmasked.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioLevelULC.CheckedChanged += new EventHandler(OnSymbolClassChanged);

            radioWeberCenter.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioWeberLeft.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioWeberNoReaction.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioWeberNotHeard.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioWeberRight.CheckedChanged += new EventHandler(OnSymbolClassChanged);

            radioLevelWR1.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioLevelWR2.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioLevelWR3.CheckedChanged += new EventHandler(OnSymbolClassChanged);
            radioMaskedBSA.CheckedChanged += new EventHandler(OnSymbolClassChanged);


            // Thickness and line-type radios, and below them the three colour panels, go to
            // UpdateCurrentSymbol rather than to the class handler, so they edit CurrentSymbol
            // instead of selecting another symbol.
            radioThicknessOne.CheckedChanged += new EventHandler(UpdateCurrentSymbol);
            radioThicknessTwo.CheckedChanged += new EventHandler(UpdateCurrentSymbol);
            radioThicknessThree.CheckedChanged += new EventHandler(UpdateCurrentSymbol);

            radioLineBigDash.CheckedChanged += new EventHandler(UpdateCurrentSymbol);
            radioLineNone.CheckedChanged += new EventHandler(UpdateCurrentSymbol);
            radioLineSingle.CheckedChanged += new EventHandler(UpdateCurrentSymbol);
            radioLineSmallDash.CheckedChanged += new EventHandler(UpdateCurrentSymbol);

            // BackColorChanged fires when a colour dialog gives the panel a new colour, so a
            // picked colour flows into CurrentSymbol.LineColor.
            panelMldColor.BackColorChanged += new EventHandler(UpdateCurrentSymbol);
            panelToneColor.BackColorChanged += new EventHandler(UpdateCurrentSymbol);
            panelWeberColor.BackColorChanged += new EventHandler(UpdateCurrentSymbol);
        }

        /// <summary>
        /// Updates the line settings of the current symbol when a line option or a line color changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateCurrentSymbol(object sender, EventArgs e)
        {
            // Returns while code is setting the radios, so syncing the GUI from a symbol does not
            // write those same values straight back into it.
            if (busyConstructing)
                return;



            if (CurrentSymbol != null)
            {
                // Only the selected tab's colour panel is copied into LineColor, and ParaType is
                // forced to match that tab. Thickness and line type are applied only on the
                // tone/speech tab; on the Weber and MLD tabs those radios are not read.
                if (tabControl.SelectedTab == tabPageToneSpeech)
                {
                    CurrentSymbol.SetParameter(ParaType.ToneSpeech);
                    CurrentSymbol.LineColor = panelToneColor.BackColor;

                    // Each group is an independent if-chain; if no radio in a group is checked,
                    // that parameter keeps its previous value.
                    if (radioThicknessOne.Checked)
                        CurrentSymbol.SetParameter(ParaLineThicknes.One);
                    if (radioThicknessTwo.Checked)
                        CurrentSymbol.SetParameter(ParaLineThicknes.Two);
                    if (radioThicknessThree.Checked)
                        CurrentSymbol.SetParameter(ParaLineThicknes.Three);
                    if (radioLineBigDash.Checked)
                        CurrentSymbol.SetParameter(ParaLineType.BigDash);
                    if (radioLineNone.Checked)
                        CurrentSymbol.SetParameter(ParaLineType.None);
                    if (radioLineSingle.Checked)
                        CurrentSymbol.SetParameter(ParaLineType.Singel);
                    if (radioLineSmallDash.Checked)
                        CurrentSymbol.SetParameter(ParaLineType.SmallDash);

                }
                if (tabControl.SelectedTab == tabPageWeber)
                {
                    CurrentSymbol.SetParameter(ParaType.Weber);
                    CurrentSymbol.LineColor = panelWeberColor.BackColor;
                    
                }
                if (tabControl.SelectedTab == tabPageMld)
                {
                    CurrentSymbol.SetParameter(ParaType.MLD);
                    CurrentSymbol.LineColor = panelMldColor.BackColor;
                    
                }
            }

        }


        /// <summary>
        /// Loads the symbol that matches the selected symbol class options.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSymbolClassChanged(object sender, EventArgs e)
        {
            if (busyConstructing)
                return;

  

            // The key is pushed to the SVG editor and to the label even when the symbol stays the
            // same, so both always show the key for the current options.
            string curKey = GetCurrentKey();
            svgObjectEditor.SetSymbolKey(curKey);
            labelSymbolKey.Text = curKey;

            // A matching key means that symbol is already loaded; returning here keeps the GUI
            // from being reset from the list again.
            if (CurrentSymbol != null && CurrentSymbol.SymbolKey == curKey)
                return;

            // Raised around the load so the radio and tab changes made by SetGuiFromSymbol do not
            // re-enter this method or UpdateCurrentSymbol.
            busyConstructing = true;
            
            // SetGuiFromSymbol dereferences the result, so GetSymbol has to return a symbol for
            // every key these radios can form.
            CurrentSymbol = symbolList.GetSymbol(GetCurrentKey());
            SetGuiFromSymbol(CurrentSymbol);

            busyConstructing = false;

        }




        #endregion BUILDING GUI

        #region SETTING GUI AND SYMBOL DATA

        /// <summary>
        /// Sets the gui element to the parameters of the inputed symbol.
        /// </summary>
        /// <param name="s">Symbol that gui element are set after</param>
        private void SetGuiFromSymbol(IASymbol s)
        {
            // Each switch checks one radio in its group; a value that no case matches leaves that
            // group as it was.
            switch (s.GetParaTrans())
            {
                case ParaTrans.AC:
                    radioTransAC.Checked = true; break;
                case ParaTrans.BC:
                    radioTransBC.Checked = true; break;
                case ParaTrans.FF:
                    radioTransFF.Checked = true; break;
                case ParaTrans.IP:
                    radioTransIP.Checked = true; break;
            }

            switch (s.GetParaAided())
            {
                case ParaAided.Aided:
                    radioAided.Checked = true; break;
                case ParaAided.NotAided:
                    radioNotAided.Checked = true; break;
            }

            switch (s.GetParaHeard())
            {
                case ParaHeard.Heard:
                    radioHeard.Checked = true; break;
                case ParaHeard.NotHeard:
                    radioNotHeard.Checked = true; break;
            }

            switch (s.GetParaLevel())
            {
                case ParaLevel.HL:
                    radioLevelHL.Checked = true; break;
                case ParaLevel.MLC:
                    radioLevelMLC.Checked = true; break;
                case ParaLevel.ULC:
                    radioLevelULC.Checked = true; break;
                case ParaLevel.WR1:
                    radioLevelWR1.Checked = true; break;
                case ParaLevel.WR2:
                    radioLevelWR2.Checked = true; break;
                case ParaLevel.WR3:
                    radioLevelWR3.Checked = true; break;
                case ParaLevel.TT:
                    radioLevelTT.Checked = true; break;
            }

            switch (s.GetParaMasked())
            {
                case ParaMasked.Unmasked:
                    radioUnmasked.Checked = true; break;
                case ParaMasked.Masked:
                    radioMasked.Checked = true; break;
                case ParaMasked.BSA:
                    radioMaskedBSA.Checked = true; break;
            }

            switch (s.GetParaWeber())
            {
                case ParaWeber.Right:
                    radioWeberRight.Checked = true; break;
                case ParaWeber.Left:
                    radioWeberLeft.Checked = true; break;
                case ParaWeber.Center:
                    radioWeberCenter.Checked = true; break;
                case ParaWeber.NotHeard:
                    radioWeberNotHeard.Checked = true; break;
                case ParaWeber.NoReaction:
                    radioWeberNoReaction.Checked = true; break;
                // NotAvalible has no radio, so the Weber group keeps its previous selection.
                case ParaWeber.NotAvalible:
                    

                    break;
            }

            // Setting SelectedTab raises tabControl_SelectedIndexChanged when the tab actually
            // changes. That handler checks its own fixed set of class radios and calls
            // OnSymbolClassChanged, so the class radios set above can be changed again at this
            // point.
            switch (s.GetParameter())
            {
                case ParaType.ToneSpeech:
                    tabControl.SelectedTab = tabPageToneSpeech;
                    // Only the colour panel of the symbol's own tab receives its LineColor; the
                    // other two panels keep whatever colour they showed before.
                    panelToneColor.BackColor = s.LineColor;
                    break;
                case ParaType.Weber:
                    tabControl.SelectedTab = tabPageWeber;
                    panelWeberColor.BackColor = s.LineColor;
                    break;
                case ParaType.MLD:
                    tabControl.SelectedTab = tabPageMld;
                    panelMldColor.BackColor = s.LineColor;
                    break;
            }


            switch (s.GetParaLineType())
            {
                case ParaLineType.None:
                    radioLineNone.Checked = true; break;
                case ParaLineType.Singel:
                    radioLineSingle.Checked = true; break;
                case ParaLineType.SmallDash:
                    radioLineSmallDash.Checked = true; break;
                case ParaLineType.BigDash:
                    radioLineBigDash.Checked = true; break;
            }

            switch (s.GetParaSide())
            {
                case ParaSide.Right:
                    radioSideRight.Checked = true; break;
                case ParaSide.Left:
                    radioSideLeft.Checked = true; break;
                case ParaSide.Both:
                    radioSideBoth.Checked = true; break;
            }


            switch (s.GetParaLineThicknes())
            {
                case ParaLineThicknes.One:
                    radioThicknessOne.Checked = true; break;
                case ParaLineThicknes.Two:
                    radioThicknessTwo.Checked = true; break;
                case ParaLineThicknes.Three:
                    radioThicknessThree.Checked = true; break;
            }

            // Hands the symbol's drawing to the SVG editor, where the user edits it; the editor
            // reports changes back through SymbolHasChangedEvent.
            svgObjectEditor.SetObjectList(s.GetImage());
        }

        /// <summary>
        /// Sets the current symbol from the gui components.
        /// </summary>
        private void SetSymbolFromGui()
        {
            // When there is no current symbol, a blank IASymbol is created, so the writes below
            // never hit null. The method follows GetCurrentKey, but it writes into CurrentSymbol
            // and also copies the drawing from the SVG editor.
            if (CurrentSymbol == null)
                CurrentSymbol = new IASymbol();


            CurrentSymbol.SetImage(svgObjectEditor.GetObjectList());

            if (radioTransAC.Checked)
                CurrentSymbol.SetParameter(ParaTrans.AC);
            if (radioTransBC.Checked)
                CurrentSymbol.SetParameter(ParaTrans.BC);
            if (radioTransFF.Checked)
                CurrentSymbol.SetParameter(ParaTrans.FF);
            if (radioTransIP.Checked)
                CurrentSymbol.SetParameter(ParaTrans.IP);

            if (radioAided.Checked)
                CurrentSymbol.SetParameter(ParaAided.Aided);
            if (radioNotAided.Checked)
                CurrentSymbol.SetParameter(ParaAided.NotAided);

            if (radioHeard.Checked)
                CurrentSymbol.SetParameter(ParaHeard.Heard);
            if (radioNotHeard.Checked)
                CurrentSymbol.SetParameter(ParaHeard.NotHeard);

            if (radioLevelHL.Checked)
                CurrentSymbol.SetParameter(ParaLevel.HL);
            if (radioLevelMLC.Checked)
                CurrentSymbol.SetParameter(ParaLevel.MLC);
            if (radioLevelULC.Checked)
                CurrentSymbol.SetParameter(ParaLevel.ULC);
            if (radioLevelWR1.Checked)
                CurrentSymbol.SetParameter(ParaLevel.WR1);
            if (radioLevelWR2.Checked)
                CurrentSymbol.SetParameter(ParaLevel.WR2);
            if (radioLevelWR3.Checked)
                CurrentSymbol.SetParameter(ParaLevel.WR3);
            if (radioLevelTT.Checked)
                CurrentSymbol.SetParameter(ParaLevel.TT);

            if (radioSideBoth.Checked)
                CurrentSymbol.SetParameter(ParaSide.Both);
            if (radioSideLeft.Checked)
                CurrentSymbol.SetParameter(ParaSide.Left);
            if (radioSideRight.Checked)
                CurrentSymbol.SetParameter(ParaSide.Right);

            if (radioMasked.Checked)
                CurrentSymbol.SetParameter(ParaMasked.Masked);
            if (radioUnmasked.Checked)
                CurrentSymbol.SetParameter(ParaMasked.Unmasked);
            if (radioMaskedBSA.Checked)
                CurrentSymbol.SetParameter(ParaMasked.BSA);

            if (radioWeberCenter.Checked)
                CurrentSymbol.SetParameter(ParaWeber.Center);
            if (radioWeberLeft.Checked)
                CurrentSymbol.SetParameter(ParaWeber.Left);
            if (radioWeberNoReaction.Checked)
                CurrentSymbol.SetParameter(ParaWeber.NoReaction);
            if (radioWeberNotHeard.Checked)
                CurrentSymbol.SetParameter(ParaWeber.NotHeard);
            if (radioWeberRight.Checked)
                CurrentSymbol.SetParameter(ParaWeber.Right);


            if (radioLineBigDash.Checked)
                CurrentSymbol.SetParameter(ParaLineType.BigDash);
            if (radioLineNone.Checked)
                CurrentSymbol.SetParameter(ParaLineType.None);
            if (radioLineSingle.Checked)
                CurrentSymbol.SetParameter(ParaLineType.Singel);
            if (radioLineSmallDash.Checked)
                CurrentSymbol.SetParameter(ParaLineType.SmallDash);


            if (radioThicknessOne.Checked)
                CurrentSymbol.SetParameter(ParaLineThicknes.One);
            if (radioThicknessTwo.Checked)
                CurrentSymbol.SetParameter(ParaLineThicknes.Two);
            if (radioThicknessThree.Checked)
                CurrentSymbol.SetParameter(ParaLineThicknes.Three);


            // The tab step runs after all the radio groups. It decides ParaType and which colour
            // panel becomes LineColor.
            if (tabControl.SelectedTab == tabPageToneSpeech)
            {
                CurrentSymbol.SetParameter(ParaType.ToneSpeech);
                CurrentSymbol.LineColor = panelToneColor.BackColor;
            }

            if (tabControl.SelectedTab == tabPageWeber)
            {
                CurrentSymbol.SetParameter(ParaType.Weber);
                CurrentSymbol.LineColor = panelWeberColor.BackColor;
            }

            if (tabControl.SelectedTab == tabPageMld)
            {
                CurrentSymbol.SetParameter(ParaType.MLD);
                CurrentSymbol.LineColor = panelMldColor.BackColor;
            }
        }

        /// <summary>
        /// Gets the key that matches the selected symbol class options.
        /// </summary>
        /// <returns></returns>
        private string GetCurrentKey()
        {
            // A throwaway symbol is filled from the GUI only so its SymbolKey can be read, and
            // nothing keeps it. This way the format of the key stays inside IASymbol, and the
            // editor never builds key strings itself.
            IASymbol tempSymbol = new IASymbol();

            if (radioTransAC.Checked)
                tempSymbol.SetParameter(ParaTrans.AC);
            if (radioTransBC.Checked)
                tempSymbol.SetParameter(ParaTrans.BC);
            if (radioTransFF.Checked)
                tempSymbol.SetParameter(ParaTrans.FF);
            if (radioTransIP.Checked)
                tempSymbol.SetParameter(ParaTrans.IP);

            if (radioAided.Checked)
                tempSymbol.SetParameter(ParaAided.Aided);
            if (radioNotAided.Checked)
                tempSymbol.SetParameter(ParaAided.NotAided);

            if (radioHeard.Checked)
                tempSymbol.SetParameter(ParaHeard.Heard);
            if (radioNotHeard.Checked)
                tempSymbol.SetParameter(ParaHeard.NotHeard);

            if (radioLevelHL.Checked)
                tempSymbol.SetParameter(ParaLevel.HL);
            if (radioLevelMLC.Checked)
                tempSymbol.SetParameter(ParaLevel.MLC);
            if (radioLevelULC.Checked)
                tempSymbol.SetParameter(ParaLevel.ULC);
            if (radioLevelWR1.Checked)
                tempSymbol.SetParameter(ParaLevel.WR1);
            if (radioLevelWR2.Checked)
                tempSymbol.SetParameter(ParaLevel.WR2);
            if (radioLevelWR3.Checked)
                tempSymbol.SetParameter(ParaLevel.WR3);
            if (radioLevelTT.Checked)
                tempSymbol.SetParameter(ParaLevel.TT);

            if (radioSideBoth.Checked)
                tempSymbol.SetParameter(ParaSide.Both);
            if (radioSideLeft.Checked)
                tempSymbol.SetParameter(ParaSide.Left);
            if (radioSideRight.Checked)
                tempSymbol.SetParameter(ParaSide.Right);

            if (radioMasked.Checked)
                tempSymbol.SetParameter(ParaMasked.Masked);
            if (radioUnmasked.Checked)
                tempSymbol.SetParameter(ParaMasked.Unmasked);
            if (radioMaskedBSA.Checked)
                tempSymbol.SetParameter(ParaMasked.BSA);

            if (radioWeberCenter.Checked)
                tempSymbol.SetParameter(ParaWeber.Center);
            if (radioWeberLeft.Checked)
                tempSymbol.SetParameter(ParaWeber.Left);
            if (radioWeberNoReaction.Checked)
                tempSymbol.SetParameter(ParaWeber.NoReaction);
            if (radioWeberNotHeard.Checked)
                tempSymbol.SetParameter(ParaWeber.NotHeard);
            if (radioWeberRight.Checked)
                tempSymbol.SetParameter(ParaWeber.Right);


            if (radioLineBigDash.Checked)
                tempSymbol.SetParameter(ParaLineType.BigDash);
            if (radioLineNone.Checked)
                tempSymbol.SetParameter(ParaLineType.None);
            if (radioLineSingle.Checked)
                tempSymbol.SetParameter(ParaLineType.Singel);
            if (radioLineSmallDash.Checked)
                tempSymbol.SetParameter(ParaLineType.SmallDash);

            if (radioThicknessOne.Checked)
                tempSymbol.SetParameter(ParaLineThicknes.One);
            if (radioThicknessTwo.Checked)
                tempSymbol.SetParameter(ParaLineThicknes.Two);
            if (radioThicknessThree.Checked)
                tempSymbol.SetParameter(ParaLineThicknes.Three);


            // The selected tab supplies the ParaType part of the class, on top of the radio groups
            // above.
            if (tabControl.SelectedTab == tabPageToneSpeech)
            {
                tempSymbol.SetParameter(ParaType.ToneSpeech);
                tempSymbol.LineColor = panelToneColor.BackColor;
            }

            if (tabControl.SelectedTab == tabPageWeber)
            {
                tempSymbol.SetParameter(ParaType.Weber);
                tempSymbol.LineColor = panelWeberColor.BackColor;
            }

            if (tabControl.SelectedTab == tabPageMld)
            {
                tempSymbol.SetParameter(ParaType.MLD);
                tempSymbol.LineColor = panelMldColor.BackColor;
            }

 

            // OnSymbolClassChanged compares this key with CurrentSymbol.SymbolKey and passes it to
            // symbolList.GetSymbol.
            return tempSymbol.SymbolKey;
        }



        #endregion

        #region EVENTS

        private void panelToneColor_Click(object sender, EventArgs e)
        {

            // The dialog opens on the panel's current colour, and its result is not checked. After
            // Cancel, cd.Color is still that starting colour, so the panel keeps its colour. A new
            // colour raises BackColorChanged and so reaches UpdateCurrentSymbol.
            ColorDialog cd = new ColorDialog();
            cd.Color = panelToneColor.BackColor;
            cd.FullOpen = true;
            cd.ShowDialog();
            panelToneColor.BackColor = cd.Color;
        }

        private void panelWeberColor_Click(object sender, EventArgs e)
        {

            // Same pattern as the tone colour panel, for the Weber tab's colour.
            ColorDialog cd = new ColorDialog();
            cd.Color = panelWeberColor.BackColor;
            cd.FullOpen = true;
            cd.ShowDialog();
            panelWeberColor.BackColor = cd.Color;
        }

        private void panelMldColor_Click(object sender, EventArgs e)
        {

            // Same pattern as the tone colour panel, for the MLD tab's colour.
            ColorDialog cd = new ColorDialog();
            cd.Color = panelMldColor.BackColor;
            cd.FullOpen = true;
            cd.ShowDialog();
            panelMldColor.BackColor = cd.Color;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saves the whole list under its own name, then raises Notify with no arguments; if
            // nothing has subscribed, the save is the only effect.
            symbolList.Save(symbolList.Name);
            if (Notify != null)
                Notify();
        }



        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each tab pins the class options it does not use, so the key names a symbol of that
            // type. On the tone/speech tab, only Weber is forced, to Right, which is also the
            // Weber value the export uses to build tone keys.
            if (tabControl.SelectedTab == tabPageToneSpeech)
            {
                busyConstructing = true;

                radioWeberRight.Checked = true;

                busyConstructing = false;
            }

            // On the Weber tab the tone options are fixed to AC, HL, left, not heard, unmasked and
            // not aided, and the Weber choice starts at NotHeard.
            if (tabControl.SelectedTab == tabPageWeber)
            {
                busyConstructing = true;

                radioTransAC.Checked = true;
                radioLevelHL.Checked = true;

                radioSideLeft.Checked = true;

                radioNotHeard.Checked = true;

                radioUnmasked.Checked = true;

                radioWeberNotHeard.Checked = true;

                radioNotAided.Checked = true;

                busyConstructing = false;
            }

            if (tabControl.SelectedTab == tabPageMld)
            {
                busyConstructing = true;


                // Right is checked first and NotHeard later in the same group, so on the MLD tab
                // NotHeard is the Weber value that ends up checked.
                radioWeberRight.Checked = true;
                radioTransAC.Checked = true;
                radioLevelHL.Checked = true;

                radioSideLeft.Checked = true;

                radioUnmasked.Checked = true;

                radioNotHeard.Checked = true;

                radioWeberNotHeard.Checked = true;

                radioNotAided.Checked = true;

                busyConstructing = false;
            }
            // Called directly, after the flag is cleared, so the key is worked out once for the
            // final state instead of once for each radio set above.
            OnSymbolClassChanged(null, null);
        }


        /// <summary>
        /// Restore defaukt symbols.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // Leaves the restoring to the list itself, then raises Notify the same way saving
            // does.
            symbolList.ResetSymbols();
            if (Notify != null)
                Notify();
        }


        private void OnSymbolHasChanged()
        {
            if (CurrentSymbol != null)
            {
                // Both previews render the same symbol, through two bitmap methods given the same
                // argument 15; when no symbol is loaded, both previews are cleared.
                pictureBoxDeviceBitmap.Image = CurrentSymbol.GetDeviceBitmap(15);
                pictureBoxBitmap.Image = CurrentSymbol.GetBitmap(15);
            }else
            {
                pictureBoxBitmap.Image = null;
                pictureBoxDeviceBitmap.Image = null;
            }
        }

        private void pictureBoxExport_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the chosen path names an existing folder.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowDialog();

            if (Directory.Exists(fbd.SelectedPath))
            {
                // All output goes under a subfolder named after the list, which is created if it
                // is missing.
                string path = fbd.SelectedPath + @"\" + symbolList.Name;

                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                // The list is fetched from SymbolManager again by name rather than read from the
                // field; the XML and the PNGs below both come from this copy.
                SymbolList csymbolList = SymbolManager.Instance.GetSymbolList(symbolList.Name);
                // The XML file is written into a Symbol_Vector subfolder, created here first.
                Directory.CreateDirectory(path + @"\Symbol_Vector");
                // The vector form of the whole list is saved as <list name>.xml before any PNG is
                // written.
                SymbolManager.Instance.ConvertImagesToVector(csymbolList).Save(path + @"\Symbol_Vector\" + symbolList.Name + ".xml");

                // The six nested loops walk 4 transducers × 7 levels × 3 sides × 3 masking × 2
                // aided × 2 heard = 1008 combinations, one per radio in each class group. Type is
                // fixed to ToneSpeech and Weber to Right, so Weber and MLD symbols get no PNG.
                for (int PTrans = 0; PTrans < 4; PTrans++)
                {
                    // The transducer name is appended with no separator; for a ParaTrans value
                    // named AC, the folder is Images_IVAC.
                    string pathoPTrans = path + @"\Images_IV" + ((ParaTrans)PTrans).ToString();

                    if (!Directory.Exists(pathoPTrans))
                        Directory.CreateDirectory(pathoPTrans);

                    for (int PLevel = 0; PLevel < 7; PLevel++)
                    {
                        // Level and side add one folder each, giving
                        // <list>\Images_IV<trans>\<level>\<side>.
                        string pathoPLevel = pathoPTrans + @"\" + ((ParaLevel)PLevel).ToString();

                        if (!Directory.Exists(pathoPLevel))
                            Directory.CreateDirectory(pathoPLevel);

                        for (int PSide = 0; PSide < 3; PSide++)
                        {
                            string pathoPSide = pathoPLevel + @"\" + ((ParaSide)PSide).ToString();

                            if (!Directory.Exists(pathoPSide))
                                Directory.CreateDirectory(pathoPSide);

                            for (int PMasked = 0; PMasked < 3; PMasked++)
                            {
                                for (int PAided = 0; PAided < 2; PAided++)
                                {
                                    for (int PHeard = 0; PHeard < 2; PHeard++)
                                    {

                                        string key = SymbolManager.CreateKey(ParaType.ToneSpeech, ParaWeber.Right, (ParaTrans)PTrans, (ParaLevel)PLevel, (ParaSide)PSide, (ParaMasked)PMasked, (ParaAided)PAided, (ParaHeard)PHeard);


                                        // Combinations missing from the dictionary are skipped, so
                                        // a side folder can end up with fewer files than
                                        // combinations, or with none.
                                        if (csymbolList.symbols.ContainsKey(key))
                                        {
                                            // The image is rendered with argument 50. The file
                                            // below is opened with FileMode.Create, so exporting
                                            // again overwrites PNGs from an earlier run.
                                            Image img = csymbolList.symbols[key].GetImage(50);

                                            // The file name is Masked_Aided_Heard.png, for example
                                            // Unmasked_NotAided_NotHeard.png. The folder path
                                            // supplies transducer, level and side, so together
                                            // they name the full key. The file is written
                                            // through a FileStream, so the path is opened as the
                                            // other files are (GDI+ under Mono takes it verbatim).
                                            using (FileStream png = new FileStream(pathoPSide + @"\" + ((ParaMasked)PMasked).ToString() + @"_" + ((ParaAided)PAided).ToString() + @"_" + ((ParaHeard)PHeard).ToString() + ".png", FileMode.Create))
                                                img.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }




        #endregion

    }
}
