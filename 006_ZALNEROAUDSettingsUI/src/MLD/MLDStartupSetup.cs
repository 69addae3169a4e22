/*
 * Binds an MLDSetup's talk-back switch and default talk-back level to a check box and a slider,
 * and tracks whether the user edited them. Construction builds the controls; when setup data is
 * given, it also sets the slider range and loads the stored values, after which the dirty flag is
 * cleared. Every later change to either control goes through OnSettingChanged, which marks the
 * data changed and notifies subscribers. Owners read the current choices from DefaultTalk and
 * DefaultTalkBackLevel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDCommon;
using ZenveNo.UI;
using Resource = ZALNERO.AUD.AUDCommon.Resource;
using GroupBox = ZenveNo.UI.GroupBox;
using CheckBox = ZenveNo.UI.CheckBox;
using Label = ZenveNo.UI.Label;

namespace ZALNERO.AUD.SettingsUI.MLD
{
    /// <summary>
    /// MultiHeadSet Audio Startup
    /// </summary>
    public class MLDStartupSetup : ParentControl
    {
        //输入对象
        readonly MLDSetup mldSetup;

        //指标
        private bool bIsSettingChanged = false;

        //事件
        public event TestSettingsChangedDelegate SettingsChangedEvent;

        #region 构造函数
        /// <summary>
        /// Constructor
        /// </summary>
        public MLDStartupSetup()
        {

            // Initialize design surface components
            InitializeComponent();

            // Initialize local components
            InitializeData();

            // mldSetup is readonly and is never assigned in this constructor, so InitializeData
            // has already returned early and the flag is simply left false.
            bIsSettingChanged = false;

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MLDStartupSetup(ICustomizable owner, MLDSetup mldSetupData)
        {

            interfaceCustomizable = owner;

            // Initialize design surface components
            InitializeComponent();

            // Must precede InitializeData, which loads nothing when mldSetup is null.
            this.mldSetup = mldSetupData;

            // Initialize local components
            InitializeData();

            bIsSettingChanged = false;

        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitializeData()
        {
            if (null == this.mldSetup)
            {
                return;
            }

            // The slider range must be in place before LoadData assigns the stored level.
            sliderTalkBackLevel.Maximum = Customizable.TalkBackMax;   // TalkBack动态范围
            sliderTalkBackLevel.Minimum = Customizable.TalkBackMin;
            
            LoadData();
        }
        #endregion

        /// <summary>
        /// prefor action when data has been changed
        /// </summary>
        private void OnSettingChanged()
        {
            //发生了改变   
            bIsSettingChanged = true;

            // 事件
            if (null != SettingsChangedEvent)
            {
                // Has no parameters. Listeners query DataChanged and the value properties
                // themselves.
                SettingsChangedEvent();
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void LoadData()
        {
            // Assigning the stored values can fire both change handlers, which set the dirty flag.
            // The constructors clear that flag afterwards.
            this.checkBoxDefaultTalk.Checked = this.mldSetup.TalkBack;
            sliderTalkBackLevel.Value = this.mldSetup.DefaultTalkBackLevel;
        }
 
        #region 公共属性
        /// <summary>
        /// 获得一个值，该值指示当前控件中的数据是否已经更改
        /// </summary>
        public bool DataChanged
        {
            get
            {
                // Becomes true on the first control change after construction and is never reset
                // afterwards.
                return this.bIsSettingChanged;
            }
        }

        public bool DefaultTalk
        {
            get
            {
                return this.checkBoxDefaultTalk.Checked;
            }
        }

        public int DefaultTalkBackLevel
        {
            get
            {
                // Returns the live slider position, within the range set in InitializeData when
                // setup data was given.
                return sliderTalkBackLevel.Value;
            }
        }
        #endregion

        #region 重写数据
        /// <summary>
        /// 覆写ToString，指示标题
        /// </summary>
        public override string ToString()
        {
            return Resource.textStartupSettings;
        }
        #endregion

        #region 协议处理响应
        /// <summary>
        /// 协议处理响应，滚动Talk Back滑动条
        /// </summary>
        private void sliderTalkBackLevel_ValueChanged(object sender, EventArgs e)
        {
            labelDefaultTalkBackLevelValue.Text = sliderTalkBackLevel.Value.ToString();
            // Forces an immediate repaint of the label instead of waiting for the next paint
            // cycle.
            this.labelDefaultTalkBackLevelValue.Update();

            OnSettingChanged();
        }

        /// <summary>
        /// 协议处理响应，点击Defalt Talk复选框
        /// </summary>
        private void checkBoxDefaultTalk_CheckedChanged(object sender, EventArgs e)
        {
            OnSettingChanged();
        }
        #endregion

        #region 资源释放
        /// <summary>
        /// Dispose() calls Dispose(true)
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // A false value means a call from the finalizer, where managed components must not be
            // touched.
            if (disposing)
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }

            // continue and release parent's resources
            base.Dispose(disposing);
        }
        #endregion

        #region 初始化
        /// <summary>
        /// Initialize component's data
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLDStartupSetup));
            this.groupBoxStartupSettings = new GroupBox();
            this.checkBoxDefaultTalk = new CheckBox();
            this.labelDefaultTalkBackLevelValue = new Label();
            this.labelDefaultTalkBackLevel = new Label();
            this.sliderTalkBackLevel = new Slider();
            this.groupBoxStartupSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStartupSettings
            // 
            this.groupBoxStartupSettings.CaptionFormat = ZenveNo.UI.Wrap.Both;
            this.groupBoxStartupSettings.CaptionTextAlign = HorizontalAlignment.Left;
            this.groupBoxStartupSettings.Controls.Add(this.checkBoxDefaultTalk);
            this.groupBoxStartupSettings.Controls.Add(this.labelDefaultTalkBackLevelValue);
            this.groupBoxStartupSettings.Controls.Add(this.labelDefaultTalkBackLevel);
            this.groupBoxStartupSettings.Controls.Add(this.sliderTalkBackLevel);
            resources.ApplyResources(this.groupBoxStartupSettings, "groupBoxStartupSettings");
            this.groupBoxStartupSettings.MakeRoomForImage = false;
            this.groupBoxStartupSettings.Name = "groupBoxStartupSettings";
            this.groupBoxStartupSettings.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Flat;
            this.groupBoxStartupSettings.TabStop = false;
            // 
            // checkBoxDefaultTalk
            // 
            resources.ApplyResources(this.checkBoxDefaultTalk, "checkBoxDefaultTalk");
            this.checkBoxDefaultTalk.ForeColor = Color.White;
            this.checkBoxDefaultTalk.Name = "checkBoxDefaultTalk";
            this.checkBoxDefaultTalk.UseVisualStyleBackColor = true;
            this.checkBoxDefaultTalk.CheckedChanged += new EventHandler(checkBoxDefaultTalk_CheckedChanged);
            // 
            // labelDefaultTalkBackLevelValue
            // 
            this.labelDefaultTalkBackLevelValue.BorderColor = Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelDefaultTalkBackLevelValue.BorderWidth = 1F;
            resources.ApplyResources(this.labelDefaultTalkBackLevelValue, "labelDefaultTalkBackLevelValue");
            this.labelDefaultTalkBackLevelValue.Name = "labelDefaultTalkBackLevelValue";
            this.labelDefaultTalkBackLevelValue.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelDefaultTalkBackLevel
            // 
            resources.ApplyResources(this.labelDefaultTalkBackLevel, "labelDefaultTalkBackLevel");
            this.labelDefaultTalkBackLevel.BorderColor = Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelDefaultTalkBackLevel.BorderWidth = 1F;
            this.labelDefaultTalkBackLevel.Name = "labelDefaultTalkBackLevel";
            this.labelDefaultTalkBackLevel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // sliderTalkBackLevel
            // 
            this.sliderTalkBackLevel.BackColor = Color.Transparent;
            resources.ApplyResources(this.sliderTalkBackLevel, "sliderTalkBackLevel");
            this.sliderTalkBackLevel.ForeColor = Color.White;
            this.sliderTalkBackLevel.Maximum = 120;
            this.sliderTalkBackLevel.Name = "sliderTalkBackLevel";
            this.sliderTalkBackLevel.PaintType = Slider.PaintTypes.Vertical;
            this.sliderTalkBackLevel.TabStop = true;
            this.sliderTalkBackLevel.ValueChanged += new EventHandler(sliderTalkBackLevel_ValueChanged);
            // 
            // MLDStartupSetup
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ControlDarkDark;
            this.Controls.Add(this.groupBoxStartupSettings);
            this.Name = "MLDStartupSetup";
            resources.ApplyResources(this, "$this");
            this.groupBoxStartupSettings.ResumeLayout(false);
            this.groupBoxStartupSettings.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region 控件
        /// <summary>
        /// MultiHeadSet start up settings
        /// </summary>
        private GroupBox groupBoxStartupSettings;

        /// <summary>
        /// labels
        /// </summary>
        private Label labelDefaultTalkBackLevelValue, labelDefaultTalkBackLevel;

        /// <summary>
        /// sliders
        /// </summary>
        private Slider sliderTalkBackLevel;

        /// <summary>
        /// checkboxes
        /// </summary>
        private CheckBox checkBoxDefaultTalk;
         
        /// <summary>
        /// Designer variable
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion  

      
    }
}
