// Stand-in for the Infragistics combo editor, not the real suite: the members that src/ calls,
// built on the WinForms ComboBox.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum DropDownStyle { DropDown, DropDownList }

    public enum UIElementBorderStyle { Default, None, Solid }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; private set; }

        public string DisplayText { get; private set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    /// <summary>
    /// The combo's items, kept in the list that the ComboBox shows.
    /// </summary>
    public class ValueListItemsCollection
    {
        private readonly ComboBox.ObjectCollection shown;

        internal ValueListItemsCollection(ComboBox.ObjectCollection shown)
        {
            this.shown = shown;
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            shown.Add(item);
            return item;
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Named only by the Items properties' designer attribute.
    /// </summary>
    public class ItemsUITypeEditor : UITypeEditor
    {
    }

    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly Infragistics.Win.ValueListItemsCollection items;
        private object lastValue;

        public UltraComboEditor()
        {
            items = new Infragistics.Win.ValueListItemsCollection(base.Items);
        }

        public event EventHandler ValueChanged;

        public new Infragistics.Win.ValueListItemsCollection Items
        {
            get { return items; }
        }

        public new Infragistics.Win.ValueListItem SelectedItem
        {
            get { return (Infragistics.Win.ValueListItem)base.SelectedItem; }
        }

        /// <summary>
        /// The picked item's data value, else the typed text, null when empty. Setting it picks the
        /// item holding that data value, or, with none, shows the value as text.
        /// </summary>
        public object Value
        {
            get
            {
                if (SelectedIndex >= 0) return SelectedItem.DataValue;
                return Text.Length > 0 ? Text : null;
            }
            set
            {
                int index = -1;
                for (int i = 0; i < base.Items.Count && index < 0; i++)
                {
                    if (Equals(((Infragistics.Win.ValueListItem)base.Items[i]).DataValue, value)) index = i;
                }
                SelectedIndex = index;
                if (index < 0) Text = Convert.ToString(value);
            }
        }

        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get
            {
                return base.DropDownStyle == ComboBoxStyle.DropDownList
                    ? Infragistics.Win.DropDownStyle.DropDownList : Infragistics.Win.DropDownStyle.DropDown;
            }
            set
            {
                base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList
                    ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        /// <summary>
        /// Kept for the caller; the WinForms ComboBox draws its own border.
        /// </summary>
        public Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseValueChangedIfChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RaiseValueChangedIfChanged();
        }

        private void RaiseValueChangedIfChanged()
        {
            object value = Value;
            if (Equals(value, lastValue)) return;
            lastValue = value;
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }
    }
}
