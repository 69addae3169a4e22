/*
 * Groups five interaural attenuation selectors (headphones, insert phones, bone conduction, free
 * field and insert masking) into one panel that behaves like an accordion. Each selector's Data
 * dictionary is exposed through a property, and each selector's value-change notification is
 * forwarded through NotifyValueChanged. When a selector reports an expand or collapse, the other
 * four are collapsed, the visible selectors are restacked below HeadPhones, and
 * NotifyInternalExpanded is raised so a host can react to the new layout. Visibility toggles and
 * CloseAll restack through the same layout routine.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;


[assembly:System.CLSCompliantAttribute(true)]
namespace ZALNERO.AUD.SettingsUI
{
    /// <summary>
    /// Control que agrupa els selectors d'atenuació interaural
    /// </summary>
    public class InteraualAttenuationContainer:UserControl
    {
        /// <summary>
        /// Parameterless delegate shared by both public events, so subscribers learn neither which
        /// selector fired nor its value and must read the properties themselves.
        /// </summary>
        public delegate void ValueChangedDelegate();
        public event ValueChangedDelegate NotifyValueChanged;
        public event ValueChangedDelegate NotifyInternalExpanded;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// HeadPhones is the layout anchor: the layout routines never move it, and every other
        /// selector is placed below its bottom edge.
        /// </summary>
        private InterauralAttenuationSelector HeadPhones;
        private InterauralAttenuationSelector InsertPhones;
        private InterauralAttenuationSelector Bone;
        private InterauralAttenuationSelector FreeFieldSelector;
        private InterauralAttenuationSelector InsertMaskingSelector;
        

        /// <summary>
        /// Constructor per defecte
        /// </summary>
        public InteraualAttenuationContainer()
        {
            // Double buffering with all painting done in WM_PAINT reduces flicker while selectors
            // are moved. ResizeRedraw repaints on resize. SupportsTransparentBackColor permits the
            // Transparent BackColor assigned in InitializeComponent.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // InitializeComponent must run first because it creates the five selector instances;
            // UpdateTranslations and the subscriptions below would otherwise reach null fields.
            InitializeComponent();
            UpdateTranslations();

            // All five selectors share one expand handler, which identifies the sender by
            // reference comparison.
            HeadPhones.NotifyExpand += new InterauralAttenuationSelector.expandDelegate(onExpand);
            InsertPhones.NotifyExpand += new InterauralAttenuationSelector.expandDelegate(onExpand);
            Bone.NotifyExpand += new InterauralAttenuationSelector.expandDelegate(onExpand);
            FreeFieldSelector.NotifyExpand += new InterauralAttenuationSelector.expandDelegate(onExpand);
            InsertMaskingSelector.NotifyExpand += new InterauralAttenuationSelector.expandDelegate(onExpand);

            // Changes from any selector are merged into a single container event that does not say
            // which selector changed.
            HeadPhones.NotifyValueChanged += new InterauralAttenuationSelector.ValueChangedDelegate(onValueChanged);
            InsertPhones.NotifyValueChanged += new InterauralAttenuationSelector.ValueChangedDelegate(onValueChanged);
            Bone.NotifyValueChanged += new InterauralAttenuationSelector.ValueChangedDelegate(onValueChanged);
            FreeFieldSelector.NotifyValueChanged += new InterauralAttenuationSelector.ValueChangedDelegate(onValueChanged);
            InsertMaskingSelector.NotifyValueChanged += new InterauralAttenuationSelector.ValueChangedDelegate(onValueChanged);

        }


        /// <summary>
        /// Propietat que retorna o estableix el valor de les atenuacions interaurals en auriculars
        /// </summary>
        public Dictionary<Int32, Int32> HeadPhonesValue
        {
            // Passes straight through to the selector's Data; the meaning of keys and values is
            // defined by InterauralAttenuationSelector.
            get { return HeadPhones.Data; }
            set { HeadPhones.Data = value; }
        }


        /// <summary>
        /// Propietat que retorna o estableix el valor de les atenuacions interaurals en insert
        /// </summary>
        public Dictionary<Int32, Int32> InsertPhonesValue
        {
            get { return InsertPhones.Data; }
            set { InsertPhones.Data = value; }
        }


        /// <summary>
        /// Propietat que retorna o estableix el valor de les atenuacions interaurals en conducció òssia
        /// </summary>
        public Dictionary<Int32, Int32> BoneValue
        {
            get { return Bone.Data; }
            set { Bone.Data = value; }
        }


        /// <summary>
        /// Propietat que retorna o estableix el valor de les atenuacions interaurals en camp lliure
        /// </summary>
        public Dictionary<Int32, Int32> FreeField
        {
            get { return FreeFieldSelector.Data; }
            set { FreeFieldSelector.Data = value; }
        }


        /// <summary>
        /// Propietat que retorna o estableix el valor de les atenuacions interaurals en soroll d'emmascarament
        /// </summary>
        public Dictionary<Int32, Int32> InsertMasking
        {
            get { return InsertMaskingSelector.Data; }
            set { InsertMaskingSelector.Data = value; }
        }


        /// <summary>
        /// Propietat que retorna o estableix la visualització de les atenuacions interaurals en conducció òssia
        /// </summary>
        public Boolean ShowBone
        {
            get { return Bone.Visible; }
            set 
            { 
                // Changing visibility alone would leave a gap or an overlap in the column, so
                // UpdateTextBox restacks the selectors afterwards.
                Bone.Visible=value;
                UpdateTextBox();
            }
        }


        /// <summary>
        /// Propietat que retorna o estableix la visualització de les atenuacions interaurals en camp lliure
        /// </summary>
        public Boolean ShowFreeField
        {
            get { return FreeFieldSelector.Visible; }
            set 
            { 
                FreeFieldSelector.Visible=value;
                UpdateTextBox();
            }
        }


        /// <summary>
        /// Propietat que retorna o estableix la visualització de les atenuacions interaurals en soroll d'emmascarament
        /// </summary>
        public Boolean ShowInsertMasking
        {
            get { return InsertMaskingSelector.Visible; }
            set 
            { 
                InsertMaskingSelector.Visible=value;
                UpdateTextBox();
            }
        }

        /// <summary>
        /// Places InsertPhones and then InsertMaskingSelector directly under HeadPhones, at x=3
        /// with 6-pixel gaps. It does not check visibility, and it leaves Bone and
        /// FreeFieldSelector where they are.
        /// </summary>
        public void SetBackSide()
        {
            int x=3;
            
            int y=HeadPhones.Top + HeadPhones.Height + 6;

            InsertPhones.Location = new Point(x, y);

            y = InsertPhones.Top + InsertPhones.Height + 6;
            
            InsertMaskingSelector.Location = new Point(x, y);

            y = InsertMaskingSelector.Top + InsertMaskingSelector.Height + 6;

        }

        /// <summary>
        /// Collapses every selector, then restacks so positions follow the heights the selectors
        /// now report.
        /// </summary>
        public void CloseAll()
        {

            this.HeadPhones.Expanded = false;
            this.InsertPhones.Expanded = false;
            this.Bone.Expanded = false;
            this.FreeFieldSelector.Expanded = false;
            this.InsertMaskingSelector.Expanded = false;

            UpdateTextBox();
        }
        
        /// <summary>
        /// Event que es dispara quan algun control detecta un canvi de valor
        /// </summary>
        void onValueChanged()
        {
            // Raised only when at least one handler is attached.
            if (this.NotifyValueChanged != null)
            {
                this.NotifyValueChanged();
            }
        }

        /// <summary>
        /// Event que es dispara quan es desplega o es plega algun control
        /// </summary>
        /// <param name="s">Control que ha canviat</param>
        /// <param name="expanded">Si el control s'ha desplegat o no</param>
        void onExpand(object s,Boolean expanded)
        { 

            // The branch whose selector matches the sender collapses the other four and leaves the
            // sender as it is. This happens whether expanded is true or false, because the
            // parameter is never read. A sender matching none of the five collapses nothing, but
            // the column is still restacked and the event still raised.
            if (this.HeadPhones==s)
            {
                this.InsertPhones.Expanded = false;
                this.Bone.Expanded = false;
                this.FreeFieldSelector.Expanded = false;
                this.InsertMaskingSelector.Expanded = false;
            }

            if (this.InsertPhones == s)
            {
                this.HeadPhones.Expanded = false;
                this.Bone.Expanded = false;
                this.FreeFieldSelector.Expanded = false;
                this.InsertMaskingSelector.Expanded = false;
            }

            if (this.Bone == s)
            {
                this.HeadPhones.Expanded = false;
                this.InsertPhones.Expanded = false;
                this.FreeFieldSelector.Expanded = false;
                this.InsertMaskingSelector.Expanded = false;
            }

            if (this.FreeFieldSelector == s)
            {
                this.HeadPhones.Expanded = false;
                this.InsertPhones.Expanded = false;
                this.Bone.Expanded = false;
                this.InsertMaskingSelector.Expanded = false;
            }

            if (this.InsertMaskingSelector == s)
            {
                this.HeadPhones.Expanded = false;
                this.InsertPhones.Expanded = false;
                this.Bone.Expanded = false;
                this.FreeFieldSelector.Expanded = false;
            }

            // Restacking happens after the collapses so the column uses the new heights.
            // NotifyInternalExpanded is raised last, once positions are final.
            UpdateTextBox();

            if (this.NotifyInternalExpanded != null)
            {
                this.NotifyInternalExpanded();
            }

        }

        /// <summary>
        /// Reordena els controls desplegats en funció de la seva desplegariò
        /// </summary>
        private void UpdateTextBox()
        {
            // Lays out the visible selectors in one column under HeadPhones at x=3, in fixed
            // order: InsertPhones, InsertMasking, Bone, FreeField. Each starts 6 pixels below the
            // previous bottom. Example: HeadPhones with Top 10 and Height 30 gives y=46; a visible
            // InsertPhones of height 20 goes to 46, and the next visible selector goes to 72.
            // Hidden selectors are skipped and keep their old location.
            int x=3;
            int y=HeadPhones.Top+HeadPhones.Height+6;

            if (InsertPhones.Visible)
            {

                InsertPhones.Location=new Point(x, y);
                y=InsertPhones.Top+InsertPhones.Height+6;
            }


            if (InsertMaskingSelector.Visible)
            {

                InsertMaskingSelector.Location=new Point(x, y);
                y=InsertMaskingSelector.Top+InsertMaskingSelector.Height+6;
            }
            

            if (Bone.Visible)
            {
                
                Bone.Location=new Point(x, y);
                y=Bone.Top+Bone.Height+6;
            }


            if (FreeFieldSelector.Visible)
            {
                
                FreeFieldSelector.Location=new Point(x, y);
                y=FreeFieldSelector.Top+FreeFieldSelector.Height+6;
            }

           
        }

        private void UpdateTranslations()
        {
            // Overwrites the Name each selector received in InitializeComponent with a string from
            // the project resources.
            HeadPhones.Name = ZALNERO.AUD.SettingsUI.Properties.Resources.textHeadPhones;
            InsertPhones.Name = ZALNERO.AUD.SettingsUI.Properties.Resources.textInsertPhones;
            Bone.Name = ZALNERO.AUD.SettingsUI.Properties.Resources.textBoneConductor;
            FreeFieldSelector.Name = ZALNERO.AUD.SettingsUI.Properties.Resources.textFreeField;
            InsertMaskingSelector.Name = ZALNERO.AUD.SettingsUI.Properties.Resources.textInsertMasking;
        }
        /// <summary>
        /// Allibera tots els recursos utilitzats en aquest control
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the components container is released only during explicit
            // disposal and only when it is non-null, then the base control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Gives each selector a transparent background, initial Data read from the resource file,
        /// a collapsed state, and size and position applied from resources. Layout is suspended
        /// while the selectors are configured, and the order of the Controls.Add calls sets their
        /// z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InteraualAttenuationContainer));
            this.FreeFieldSelector = new ZALNERO.AUD.SettingsUI.InterauralAttenuationSelector();
            this.Bone = new ZALNERO.AUD.SettingsUI.InterauralAttenuationSelector();
            this.InsertPhones = new ZALNERO.AUD.SettingsUI.InterauralAttenuationSelector();
            this.HeadPhones = new ZALNERO.AUD.SettingsUI.InterauralAttenuationSelector();
            this.InsertMaskingSelector = new ZALNERO.AUD.SettingsUI.InterauralAttenuationSelector();
            this.SuspendLayout();
            // 
            // FreeField
            // 
            this.FreeFieldSelector.BackColor = System.Drawing.Color.Transparent;
            this.FreeFieldSelector.Data = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("FreeField.Data")));
            this.FreeFieldSelector.Expanded = false;
            resources.ApplyResources(this.FreeFieldSelector, "FreeField");
            this.FreeFieldSelector.Name = "FreeField";
            // 
            // Bone
            // 
            this.Bone.BackColor = System.Drawing.Color.Transparent;
            this.Bone.Data = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("Bone.Data")));
            this.Bone.Expanded = false;
            resources.ApplyResources(this.Bone, "Bone");
            this.Bone.Name = "Bone";
            // 
            // InsertPhones
            // 
            this.InsertPhones.BackColor = System.Drawing.Color.Transparent;
            this.InsertPhones.Data = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("InsertPhones.Data")));
            this.InsertPhones.Expanded = false;
            resources.ApplyResources(this.InsertPhones, "InsertPhones");
            this.InsertPhones.Name = "InsertPhones";
            // 
            // HeadPhones
            // 
            this.HeadPhones.BackColor = System.Drawing.Color.Transparent;
            this.HeadPhones.Data = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("HeadPhones.Data")));
            this.HeadPhones.Expanded = false;
            resources.ApplyResources(this.HeadPhones, "HeadPhones");
            this.HeadPhones.Name = "HeadPhones";
            // 
            // InsertMasking
            // 
            this.InsertMaskingSelector.BackColor = System.Drawing.Color.Transparent;
            this.InsertMaskingSelector.Data = ((System.Collections.Generic.Dictionary<int, int>)(resources.GetObject("InsertMasking.Data")));
            this.InsertMaskingSelector.Expanded = false;
            resources.ApplyResources(this.InsertMaskingSelector, "InsertMasking");
            this.InsertMaskingSelector.Name = "InsertMasking";
            // 
            // InteraualAttenuationContainer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.InsertMaskingSelector);
            this.Controls.Add(this.FreeFieldSelector);
            this.Controls.Add(this.Bone);
            this.Controls.Add(this.InsertPhones);
            this.Controls.Add(this.HeadPhones);
            this.Name = "InteraualAttenuationContainer";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
