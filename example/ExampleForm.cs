/*
 * Puts the six caption-and-editor controls on one form. InitializeComponent creates and places
 * them, then the constructor fills both combos from one three-row table and gives the edit date
 * picker a date. Main shows the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CoreApp.Design.CommonCtl;

namespace CoreApp.Design.CommonCtl.Example
{
    /// <summary>
    /// One of each control: the combos bound to one small table, a date given to the edit date
    /// field, and the query date field left unchecked.
    /// </summary>
    public class ExampleForm : Form
    {
        public ExampleForm()
        {
            // This must run first, because it creates the six controls that the lines below use.
            InitializeComponent();
            DataTable cities = new DataTable();
            cities.Columns.Add("value");
            cities.Columns.Add("text");
            cities.Rows.Add("1", "Beijing");
            cities.Rows.Add("2", "Shanghai");
            cities.Rows.Add("3", "Guangzhou");
            // A null filter keeps every row, and true adds an extra first item with an empty value
            // ahead of the three cities. Both combos read the same table.
            e_ComboBox1.BindDataTable(cities, null, true);
            q_ComboBox1.BindDataTable(cities, null, true);
            e_DateTimePicker1.DateTime = new DateTime(2026, 12, 13);
        }

        #region windows form designer generated code
        private void InitializeComponent()
        {
            this.e_TextBox1 = new CoreApp.Design.CommonCtl.E_TextBox();
            this.e_DateTimePicker1 = new CoreApp.Design.CommonCtl.E_DateTimePicker();
            this.e_ComboBox1 = new CoreApp.Design.CommonCtl.E_ComboBox();
            this.q_TextBox1 = new CoreApp.Design.CommonCtl.Q_TextBox();
            this.q_DateTimePicker1 = new CoreApp.Design.CommonCtl.Q_DateTimePicker();
            this.q_ComboBox1 = new CoreApp.Design.CommonCtl.Q_ComboBox();
            this.SuspendLayout();
            // 
            // e_TextBox1
            // 
            this.e_TextBox1.Caption = "Name";
            this.e_TextBox1.Location = new System.Drawing.Point(12, 12);
            this.e_TextBox1.Name = "e_TextBox1";
            this.e_TextBox1.TabIndex = 0;
            // 
            // e_DateTimePicker1
            // 
            this.e_DateTimePicker1.Caption = "Birthday";
            this.e_DateTimePicker1.Location = new System.Drawing.Point(12, 42);
            this.e_DateTimePicker1.Name = "e_DateTimePicker1";
            this.e_DateTimePicker1.TabIndex = 1;
            // 
            // e_ComboBox1
            // 
            this.e_ComboBox1.Caption = "City";
            this.e_ComboBox1.Location = new System.Drawing.Point(12, 72);
            this.e_ComboBox1.Name = "e_ComboBox1";
            this.e_ComboBox1.TabIndex = 2;
            // 
            // q_TextBox1
            // 
            this.q_TextBox1.Caption = "Name has";
            this.q_TextBox1.Location = new System.Drawing.Point(12, 102);
            this.q_TextBox1.Name = "q_TextBox1";
            this.q_TextBox1.TabIndex = 3;
            // 
            // q_DateTimePicker1
            // 
            this.q_DateTimePicker1.Caption = "Born after";
            this.q_DateTimePicker1.Checked = false;
            this.q_DateTimePicker1.Location = new System.Drawing.Point(12, 132);
            this.q_DateTimePicker1.Name = "q_DateTimePicker1";
            this.q_DateTimePicker1.TabIndex = 4;
            // 
            // q_ComboBox1
            // 
            this.q_ComboBox1.Caption = "City is";
            this.q_ComboBox1.Location = new System.Drawing.Point(12, 162);
            this.q_ComboBox1.Name = "q_ComboBox1";
            this.q_ComboBox1.TabIndex = 5;
            // 
            // ExampleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.e_TextBox1);
            this.Controls.Add(this.e_DateTimePicker1);
            this.Controls.Add(this.e_ComboBox1);
            this.Controls.Add(this.q_TextBox1);
            this.Controls.Add(this.q_DateTimePicker1);
            this.Controls.Add(this.q_ComboBox1);
            this.Name = "ExampleForm";
            this.Text = "CoreApp.Design.CommonCtl example";
            this.ResumeLayout(false);
        }
        #endregion

        private CoreApp.Design.CommonCtl.E_TextBox e_TextBox1;
        private CoreApp.Design.CommonCtl.E_DateTimePicker e_DateTimePicker1;
        private CoreApp.Design.CommonCtl.E_ComboBox e_ComboBox1;
        private CoreApp.Design.CommonCtl.Q_TextBox q_TextBox1;
        private CoreApp.Design.CommonCtl.Q_DateTimePicker q_DateTimePicker1;
        private CoreApp.Design.CommonCtl.Q_ComboBox q_ComboBox1;

        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
