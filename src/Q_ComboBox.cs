/*
 * Pairs a check box with an Infragistics combo editor as one query condition; unchecking the box
 * disables the editor. Clicking the box runs checkBox1_CheckedChanged, which goes through the
 * Checked setter so the box state and the editor's Enabled stay in step. Caption triggers AutoSize
 * to place the editor after the box, and SizeChanged stretches the editor over the remaining
 * width. BindDataTable fills the drop-down from a DataTable, and value and key events are
 * re-raised with this control as sender.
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
	public class Q_ComboBox : System.Windows.Forms.UserControl,IQryCtlTraits
	{
		private System.Windows.Forms.CheckBox checkBox1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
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
		public Q_ComboBox()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// InitializeComponent sets no back color, so the editor gets the system window color
			// here.
			EditorBackColor=System.Drawing.SystemColors.Window;
		}
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public bool Checked
		{
			set
			{
				// Setting checkBox1.Checked to the value it already has raises no CheckedChanged,
				// so the call from checkBox1_CheckedChanged does not recurse.
				this.checkBox1.Checked=value;
				this.ultraComboEditor1.Enabled=value;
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

		/// <summary>
		/// 输入域的值
		/// </summary>
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public string EditorText
		{
			set
			{
				this.ultraComboEditor1.Text=value;
			}
			get
			{return this.ultraComboEditor1.Text;}
		}
        [Category("自定义属性")]
        public object EditorValue
        {
            get
            {
                return this.ultraComboEditor1.Value;
            }
            set
            {
                // The value goes to the editor as given, with no null check.
                this.ultraComboEditor1.Value = value;
            }
        }


		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public Infragistics.Win.UIElementBorderStyle EditorBorderStyle
		{
			set
			{
				this.ultraComboEditor1.BorderStyle=value;
			}
			get
			{
				return this.ultraComboEditor1.BorderStyle;
			}
		}
		
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		public bool EditorEnable
		{
			set
			{
				this.ultraComboEditor1.Enabled = value;
			}
			get{
                return this.ultraComboEditor1.Enabled;
			}
		}

        [Category("自定义属性")]//描述该属性在属性编辑器的归类
		public Color EditorBackColor
		{
			set
			{
                this.ultraComboEditor1.BackColor = value;
			}
			get
			{
                return this.ultraComboEditor1.BackColor;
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
		[Browsable(false)]	//不出现在属性编辑器的列表中
		public event KeyEventHandler EditorKeyDown;
		[Browsable(false)]	//不出现在属性编辑器的列表中
		public event KeyPressEventHandler EditorKeyPress;
		[Browsable(false)]	//不出现在属性编辑器的列表中
		public event KeyEventHandler EditorKeyUp;
		public void AutoSize()
		{
			int i=this.checkBox1.Left+this.checkBox1.Width+1;
			this.ultraComboEditor1.Left=i;
			this.Width=i+this.ultraComboEditor1.Width;
		}
		#endregion 
		#region 特有方法与属性
		[Category("自定义属性")]//描述该属性在属性编辑器的归类
		[Editor(typeof(ItemsUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] 
		public Infragistics.Win.ValueListItemsCollection Items 
		{ 
			get{ return ultraComboEditor1.Items; } 
		}
		/// <summary>
		/// Hidden from the property grid and never serialized, so the selection can only be set at
		/// run time.
		/// </summary>
		[Category("自定义属性"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public  int SelectedIndex 
		{ 
			get{ return ultraComboEditor1.SelectedIndex; }
			set{ultraComboEditor1.SelectedIndex=value;}
		}
		[ Category("自定义属性"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)] 
		public Infragistics.Win.ValueListItem SelectedItem 
		{ 
			get{ return ultraComboEditor1.SelectedItem; } 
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
			this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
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
			this.checkBox1.TabIndex = 1;
			this.checkBox1.Text = "条件";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// ultraComboEditor1
			// 
			this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ultraComboEditor1.Location = new System.Drawing.Point(49, 0);
			this.ultraComboEditor1.Name = "ultraComboEditor1";
			this.ultraComboEditor1.Size = new System.Drawing.Size(121, 21);
			this.ultraComboEditor1.TabIndex = 2;
			this.ultraComboEditor1.ValueChanged += new System.EventHandler(this.ultraComboEditor1_ValueChanged);
			this.ultraComboEditor1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraComboEditor1_KeyPress);
			this.ultraComboEditor1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditor1_KeyUp);
			this.ultraComboEditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraComboEditor1_KeyDown);
			// 
			// Q_ComboBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraComboEditor1);
			this.Controls.Add(this.checkBox1);
			this.Name = "Q_ComboBox";
			this.Size = new System.Drawing.Size(170, 21);
			this.SizeChanged += new System.EventHandler(this.Q_ComboBox_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void ultraComboEditor1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(this.EditorKeyDown!=null)
				this.EditorKeyDown(this,e);
		}

		private void ultraComboEditor1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(this.EditorKeyPress!=null)
				this.EditorKeyPress(this,e);
		}

		private void ultraComboEditor1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(this.EditorKeyUp!=null)
				this.EditorKeyUp(this,e);
		}

		private void Q_ComboBox_SizeChanged(object sender, EventArgs e)
		{
			// A 170-wide control with a 48-wide check box leaves 170 - 48 - 1 = 121 for the
			// editor, which matches the designer sizes; at or below 49 the editor collapses and
			// the width snaps back to 49.
			int i=this.checkBox1.Width+1;
			if(this.Width>i)
				this.ultraComboEditor1.Width=this.Width-this.checkBox1.Width-1;
			else
			{
				this.ultraComboEditor1.Width=0;
				this.Width=i;
			}
			this.Height=this.ultraComboEditor1.Height;
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Sends the user's click through the Checked setter so the editor's Enabled follows
			// the box.
			this.Checked=this.checkBox1.Checked;
		}
		public event System.EventHandler ValueChanged;
		private void ultraComboEditor1_ValueChanged(object sender, System.EventArgs e)
		{
			if(ValueChanged!=null)
				ValueChanged(this,e);
		}

		/// <summary>
		/// Appends one item for each row of the table's default view, with column 0 as the item
		/// value and column 1 as its display text. It returns false without touching the list when
		/// the table is null or has fewer than two columns; otherwise it returns true, even when
		/// the filter leaves no rows. Existing items are not cleared, so a second call adds the
		/// entries again.
		/// </summary>
		public bool BindDataTable(System.Data.DataTable dtab,string filterCondition,bool addFirstEmptyItem)
		{
			if (dtab==null || dtab.Columns.Count<2) return false;
			System.Data.DataView dv= dtab.DefaultView;
			// The filter is set on the table's shared DefaultView, so it stays in effect for other
			// code that reads that view; a null or empty condition shows all rows.
			dv.RowFilter=filterCondition;
			if (addFirstEmptyItem)
			{
				// The leading item, with empty value and text, is added only when the filtered
				// view has at least one row.
				if (dv.Count>0)
				{
                    System.Text.RegularExpressions.Regex r=new System.Text.RegularExpressions.Regex("[一-龥]+");

                    string fstr = dv[0][1].ToString(); //判断 第二列数据（成员名称）是否为可翻译的字段
                    if (r.IsMatch(fstr)) 
                        this.ultraComboEditor1.Items.Add("", ""); //在最前面增加个不含数据的项目
                    else
                        this.ultraComboEditor1.Items.Add("", "");

                } 
			}
			for (int i=0;i<dv.Count;i++)
			{
				this.ultraComboEditor1.Items.Add(dv[i][0].ToString(),dv[i][1].ToString());
            }
			return true;
		}

	}
}
