namespace ZALNERO.AUD.SettingsUI
{
    public partial class QuickSINTextEditUserControl
    {
        #region ChangeEvent — событие об изменении

        public event ChangeDelegate ChangeEvent;

        #endregion

        #region textTop — заголовок, text1, text2, text3, text4 — подзаголовки 4х линий (вместе составляют общий заголовок)

        public string TextTop { get { return textTop; } set { labelTop.Text = textTop = value; } }

        public string Text1 { get { return text1; } set { label1.Text = text1 = value; } }

        public string Text2 { get { return text2; } set { label2.Text = text2 = value; } }

        public string Text3 { get { return text3; } set { label3.Text = text3 = value; } }

        public string Text4 { get { return text4; } set { label4.Text = text4 = value; } }

        private string textTop, text1, text2, text3, text4;

        #endregion

        #region Цвета (заливка ячеек сетки)

        public System.Drawing.Color ColorTop { get { return colorTop; } set { labelTop.BackColor = colorTop = value; } }

        public System.Drawing.Color Color1 { get { return color1; } set { label1.BackColor = color1 = value; } }

        public System.Drawing.Color Color2 { get { return color2; } set { label2.BackColor = color2 = value; } }

        public System.Drawing.Color Color3 { get { return color3; } set { label3.BackColor = color3 = value; } }

        public System.Drawing.Color Color4 { get { return color4; } set { label4.BackColor = color4 = value; } }

        private System.Drawing.Color colorTop, color1, color2, color3, color4;

        #endregion

        #region IsShowen

        public bool IsShowen { get { return checkBoxShow.Checked; } set { checkBoxShow.Checked = value; } }

        #endregion

        #region Code

        public QuickSINTextEditUserControl()
        {
            textTop = ""; text1 = ""; text2 = ""; text3 = ""; text4 = "";
            colorTop = color1 = color2 = color3 = color4 = System.Drawing.Color.Transparent;
            InitializeComponent();

            // для решения проблемы мерцания
            SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);

            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);

            // это для создания границ ячеек сетки
            tableLayoutPanel.CellPaint += TableLayoutPanel1_CellPaint;

            // обработчики на CheckBox-и
            checkBoxEditTop.Click += CheckBox_Click;
            checkBoxColor4.Click += CheckBox_Click;
            checkBoxEdit1.Click += CheckBox_Click;
            checkBoxColor3.Click += CheckBox_Click;
            checkBoxEdit2.Click += CheckBox_Click;
            checkBoxColor2.Click += CheckBox_Click;
            checkBoxEdit3.Click += CheckBox_Click;
            checkBoxColor1.Click += CheckBox_Click;
            checkBoxEdit4.Click += CheckBox_Click;
            checkBoxColorTop.Click += CheckBox_Click;

            // обработчики на Button-ы
            buttonResetTop.Click += Button_Click;
            buttonReset1.Click += Button_Click;
            buttonReset2.Click += Button_Click;
            buttonReset3.Click += Button_Click;
            buttonReset4.Click += Button_Click;

            // картинки на CheckBox-и
            checkBoxEditTop.Image = checkBoxEdit1.Image = checkBoxEdit2.Image = checkBoxEdit3.Image = checkBoxEdit4.Image = Properties.Resources.pencil_16x16;
            checkBoxColor4.Image = checkBoxColor3.Image = checkBoxColor2.Image = checkBoxColor1.Image = checkBoxColorTop.Image = Properties.Resources.colorwheel_16x16;

            // текст на Button-ы для сброса
            buttonResetTop.Text = buttonReset1.Text = buttonReset2.Text = buttonReset3.Text = buttonReset4.Text = Properties.Resources.textReset;

            checkBoxShow.CheckedChanged += Checked_Changed;

            UpdateText();
        }

        #endregion
        #region Методы для событий от интерфейся

        private void Checked_Changed(object sender, System.EventArgs e)
        {
            EvaluateCheck();
        }

        private void Button_Click(object sender, System.EventArgs e)
        {
            ZenveNo.UI.Button but = ((ZenveNo.UI.Button)sender);

            ButtonSimulateCheckBox(but.Tag.ToString());
            EvaluateCheck();
            UpdateText();
        }

        private void TableLayoutPanel1_CellPaint(object sender, System.Windows.Forms.TableLayoutCellPaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.White), e.CellBounds);
        }

        private void CheckBox_Click(object sender, System.EventArgs e)
        {
            ZenveNo.UI.CheckBox but = (ZenveNo.UI.CheckBox)sender;
            string s = but.Tag.ToString().Split('-')[1];
            string s2 = but.Tag.ToString().Split('-')[0];

            if (s == "tb")
                TextBox_Show(s2, but);
            else if (s == "col")
            {
                ColorPickerShow(s2);
                but.Checked = false;
            }
            EvaluateCheck();
        }

        #endregion
        #region Методы

        private void ButtonSimulateCheckBox(string name)
        {
            Reset();
            switch (name)
            {
                case "4":
                    ColorTop = System.Drawing.Color.Transparent;
                    TextTop = "";
                    return;

                case "3":
                    Color1 = System.Drawing.Color.Transparent;
                    Text1 = "";
                    return;

                case "2":
                    Color2 = System.Drawing.Color.Transparent;
                    Text2 = "";
                    return;

                case "1":
                    Color3 = System.Drawing.Color.Transparent;
                    Text3 = "";
                    return;

                case "0":
                    Color4 = System.Drawing.Color.Transparent;
                    Text4 = "";
                    return;

                default:
                    return;
            }
        }

        private void ColorPickerShow(string name)
        {
            Reset();
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            switch (name)
            {
                case "4":
                    colorDialog.Color = colorTop;
                    colorDialog.ShowDialog();
                    ColorTop = colorDialog.Color;
                    return;

                case "3":
                    colorDialog.Color = color1;
                    colorDialog.ShowDialog();
                    Color1 = colorDialog.Color;
                    return;

                case "2":
                    colorDialog.Color = color2;
                    colorDialog.ShowDialog();
                    Color2 = colorDialog.Color;
                    return;

                case "1":
                    colorDialog.Color = color3;
                    colorDialog.ShowDialog();
                    Color3 = colorDialog.Color;
                    return;

                case "0":
                    colorDialog.Color = color4;
                    colorDialog.ShowDialog();
                    Color4 = colorDialog.Color;
                    return;

                default:
                    return;
            }
        }

        private void TextBox_Show(string name, ZenveNo.UI.CheckBox check)
        {
            switch (name)
            {
                case "4":
                    CheckBox(textBoxTop, check, ref textTop);
                    return;

                case "3":
                    CheckBox(textBox1, check, ref text1);
                    return;

                case "2":
                    CheckBox(textBox2, check, ref text2);
                    return;

                case "1":
                    CheckBox(textBox3, check, ref text3);
                    return;

                case "0":
                    CheckBox(textBox4, check, ref text4);
                    return;

                default:
                    return;
            }
        }

        private void CheckBox(ZenveNo.UI.TextBox input, ZenveNo.UI.CheckBox check, ref string savedString)
        {
            if (input.Visible)
            {
                input.Visible = false;
                check.Checked = false;
                savedString = input.Text;
            }
            else
            {
                Reset();
                input.Text = savedString;
                input.Visible = true;
                check.Checked = true;
                input.Focus();
            }
            UpdateText();
        }

        private void Reset()
        {
            if (textBoxTop.Visible)
                CheckBox(textBoxTop, checkBoxEditTop, ref textTop);
            if (textBox1.Visible)
                CheckBox(textBox1, checkBoxEdit1, ref text1);
            if (textBox2.Visible)
                CheckBox(textBox2, checkBoxEdit2, ref text2);
            if (textBox3.Visible)
                CheckBox(textBox3, checkBoxEdit3, ref text3);
            if (textBox4.Visible)
                CheckBox(textBox4, checkBoxEdit4, ref text4);
        }

        private void UpdateText()
        {
            labelTop.Text = textTop;
            label1.Text = text1;
            label2.Text = text2;
            label3.Text = text3;
            label4.Text = text4;
            labelTop.BackColor = colorTop;
            label1.BackColor = color1;
            label2.BackColor = color2;
            label3.BackColor = color3;
            label4.BackColor = color4;
        }

        private void EvaluateCheck()
        {
            if (ChangeEvent != null)
            {
                ChangeEvent();
            }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickSINTextEditUserControl));
            this.groupBox = new ZenveNo.UI.GroupBox();
            this.checkBoxColorTop = new ZenveNo.UI.CheckBox();
            this.checkBoxEdit4 = new ZenveNo.UI.CheckBox();
            this.checkBoxColor1 = new ZenveNo.UI.CheckBox();
            this.checkBoxEdit3 = new ZenveNo.UI.CheckBox();
            this.checkBoxColor2 = new ZenveNo.UI.CheckBox();
            this.checkBoxEdit2 = new ZenveNo.UI.CheckBox();
            this.checkBoxColor3 = new ZenveNo.UI.CheckBox();
            this.checkBoxEdit1 = new ZenveNo.UI.CheckBox();
            this.checkBoxColor4 = new ZenveNo.UI.CheckBox();
            this.checkBoxEditTop = new ZenveNo.UI.CheckBox();
            this.textBox4 = new ZenveNo.UI.TextBox();
            this.textBox3 = new ZenveNo.UI.TextBox();
            this.textBox2 = new ZenveNo.UI.TextBox();
            this.textBox1 = new ZenveNo.UI.TextBox();
            this.textBoxTop = new ZenveNo.UI.TextBox();
            this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.label4 = new ZenveNo.UI.Label();
            this.label3 = new ZenveNo.UI.Label();
            this.label2 = new ZenveNo.UI.Label();
            this.labelTop = new ZenveNo.UI.Label();
            this.label1 = new ZenveNo.UI.Label();
            this.checkBoxShow = new ZenveNo.UI.CheckBox();
            this.buttonResetTop = new ZenveNo.UI.Button();
            this.buttonReset1 = new ZenveNo.UI.Button();
            this.buttonReset2 = new ZenveNo.UI.Button();
            this.buttonReset3 = new ZenveNo.UI.Button();
            this.buttonReset4 = new ZenveNo.UI.Button();
            this.groupBox.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.CaptionFormat = ZenveNo.UI.Wrap.no_wrap;
            this.groupBox.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBox.Controls.Add(this.buttonReset4);
            this.groupBox.Controls.Add(this.buttonReset3);
            this.groupBox.Controls.Add(this.buttonReset2);
            this.groupBox.Controls.Add(this.buttonReset1);
            this.groupBox.Controls.Add(this.buttonResetTop);
            this.groupBox.Controls.Add(this.checkBoxShow);
            this.groupBox.Controls.Add(this.checkBoxColorTop);
            this.groupBox.Controls.Add(this.checkBoxEdit4);
            this.groupBox.Controls.Add(this.checkBoxColor1);
            this.groupBox.Controls.Add(this.checkBoxEdit3);
            this.groupBox.Controls.Add(this.checkBoxColor2);
            this.groupBox.Controls.Add(this.checkBoxEdit2);
            this.groupBox.Controls.Add(this.checkBoxColor3);
            this.groupBox.Controls.Add(this.checkBoxEdit1);
            this.groupBox.Controls.Add(this.checkBoxColor4);
            this.groupBox.Controls.Add(this.checkBoxEditTop);
            this.groupBox.Controls.Add(this.textBox4);
            this.groupBox.Controls.Add(this.textBox3);
            this.groupBox.Controls.Add(this.textBox2);
            this.groupBox.Controls.Add(this.textBox1);
            this.groupBox.Controls.Add(this.textBoxTop);
            this.groupBox.Controls.Add(this.tableLayoutPanel);
            resources.ApplyResources(this.groupBox, "AZVQG1OqEy");
            this.groupBox.MinimumSize = new System.Drawing.Size(0, 0);
            this.groupBox.Name = "AZVQG1OqEy";
            this.groupBox.PaintType = ZenveNo.UI.GroupBox.PaintTypes.normal;
            this.groupBox.TabStop = false;
            // 
            // checkBoxColorTop
            // 
            resources.ApplyResources(this.checkBoxColorTop, "sumQWF7Kwg");
            this.checkBoxColorTop.ForeColor = System.Drawing.Color.White;
            this.checkBoxColorTop.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxColorTop.Name = "sumQWF7Kwg";
            this.checkBoxColorTop.Tag = "4-col";
            this.checkBoxColorTop.UseVisualStyleBackColor = false;
            // 
            // checkBoxEdit4
            // 
            resources.ApplyResources(this.checkBoxEdit4, "eioQwgZqUM");
            this.checkBoxEdit4.ForeColor = System.Drawing.Color.White;
            this.checkBoxEdit4.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxEdit4.Name = "eioQwgZqUM";
            this.checkBoxEdit4.Tag = "0-tb";
            this.checkBoxEdit4.UseVisualStyleBackColor = false;
            // 
            // checkBoxColor1
            // 
            resources.ApplyResources(this.checkBoxColor1, "M2hQMk7SNY");
            this.checkBoxColor1.ForeColor = System.Drawing.Color.White;
            this.checkBoxColor1.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxColor1.Name = "M2hQMk7SNY";
            this.checkBoxColor1.Tag = "3-col";
            this.checkBoxColor1.UseVisualStyleBackColor = false;
            // 
            // checkBoxEdit3
            // 
            resources.ApplyResources(this.checkBoxEdit3, "EW5QAytxsR");
            this.checkBoxEdit3.ForeColor = System.Drawing.Color.White;
            this.checkBoxEdit3.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxEdit3.Name = "EW5QAytxsR";
            this.checkBoxEdit3.Tag = "1-tb";
            this.checkBoxEdit3.UseVisualStyleBackColor = false;
            // 
            // checkBoxColor2
            // 
            resources.ApplyResources(this.checkBoxColor2, "N43QgVJkaT");
            this.checkBoxColor2.ForeColor = System.Drawing.Color.White;
            this.checkBoxColor2.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxColor2.Name = "N43QgVJkaT";
            this.checkBoxColor2.Tag = "2-col";
            this.checkBoxColor2.UseVisualStyleBackColor = false;
            // 
            // checkBoxEdit2
            // 
            resources.ApplyResources(this.checkBoxEdit2, "TZMQ0ddM28");
            this.checkBoxEdit2.ForeColor = System.Drawing.Color.White;
            this.checkBoxEdit2.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxEdit2.Name = "TZMQ0ddM28";
            this.checkBoxEdit2.Tag = "2-tb";
            this.checkBoxEdit2.UseVisualStyleBackColor = false;
            // 
            // checkBoxColor3
            // 
            resources.ApplyResources(this.checkBoxColor3, "HtxQ6JGxxR");
            this.checkBoxColor3.ForeColor = System.Drawing.Color.White;
            this.checkBoxColor3.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxColor3.Name = "HtxQ6JGxxR";
            this.checkBoxColor3.Tag = "1-col";
            this.checkBoxColor3.UseVisualStyleBackColor = false;
            // 
            // checkBoxEdit1
            // 
            resources.ApplyResources(this.checkBoxEdit1, "Xp0Q1UZE7d");
            this.checkBoxEdit1.ForeColor = System.Drawing.Color.White;
            this.checkBoxEdit1.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxEdit1.Name = "Xp0Q1UZE7d";
            this.checkBoxEdit1.Tag = "3-tb";
            this.checkBoxEdit1.UseVisualStyleBackColor = false;
            // 
            // checkBoxColor4
            // 
            resources.ApplyResources(this.checkBoxColor4, "KJmQtnSAXQ");
            this.checkBoxColor4.ForeColor = System.Drawing.Color.White;
            this.checkBoxColor4.Image = global::ZALNERO.AUD.SettingsUI.Properties.Resources.colorwheel_16x16;
            this.checkBoxColor4.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxColor4.Name = "KJmQtnSAXQ";
            this.checkBoxColor4.Tag = "0-col";
            this.checkBoxColor4.UseVisualStyleBackColor = false;
            // 
            // checkBoxEditTop
            // 
            resources.ApplyResources(this.checkBoxEditTop, "O6ZQlBgVsd");
            this.checkBoxEditTop.ForeColor = System.Drawing.Color.White;
            this.checkBoxEditTop.Image = global::ZALNERO.AUD.SettingsUI.Properties.Resources.pencil_16x16;
            this.checkBoxEditTop.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxEditTop.Name = "O6ZQlBgVsd";
            this.checkBoxEditTop.Tag = "4-tb";
            this.checkBoxEditTop.UseVisualStyleBackColor = false;
            // 
            // textBox4
            // 
            this.textBox4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBox4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBox4, "KxqQCW1Bsg");
            this.textBox4.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBox4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox4.Name = "KxqQCW1Bsg";
            this.textBox4.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBox3
            // 
            this.textBox3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBox3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBox3, "Oh9QXuLft1");
            this.textBox3.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBox3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox3.Name = "Oh9QXuLft1";
            this.textBox3.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBox2
            // 
            this.textBox2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBox2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBox2, "ANXQBAAVkr");
            this.textBox2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox2.Name = "ANXQBAAVkr";
            this.textBox2.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBox1
            // 
            this.textBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBox1, "gC0QO2ASfy");
            this.textBox1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox1.Name = "gC0QO2ASfy";
            this.textBox1.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxTop
            // 
            this.textBoxTop.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxTop.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxTop, "tZlQVMyIF5");
            this.textBoxTop.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxTop.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxTop.Name = "tZlQVMyIF5";
            this.textBoxTop.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "JiiQSqxSIs");
            this.tableLayoutPanel.CellSpacing = 2F;
            this.tableLayoutPanel.Controls.Add(this.label4, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.labelTop, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel.Name = "JiiQSqxSIs";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "cEFQTZiCkk");
            this.label4.Name = "cEFQTZiCkk";
            this.label4.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "IAQQpc7MIs");
            this.label3.Name = "IAQQpc7MIs";
            this.label3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "gElQ3icSE6");
            this.label2.Name = "gElQ3icSE6";
            this.label2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTop
            // 
            resources.ApplyResources(this.labelTop, "g9nQDxsX5f");
            this.labelTop.Name = "g9nQDxsX5f";
            this.labelTop.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "kr9Qa8c7gf");
            this.label1.Name = "kr9Qa8c7gf";
            this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkBoxShow
            // 
            resources.ApplyResources(this.checkBoxShow, "hjIQLOeEiV");
            this.checkBoxShow.ForeColor = System.Drawing.Color.White;
            this.checkBoxShow.MinimumSize = new System.Drawing.Size(0, 0);
            this.checkBoxShow.Name = "hjIQLOeEiV";
            this.checkBoxShow.UseVisualStyleBackColor = false;
            // 
            // buttonResetTop
            // 
            resources.ApplyResources(this.buttonResetTop, "yQ9RhBSwhZ");
            this.buttonResetTop.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonResetTop.Name = "yQ9RhBSwhZ";
            this.buttonResetTop.Tag = "4";
            // 
            // buttonReset1
            // 
            resources.ApplyResources(this.buttonReset1, "P1NQzI15oZ");
            this.buttonReset1.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonReset1.Name = "P1NQzI15oZ";
            this.buttonReset1.Tag = "3";
            // 
            // buttonReset2
            // 
            resources.ApplyResources(this.buttonReset2, "UeHQPUbNRJ");
            this.buttonReset2.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonReset2.Name = "UeHQPUbNRJ";
            this.buttonReset2.Tag = "2";
            // 
            // buttonReset3
            // 
            resources.ApplyResources(this.buttonReset3, "RAgQvhCsLb");
            this.buttonReset3.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonReset3.Name = "RAgQvhCsLb";
            this.buttonReset3.Tag = "1";
            // 
            // buttonReset4
            // 
            resources.ApplyResources(this.buttonReset4, "pGOQiRhsuu");
            this.buttonReset4.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonReset4.Name = "pGOQiRhsuu";
            this.buttonReset4.Tag = "0";
            // 
            // QuickSINTextEditUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBox);
            this.Name = "QuickSINTextEditUserControl";
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        // Содержит входящие в группу элементы интерфейса
        private ZenveNo.UI.GroupBox groupBox;

        // Текстовые поля
        private ZenveNo.UI.TextBox textBox4;
        private ZenveNo.UI.TextBox textBox3;
        private ZenveNo.UI.TextBox textBox2;
        private ZenveNo.UI.TextBox textBox1;
        private ZenveNo.UI.TextBox textBoxTop;

        // Таблица для сетки ячеек
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;

        // Подписи значений строк сетки и заголовка (без текстовых полей)
        private ZenveNo.UI.Label label4;
        private ZenveNo.UI.Label label3;
        private ZenveNo.UI.Label label2;
        private ZenveNo.UI.Label labelTop;
        private ZenveNo.UI.Label label1;

        // Checkbox-ы в левой части элемента управления
        private ZenveNo.UI.CheckBox checkBoxEditTop;
        private ZenveNo.UI.CheckBox checkBoxColorTop;
        private ZenveNo.UI.CheckBox checkBoxEdit4;
        private ZenveNo.UI.CheckBox checkBoxColor1;
        private ZenveNo.UI.CheckBox checkBoxEdit3;
        private ZenveNo.UI.CheckBox checkBoxColor2;
        private ZenveNo.UI.CheckBox checkBoxEdit2;
        private ZenveNo.UI.CheckBox checkBoxColor3;
        private ZenveNo.UI.CheckBox checkBoxEdit1;
        private ZenveNo.UI.CheckBox checkBoxColor4;

        // Checkbox в правой части элемента управления
        private ZenveNo.UI.CheckBox checkBoxShow;

        // Button-ы для очистки значений
        private ZenveNo.UI.Button buttonReset4;
        private ZenveNo.UI.Button buttonReset3;
        private ZenveNo.UI.Button buttonReset2;
        private ZenveNo.UI.Button buttonReset1;
        private ZenveNo.UI.Button buttonResetTop;

        #endregion
    }
}
