/*
 * Pairs a check box with a plain TextBox as a free-text query condition; unchecking the box
 * disables the text box. The Checked setter keeps both in step, and checkBox1_CheckedChanged sends
 * user clicks through it. Caption and AutoSize place the text box after the box, and
 * Q_TextBox_SizeChanged stretches it over the remaining width. The inner TextBox's key and
 * text-change events are re-raised with this control as sender, and its TextChanged event is the
 * designer's default.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CoreApp.Design.CommonCtl
{
	[DefaultEvent("TextChanged")]//默认事件定义为文本改变,如果不加该属性,那么默认事件为Load
	public class Q_TextBox : System.Windows.Forms.UserControl,IQryCtlTraits
	{
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.TextBox textBox1;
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
		public Q_TextBox()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public bool Checked
		{
			set
			{
				this.checkBox1.Checked=value;
				// Disabling the text box keeps its text, so EditorText still returns the last
				// entry while the condition is off.
				this.textBox1.Enabled=value;
			}
			get
			{return this.checkBox1.Checked;}
		}
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public string Caption
		{
			set
			{
				this.checkBox1.Text=value;
				AutoSize();
			}
			get{return this.checkBox1.Text;}
		}
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public string EditorText
		{
			set
			{
				this.textBox1.Text=value;
			}
			get
			{return this.textBox1.Text;}
		}



        [Category("自定义属性"), Browsable(false)]//描述该属性在属性编辑器的归类
		public object EditorValue
		{
			set
			{
                // A null value clears the text; the getter always
                // returns the text as a string.
                this.textBox1.Text = value?.ToString();
			}
			get
			{return this.textBox1.Text;}
		}


		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public BorderStyle EditorBorderStyle
		{
			set
			{
				this.textBox1.BorderStyle= value;
			}
			get
			{
				return this.textBox1.BorderStyle;
			}
		}
		
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public bool EditorEnable
		{
			set
			{
				this.textBox1.Enabled = value;
			}
			get{
				return this.textBox1.Enabled;
			}
		}

		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public Color EditorBackColor
		{
			set
			{
				this.textBox1.BackColor = value;
			}
			get
			{
				return this.textBox1.BackColor;
			}
		}
		string _BindField=null;
		[Category("自定义属性")]
		public string BindField
		{
			set{_BindField=value;}
			get{return _BindField;}
		}

		ReturnPropertys _DefaultReturnProperty=ReturnPropertys.EditorValue;
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public ReturnPropertys DefaultReturnProperty
		{
			set{_DefaultReturnProperty=value;}
			get{return _DefaultReturnProperty;}
		}
		/// <summary>
		/// Forwarded to TextBox.MaxLength, which limits typed input; text assigned through
		/// EditorText is not cut to this length.
		/// </summary>
		public int MaxLength
		{
			set{this.textBox1.MaxLength=value;}
			get{return this.textBox1.MaxLength;}
		}
		public void AutoSize()
		{
			int i=this.checkBox1.Left+this.checkBox1.Width+1;
			this.textBox1.Left=i;
			this.Width=i+this.textBox1.Width;
		}
		#endregion 
		#region 设计器自动生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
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
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(49, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 21);
			this.textBox1.TabIndex = 1;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// Q_TextBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.checkBox1);
			this.Name = "Q_TextBox";
			this.Size = new System.Drawing.Size(149, 21);
			this.SizeChanged += new System.EventHandler(this.Q_TextBox_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void Q_TextBox_SizeChanged(object sender, EventArgs e)
		{
			// A 149-wide control with a 48-wide check box gives a 100-wide text box, as in the
			// designer; at or below 49 the text box collapses and the width snaps back to 49.
			int i=this.checkBox1.Width+1;
			if(this.Width>i)
				this.textBox1.Width=this.Width-this.checkBox1.Width-1;
			else
			{
				this.textBox1.Width=0;
				this.Width=i;
			}
			// A single-line TextBox sizes its own height from the font, so the control is held to
			// that height.
			this.Height=this.textBox1.Height;
		}
		public event KeyEventHandler EditorKeyDown;
		public event KeyPressEventHandler EditorKeyPress;
		public event KeyEventHandler EditorKeyUp;
		private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(this.EditorKeyDown!=null)
				this.EditorKeyDown(this,e);
		}

		private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(this.EditorKeyPress!=null)
				this.EditorKeyPress(this,e);
		}

		private void textBox1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(this.EditorKeyUp!=null)
				this.EditorKeyUp(this,e);
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			this.Checked=this.checkBox1.Checked;
		}
		[Browsable(true)]
		public event System.EventHandler TextChanged;
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			if(this.TextChanged!=null)
				TextChanged(this,e);
		}
	}
}
