/*
 * Provides labelled input controls for WinForms forms: a caption (a label, or a check box for the
 * query control) sits at the left and an editor fills the rest of the width. Each control
 * implements ICtlTraits, so callers can read or write EditorText and EditorValue, enable the
 * editor, and store BindField and DefaultReturnProperty without knowing which editor is inside.
 * Key and value events of the inner editor are raised again through private delegate fields, with
 * the outer control as sender. Layout happens in two steps: AutoSize places the editor just right
 * of the caption and resizes the control, and the SizeChanged handler then stretches the editor
 * over the remaining width. E_ComboBox can also load its items from a DataTable of at least two
 * columns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CoreApp.Design.CommonCtl
{
    /// <summary>
    /// Shared contract for the caption-plus-editor controls, so a form can treat every one of them
    /// alike; AutoSize lets a caller re-lay the editor after the caption changes.
    /// </summary>
    internal interface ICtlTraits
    {
        string Caption { get;set;}
        string EditorText { get;set;}
        object EditorValue { get;set;}
        bool EditorEnable { get;set;}
        Color EditorBackColor { get;set;}
        /// <summary>
        /// BindField and DefaultReturnProperty are only stored by the controls in this file;
        /// nothing shown here reads them back.
        /// </summary>
        string BindField { get;set;}
        ReturnPropertys DefaultReturnProperty { get;set;}
        event KeyEventHandler EditorKeyDown;
        event KeyPressEventHandler EditorKeyPress;
        event KeyEventHandler EditorKeyUp;
        void AutoSize();
    }
    /// <summary>
    /// Adds caption colour and caption click for the editing controls, whose caption is a plain
    /// label.
    /// </summary>
    internal interface IEdtCtlTraits:ICtlTraits
    {
        Color CaptionColor { get;set;}
        event EventHandler CaptionClick;
    }
    /// <summary>
    /// Adds Checked for query controls, whose caption is a check box that switches the condition's
    /// editor on or off.
    /// </summary>
    internal interface IQryCtlTraits:ICtlTraits
    {
        bool Checked{get;set;}
    }
    /// <summary>
    /// Tells a consumer which of EditorText or EditorValue to take as the control's result; each
    /// control here starts with EditorText.
    /// </summary>
    public enum ReturnPropertys{EditorText,EditorValue}

/////////////////////////////////////////////////////////////////////////////////////////////////////
///编辑条件
/////////////////////////////////////////////////////////////////////////////////////////////////////
    
    
    [System.ComponentModel.DefaultEventAttribute("TextChanged")]
    public class E_TextBox : UserControl,IEdtCtlTraits
    {
        #region private member
        /// <summary>
        /// Backing delegates for the custom events declared below. Each stays null until someone
        /// subscribes, which is why every forwarding handler checks for null before invoking.
        /// </summary>
        private EventHandler CaptionClickEventHandle;
        private KeyEventHandler EditorKeyDownEventHandle;
        private KeyPressEventHandler EditorKeyPressEventHandle;
        private KeyEventHandler EditorKeyUpEventHandle;
        private EventHandler TextChangedEventHandle;
        private string _bindField;
        private ReturnPropertys _defaultReturnProperty = ReturnPropertys.EditorText;
        #endregion
        #region override method
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the child controls.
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
        #region windows form designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(0, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据项";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(42, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // E_TextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Name = "E_TextBox";
            this.Size = new System.Drawing.Size(142, 21);
            this.SizeChanged += new System.EventHandler(this.E_TextBox_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region member variable
        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        #endregion
        
        public E_TextBox()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Category("自定义属性")]
        public Color CaptionColor
        {
            get { return label1.ForeColor; }
            set { label1.ForeColor = value; }
        }
        public event EventHandler CaptionClick
        {
            add { this.CaptionClickEventHandle += value; }
            remove { this.CaptionClickEventHandle -= value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public string Caption
        {
            get { return label1.Text; }
            set
            {
                // A new caption can change the auto-sized label's width, so AutoSize runs right
                // after to move the text box clear of it.
                label1.Text = value;
                AutoSize();
            }
        }
        [System.ComponentModel.Category("自定义属性")]
        public string EditorText
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public object EditorValue
        {
            // The value round-trips as text: the getter returns the string, and the setter stores
            // value.ToString(); null clears the text.
            get { return textBox1.Text; }
            set { textBox1.Text = value?.ToString(); }
        }
        [System.ComponentModel.Category("自定义属性")]
        public BorderStyle EditorBorderStyle
        {
            get { return textBox1.BorderStyle; }
            set { textBox1.BorderStyle = value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public bool EditorEnable
        {
            get { return textBox1.Enabled; }
            set { textBox1.Enabled = value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public Color EditorBackColor
        {
            get { return textBox1.BackColor; }
            set { textBox1.BackColor = value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public string BindField
        {
            get
            {
                return _bindField;
            }
            set
            {
                _bindField = value;
            }
        }
        [System.ComponentModel.Category("自定义属性")]
        public ReturnPropertys DefaultReturnProperty
        {
            get
            {
                return _defaultReturnProperty;
            }
            set
            {
                _defaultReturnProperty = value;
            }
        }
        /// <summary>
        /// Passed straight to the inner text box; the outer control adds no length check of its
        /// own.
        /// </summary>
        public int MaxLength
        {
            get { return textBox1.MaxLength; }
            set { textBox1.MaxLength = value; }
        }

        public event KeyEventHandler EditorKeyDown
        {
            add { this.EditorKeyDownEventHandle += value; }
            remove { this.EditorKeyDownEventHandle -= value; }
        }
        public event KeyPressEventHandler EditorKeyPress
        {
            add { this.EditorKeyPressEventHandle += value; }
            remove { this.EditorKeyPressEventHandle -= value; }
        }
        public event KeyEventHandler EditorKeyUp
        {
            add { this.EditorKeyUpEventHandle += value; }
            remove { this.EditorKeyUpEventHandle -= value; }
        }

        /// <summary>
        /// Places the text box one pixel right of the label and sizes the control to fit both.
        /// Example with the designer sizes: label Left 0 and Width 41 give w 42, so the text box
        /// moves to 42 and the control becomes 142 wide. Setting Width raises SizeChanged, which
        /// then sets the text box width to 142 - 41 - 1 = 100.
        /// </summary>
        public void AutoSize()
        {
            int w = label1.Left + label1.Width + 1;
            textBox1.Left = w;
            this.Width = w + textBox1.Width;
        }
        /// <summary>
        /// Keeps the text box filling whatever width is left after the label. Example: a control
        /// width of 200 with a 41-pixel label gives a text box 158 wide.
        /// </summary>
        private void E_TextBox_SizeChanged(object sender, EventArgs e)
        {
            int w = label1.Width + 1;
            // At or below the label width plus the one-pixel gap, the text box collapses to zero
            // and the control is pinned at that minimum. Setting Width here raises SizeChanged
            // again, but that second pass lands in this branch with no further size change, so the
            // recursion stops.
            if (this.Width <= w)
            {
                textBox1.Width = 0;
                this.Width = w;
            }
            else
            {
                textBox1.Width = this.Width - label1.Width - 1;
            }
            // The control's height follows the text box so no empty band shows below the editor.
            this.Height = textBox1.Height;
        }

        /// <summary>
        /// Forwards the caption label's click with the outer control as sender.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            if (CaptionClickEventHandle != null) CaptionClickEventHandle(this, e);
        }
        /// <summary>
        /// The same KeyEventArgs object goes to the subscribers, so a handler that sets Handled
        /// affects the inner text box as it would for one attached directly.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (EditorKeyDownEventHandle != null) EditorKeyDownEventHandle(this, e);
        }
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (EditorKeyPressEventHandle != null) EditorKeyPressEventHandle(this, e);
        }
        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (EditorKeyUpEventHandle != null) EditorKeyUpEventHandle(this, e);
        }

        /// <summary>
        /// This declaration hides the inherited TextChanged: subscribers through this type hear
        /// about edits inside the text box, with the outer control as sender, and changing Caption
        /// does not raise it.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public event EventHandler TextChanged
        {
            add { this.TextChangedEventHandle += value; }
            remove { this.TextChangedEventHandle -= value; }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (TextChangedEventHandle != null) TextChangedEventHandle(this, e);
        }
    }


/////////////////////////////////////////////////////////////////////////////////////////////////////
///查询条件
/////////////////////////////////////////////////////////////////////////////////////////////////////

    [System.ComponentModel.DefaultEventAttribute("ValueChanged")]
    public class Q_DateTimePicker : UserControl,IQryCtlTraits
    {
        #region private member
        private KeyEventHandler EditorKeyDownEventHandle;
        private KeyPressEventHandler EditorKeyPressEventHandle;
        private KeyEventHandler EditorKeyUpEventHandle;
        private EventHandler ValueChangedEventHandle;
        /// <summary>
        /// Holds EditorText on its own; reading or writing it neither reads nor changes the date
        /// editor.
        /// </summary>
        private string _editorText;
        private string _bindField;
        private ReturnPropertys _defaultReturnProperty = ReturnPropertys.EditorText;
        #endregion
        #region override method
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region windows form designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(0, 2);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "条件";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // ultraDateTimeEditor1
            // 
            this.ultraDateTimeEditor1.Location = new System.Drawing.Point(49, 0);
            this.ultraDateTimeEditor1.MaskInput = "yyyy-mm-dd";
            this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            this.ultraDateTimeEditor1.Size = new System.Drawing.Size(90, 21);
            this.ultraDateTimeEditor1.TabIndex = 1;
            this.ultraDateTimeEditor1.ValueChanged += new System.EventHandler(this.ultraDateTimeEditor1_ValueChanged);
            this.ultraDateTimeEditor1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraDateTimeEditor1_KeyPress);
            this.ultraDateTimeEditor1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraDateTimeEditor1_KeyUp);
            this.ultraDateTimeEditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraDateTimeEditor1_KeyDown);
            // 
            // Q_DateTimePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraDateTimeEditor1);
            this.Controls.Add(this.checkBox1);
            this.Name = "Q_DateTimePicker";
            this.Size = new System.Drawing.Size(139, 21);
            this.SizeChanged += new System.EventHandler(this.Q_DateTimePicker_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region member variable
        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox checkBox1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;
        #endregion

        public Q_DateTimePicker()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Category("自定义属性")]
        public bool Checked
        {
            get { return checkBox1.Checked; }
            // Keeps the check box and the editor in step: unchecking disables the date editor, and
            // checking enables it again.
            set 
            { 
                checkBox1.Checked = value;
                ultraDateTimeEditor1.Enabled = value;
            }
        }

        [System.ComponentModel.Category("自定义属性")]
        public string Caption
        {
            get { return checkBox1.Text; }
            set
            {
                checkBox1.Text = value;
                AutoSize();
            }
        }
        [System.ComponentModel.Category("自定义属性")]
        public string EditorText
        {
            // Only the stored field is returned; use EditorValue or DateTime for the picked date.
            get { return _editorText; }
            set { _editorText = value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public object EditorValue
        {
            get { return ultraDateTimeEditor1.Value; }
            // Null is ignored and the previous date stays. Any other value is unboxed as DateTime,
            // so passing a string or another type throws InvalidCastException.
            set { if (value != null) ultraDateTimeEditor1.Value=(DateTime)value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public bool EditorEnable
        {
            get { return ultraDateTimeEditor1.Enabled; }
            set { ultraDateTimeEditor1.Enabled = value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public Color EditorBackColor
        {
            // The back colour is set through the editor's Appearance object rather than its
            // BackColor property.
            get { return ultraDateTimeEditor1.Appearance.BackColor; }
            set { ultraDateTimeEditor1.Appearance.BackColor = value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public string BindField
        {
            get
            {
                return _bindField;
            }
            set
            {
                _bindField = value;
            }
        }
        [System.ComponentModel.Category("自定义属性")]
        public ReturnPropertys DefaultReturnProperty
        {
            get
            {
                return _defaultReturnProperty;
            }
            set
            {
                _defaultReturnProperty = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public event KeyEventHandler EditorKeyDown
        {
            add { this.EditorKeyDownEventHandle += value; }
            remove { this.EditorKeyDownEventHandle -= value; }
        }
        [System.ComponentModel.Browsable(false)]
        public event KeyPressEventHandler EditorKeyPress
        {
            add { this.EditorKeyPressEventHandle += value; }
            remove { this.EditorKeyPressEventHandle -= value; }
        }
        [System.ComponentModel.Browsable(false)]
        public event KeyEventHandler EditorKeyUp
        {
            add { this.EditorKeyUpEventHandle += value; }
            remove { this.EditorKeyUpEventHandle -= value; }
        }
        /// <summary>
        /// Same layout as the text box control, with the check box as caption. Example: a check box
        /// 48 wide at Left 0 gives w 49, the date editor moves to 49 and the control becomes 49 +
        /// 90 = 139 wide.
        /// </summary>
        public void AutoSize()
        {
            int w = checkBox1.Left + checkBox1.Width + 1;
            ultraDateTimeEditor1.Left = w;
            this.Width = w + ultraDateTimeEditor1.Width;
        }
        [System.ComponentModel.Category("自定义属性")]
        public DateTime DateTime
        {
            get { return ultraDateTimeEditor1.DateTime; }
            set { ultraDateTimeEditor1.DateTime = value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public string MaskInput
        {
            get { return ultraDateTimeEditor1.MaskInput; }
            set { ultraDateTimeEditor1.MaskInput = value; }
        }
        public event EventHandler ValueChanged
        {
            add { this.ValueChangedEventHandle += value; }
            remove { this.ValueChangedEventHandle -= value; }
        }
        /// <summary>
        /// Example: a width of 139 with a 48-pixel check box leaves 139 - 48 - 1 = 90 for the date
        /// editor. A width of 49 or less collapses the editor to zero and pins the control at 49.
        /// </summary>
        private void Q_DateTimePicker_SizeChanged(object sender, EventArgs e)
        {
            int w = checkBox1.Width + 1;
            if (this.Width <= w)
            {
                ultraDateTimeEditor1.Width = 0;
                this.Width = w;
            }
            else
            {
                ultraDateTimeEditor1.Width = this.Width - checkBox1.Width - 1;
            }
            this.Height = ultraDateTimeEditor1.Height;
        }
        /// <summary>
        /// Routes a user click through the Checked setter so the editor's Enabled state follows.
        /// Assigning the check box the value it already has does not raise CheckedChanged again, so
        /// this cannot loop.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.Checked = checkBox1.Checked;
        }

        /// <summary>
        /// Key events go out with this control as sender and the editor's own event args object.
        /// </summary>
        private void ultraDateTimeEditor1_KeyDown(object sender, KeyEventArgs e)
        {
            if (EditorKeyDownEventHandle != null) EditorKeyDownEventHandle(this,e);
        }
        private void ultraDateTimeEditor1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (EditorKeyPressEventHandle != null) EditorKeyPressEventHandle(this, e);
        }
        private void ultraDateTimeEditor1_KeyUp(object sender, KeyEventArgs e)
        {
            if (EditorKeyUpEventHandle != null) EditorKeyUpEventHandle(this, e);
        }

        /// <summary>
        /// Raised for every value change of the inner date editor, whether it comes from the user
        /// or from EditorValue or DateTime being set.
        /// </summary>
        private void ultraDateTimeEditor1_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChangedEventHandle != null) ValueChangedEventHandle(this, e);
        }
    }

/////////////////////////////////////////////////////////////////////////////////////////////////////
///编辑组合
/////////////////////////////////////////////////////////////////////////////////////////////////////

    [System.ComponentModel.DefaultEventAttribute("ValueChanged")]
    public class E_ComboBox : UserControl,IEdtCtlTraits
    {
        #region private member
        private EventHandler CaptionClickEventHandle;
        private KeyEventHandler EditorKeyDownEventHandle;
        private KeyPressEventHandler EditorKeyPressEventHandle;
        private KeyEventHandler EditorKeyUpEventHandle;
        private EventHandler ValueChangedEventHandle;
        private string _bindField;
        private ReturnPropertys _defaultReturnProperty = ReturnPropertys.EditorText;
        #endregion
        #region override method
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region windows form designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(0, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "数据项";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // ultraComboEditor1
            // 
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor1.Location = new System.Drawing.Point(42, 0);
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.Size = new System.Drawing.Size(121, 21);
            this.ultraComboEditor1.TabIndex = 1;
            this.ultraComboEditor1.ValueChanged += new System.EventHandler(this.ultraComboEditor1_ValueChanged);
            this.ultraComboEditor1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraComboEditor1_KeyPress);
            this.ultraComboEditor1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditor1_KeyUp);
            this.ultraComboEditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditor1_KeyDown);
            // 
            // E_ComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraComboEditor1);
            this.Controls.Add(this.label1);
            this.Name = "E_ComboBox";
            this.Size = new System.Drawing.Size(163, 21);
            this.SizeChanged += new System.EventHandler(this.E_ComboBox_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region member variable
        System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        #endregion

        public E_ComboBox()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the combo editor starts with the system window
            // colour as its back colour.
            this.EditorBackColor = System.Drawing.SystemColors.Window;
        }

        [System.ComponentModel.Category("自定义属性")]
        public Color CaptionColor
        {
            get { return label1.ForeColor; }
            set { label1.ForeColor = value; }
        }
        public event EventHandler CaptionClick
        {
            add { this.CaptionClickEventHandle += value; }
            remove { this.CaptionClickEventHandle -= value; }
        }
        [System.ComponentModel.Category("自定义属性")]
        public string Caption
        {
            get { return label1.Text; }
            set
            {
                label1.Text = value;
                AutoSize();
            }
        }
        [System.ComponentModel.Category("自定义属性")]
        public string EditorText
        {
            get { return ultraComboEditor1.Text; }
            set { ultraComboEditor1.Text=value;}
        }
        [System.ComponentModel.Category("自定义属性")]
        public object EditorValue
        {
            // Unlike E_TextBox, text and value are separate properties of the combo editor;
            // BindDataTable loads column 0 as each item's value and column 1 as its display text.
            get { return ultraComboEditor1.Value; }
            set { ultraComboEditor1.Value=value;}
        }
        [System.ComponentModel.Category("自定义属性")]
        public Infragistics.Win.UIElementBorderStyle EditorBorderStyle
        {
            get { return ultraComboEditor1.BorderStyle; }
            set { ultraComboEditor1.BorderStyle=value;}
        }
        [System.ComponentModel.Category("自定义属性")]
        public bool EditorEnable
        {
            get { return ultraComboEditor1.Enabled; }
            set { ultraComboEditor1.Enabled=value;}
        }
        [System.ComponentModel.Category("自定义属性")]
        public Color EditorBackColor
        {
            get { return ultraComboEditor1.BackColor; }
            set { ultraComboEditor1.BackColor=value;}
        }
        [System.ComponentModel.Category("自定义属性")]
        public string BindField
        {
            get
            {
                return _bindField;
            }
            set
            {
                _bindField = value;
            }
        }
        [System.ComponentModel.Category("自定义属性")]
        public ReturnPropertys DefaultReturnProperty
        {
            get
            {
                return _defaultReturnProperty;
            }
            set
            {
                _defaultReturnProperty = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public event KeyEventHandler EditorKeyDown
        {
            add { this.EditorKeyDownEventHandle += value; }
            remove { this.EditorKeyDownEventHandle -= value; }
        }
        [System.ComponentModel.Browsable(false)]
        public event KeyPressEventHandler EditorKeyPress
        {
            add { this.EditorKeyPressEventHandle += value; }
            remove { this.EditorKeyPressEventHandle -= value; }
        }
        [System.ComponentModel.Browsable(false)]
        public event KeyEventHandler EditorKeyUp
        {
            add { this.EditorKeyUpEventHandle += value; }
            remove { this.EditorKeyUpEventHandle -= value; }
        }
        /// <summary>
        /// Example with the designer sizes: label Left 0 and Width 41 give w 42, so the combo moves
        /// to 42 and the control becomes 42 + 121 = 163 wide.
        /// </summary>
        public void AutoSize()
        {
            int w = label1.Left + label1.Width + 1;
            ultraComboEditor1.Left = w;
            this.Width = w + ultraComboEditor1.Width;
        }
        /// <summary>
        /// Content serialization makes the designer write the item list into the form's code, and
        /// the Editor attribute gives the property grid an item editor for it.
        /// </summary>
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Editor(typeof(Infragistics.Win.UltraWinEditors.ItemsUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Infragistics.Win.ValueListItemsCollection Items
        {
            get { return ultraComboEditor1.Items; }
        }

        /// <summary>
        /// Hidden from the property grid and never serialized, so it can only be set in code at run
        /// time.
        /// </summary>
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public int SelectedIndex
        {
            get { return ultraComboEditor1.SelectedIndex; }
            set { ultraComboEditor1.SelectedIndex=value; }
        }

        /// <summary>
        /// Read-only view of the combo editor's current selection.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("自定义属性")]
        public Infragistics.Win.ValueListItem SelectedItem
        {
            get { return ultraComboEditor1.SelectedItem; }
        }

        public event EventHandler ValueChanged
        {
            add { this.ValueChangedEventHandle += value; }
            remove { this.ValueChangedEventHandle -= value; }
        }
        /// <summary>
        /// Example: a width of 163 with a 41-pixel label leaves 163 - 41 - 1 = 121 for the combo
        /// editor.
        /// </summary>
        private void E_ComboBox_SizeChanged(object sender, EventArgs e)
        {
            int w = label1.Width + 1;
            if (this.Width <= w)
            {
                ultraComboEditor1.Width = 0;
                this.Width = w;
            }
            else
            {
                ultraComboEditor1.Width = this.Width - label1.Width - 1;
            }
            this.Height = ultraComboEditor1.Height;
        }

        private void ultraComboEditor1_KeyDown(object sender, KeyEventArgs e)
        {
            if (EditorKeyDownEventHandle != null) EditorKeyDownEventHandle(this, e);
        }

        private void ultraComboEditor1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (EditorKeyPressEventHandle != null) EditorKeyPressEventHandle(this, e);
        }

        private void ultraComboEditor1_KeyUp(object sender, KeyEventArgs e)
        {
            if (EditorKeyUpEventHandle != null) EditorKeyUpEventHandle(this, e);
        }

        private void ultraComboEditor1_ValueChanged(object sender, EventArgs e)
        {
            if (ValueChangedEventHandle != null) ValueChangedEventHandle(this, e);
        }

        /// <summary>
        /// Forwards the caption label's click with the outer control as sender.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            if (CaptionClickEventHandle!=null) CaptionClickEventHandle(this, e);
        }
        /// <summary>
        /// Loads rows from dtab into the combo, using column 0 as item value and column 1 as
        /// display text, and optionally puts a placeholder item first. Returns false, leaving the
        /// items untouched, when dtab is null or has fewer than two columns.
        /// </summary>
        public bool BindDataTable(System.Data.DataTable dtab,string filterCondition,bool addFirstEmptyItem)
        {
            if (dtab != null && dtab.Columns.Count > 1)
            {
                System.Data.DataView dv = dtab.DefaultView;
                // The filter is set on the table's shared DefaultView, so it stays applied to that
                // view after this method returns.
                dv.RowFilter = filterCondition;
                if (addFirstEmptyItem)
                {
                    // The placeholder is added only when the filtered view has at least one row,
                    // because the first row's text decides its language.
                    if (dv.Count > 0)
                    {
                        // If the first row's display text contains characters from the regex's CJK
                        // ideograph range, the placeholder text is Chinese; otherwise it is
                        // English.
                        System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[一-龥]+");
                        string txt = dv[0][1].ToString();
                        if (regex.IsMatch(txt)) ultraComboEditor1.Items.Add("", "请选择");
                        else ultraComboEditor1.Items.Add("", "Select...");
                    }
                }
                // Items are appended after any already present; nothing is cleared, so calling
                // this twice leaves both sets of items in the list.
                for (int i = 0; i < dv.Count; i++)
                {
                    ultraComboEditor1.Items.Add(dv[i][0].ToString(), dv[i][1].ToString());
                }
                // True means the table was usable, even when the filter matched no rows and
                // nothing was added.
                return true;
            }
            return false;
        }
    }
}
