/*
 * Combines a caption label and an Infragistics date editor into one user control laid out left to
 * right, and re-raises the editor's value and key events with this control as sender. Setting
 * Caption calls AutoSize, which moves the editor to sit just after the label and widens the
 * control to fit. Any later resize runs E_DateTimePicker_SizeChanged, which stretches the editor
 * over the width left after the label. EditorText, BindField and DefaultReturnProperty are only
 * kept in fields for outside code to read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace CoreApp.Design.CommonCtl
{
	[DefaultEvent("ValueChanged")]//默认事件定义为值改变,如果不加该属性,那么默认事件为Load
	public class E_DateTimePicker : System.Windows.Forms.UserControl,IEdtCtlTraits
	{
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;
		private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
		#region 自定义属性
		public E_DateTimePicker()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public Color CaptionColor
		{
			get{return this.label1.ForeColor;}
			set{this.label1.ForeColor=value;}
		}
		public event System.EventHandler CaptionClick;
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public string Caption
		{
			set
			{
				// The label has AutoSize set, so its Width already fits the new text when AutoSize
				// runs and moves the editor past it.
				this.label1.Text=value;
				AutoSize();
			}
			get{return this.label1.Text;}
		}
        [Category("自定义属性")]//描述该属性在属性编辑器的归类
        public string EditorText
        {
            // Kept only in _EditorText and never passed to the date editor, so it neither shows
            // nor changes what the user sees.
            set { _EditorText = value; }
            get { return _EditorText; }
        }

        /// <summary>
        /// 取值、赋值
        /// </summary>
        [Category("自定义属性")]//描述该属性在属性编辑器的归类
        public object EditorValue
        {
            get
            {
                return this.ultraDateTimeEditor1.Value;
            }
            set
            {
                // Assigning null is ignored and keeps the current date; any other value must be a
                // boxed DateTime, or the cast throws.
                if (value != null)
                    this.ultraDateTimeEditor1.Value = (DateTime)value;
            }
        }
        private string _EditorText = null;

        [Category("自定义属性")]//描述该属性在属性编辑器的归类
        public bool EditorEnable
        {
            set
            {
                this.ultraDateTimeEditor1.Enabled = value;
            }
            get{
                return this.ultraDateTimeEditor1.Enabled;
            }
        }

        [Category("自定义属性")]//描述该属性在属性编辑器的归类
        public Color EditorBackColor
        {
            set
            {
                this.ultraDateTimeEditor1.Appearance.BackColor = value;
            }
            get 
            {
                return this.ultraDateTimeEditor1.Appearance.BackColor;
            }
        }
        string _BindField = null;
        [Category("自定义属性")]
        public string BindField
        {
            set { _BindField = value; }
            get { return _BindField; }
        }

        ReturnPropertys _DefaultReturnProperty = ReturnPropertys.EditorValue;
        [Category("自定义属性")]//描述该属性在属性编辑器的归类
        public ReturnPropertys DefaultReturnProperty
        {
            set { _DefaultReturnProperty = value; }
            get { return _DefaultReturnProperty; }
        }
        [Browsable(false)]	//不出现在属性编辑器的列表中
        public event KeyEventHandler EditorKeyDown;
        [Browsable(false)]	//不出现在属性编辑器的列表中
        public event KeyPressEventHandler EditorKeyPress;
        [Browsable(false)]	//不出现在属性编辑器的列表中
        public event KeyEventHandler EditorKeyUp;
		public void AutoSize()
		{
			// With the designer layout, a label at Left 0 and Width 41 gives i = 42, so the editor
			// moves to x 42 and the control becomes 42 + 90 = 132 wide; the SizeChanged this
			// raises recomputes the editor width as 132 - 41 - 1 = 90, so the two methods agree.
			int i=this.label1.Left+this.label1.Width+1;
			this.ultraDateTimeEditor1.Left=i;
			this.Width=i+this.ultraDateTimeEditor1.Width;
		}
		#endregion 
		#region 设计器自动生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(0, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "数据项";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// ultraDateTimeEditor1
			// 
			this.ultraDateTimeEditor1.Location = new System.Drawing.Point(42, 0);
			this.ultraDateTimeEditor1.MaskInput = "yyyy-mm-dd";
			this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
			this.ultraDateTimeEditor1.Size = new System.Drawing.Size(90, 21);
			this.ultraDateTimeEditor1.TabIndex = 2;
			this.ultraDateTimeEditor1.ValueChanged += new System.EventHandler(this.ultraDateTimeEditor1_ValueChanged);
			this.ultraDateTimeEditor1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraDateTimeEditor1_KeyPress);
			this.ultraDateTimeEditor1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraDateTimeEditor1_KeyUp);
			this.ultraDateTimeEditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraDateTimeEditor1_KeyDown);
			// 
			// E_DateTimePicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraDateTimeEditor1);
			this.Controls.Add(this.label1);
			this.Name = "E_DateTimePicker";
			this.Size = new System.Drawing.Size(132, 21);
			this.SizeChanged += new System.EventHandler(this.E_DateTimePicker_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region 特有成员
		//该控件的特有属性,在属性编辑器中列出
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public System.DateTime DateTime
		{
			get{return this.ultraDateTimeEditor1.DateTime;}
			set{this.ultraDateTimeEditor1.DateTime=value;}
		}
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public string MaskInput
		{
			get{return this.ultraDateTimeEditor1.MaskInput;}
			set{this.ultraDateTimeEditor1.MaskInput=value;}
		}
		public event System.EventHandler ValueChanged;
		#endregion
		private void E_DateTimePicker_SizeChanged(object sender, EventArgs e)
		{
			// A 200-wide control with a 41-wide label gets a 158-wide editor. At or below label +
			// 1 the editor collapses to 0 and the width snaps back to i; the nested SizeChanged
			// takes the same branch and then stops, since the width no longer changes.
			int i=this.label1.Width+1;
			if(this.Width>i)
			{
				this.ultraDateTimeEditor1.Width=this.Width-this.label1.Width-1;
			}
			else
			{
				this.ultraDateTimeEditor1.Width=0;
				this.Width=i;
			}
			this.Height=this.ultraDateTimeEditor1.Height;
		}
		private void label1_Click(object sender, System.EventArgs e)
		{
			if(CaptionClick!=null)
				CaptionClick(this,e);
		}
		private void ultraDateTimeEditor1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The same args instance is passed on, so a subscriber that sets Handled changes the
			// args the inner editor sees.
			if(this.EditorKeyDown!=null)
				this.EditorKeyDown(this,e);
		}

		private void ultraDateTimeEditor1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(this.EditorKeyPress!=null)
				this.EditorKeyPress(this,e);
		}

		private void ultraDateTimeEditor1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(this.EditorKeyUp!=null)
				this.EditorKeyUp(this,e);
		}

		private void ultraDateTimeEditor1_ValueChanged(object sender, System.EventArgs e)
		{
			// Fires for every change of the inner editor's value, whether typed or set through
			// EditorValue or DateTime.
			if(ValueChanged!=null)
				ValueChanged(this,e);
		}		
	}
}
