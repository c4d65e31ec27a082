// Stand-in for the Infragistics date editor, not the real suite: the members that src/ calls, built
// on the WinForms DateTimePicker.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class Appearance
    {
        private readonly Control owner;

        internal Appearance(Control owner)
        {
            this.owner = owner;
        }

        public Color BackColor
        {
            get { return owner.BackColor; }
            set { owner.BackColor = value; }
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraDateTimeEditor : DateTimePicker, ISupportInitialize
    {
        private string maskInput;
        private readonly Infragistics.Win.Appearance appearance;

        public UltraDateTimeEditor()
        {
            appearance = new Infragistics.Win.Appearance(this);
        }

        public new object Value
        {
            get { return base.Value; }
            set { base.Value = (System.DateTime)value; }
        }

        public System.DateTime DateTime
        {
            get { return base.Value; }
            set { base.Value = value; }
        }

        /// <summary>
        /// A date mask such as "yyyy-mm-dd", where mm is the month; the date is shown in it.
        /// </summary>
        public string MaskInput
        {
            get { return maskInput; }
            set
            {
                maskInput = value;
                Format = DateTimePickerFormat.Custom;
                CustomFormat = value.Replace('m', 'M');
            }
        }

        public Infragistics.Win.Appearance Appearance
        {
            get { return appearance; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
