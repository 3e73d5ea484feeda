// Stand-in for the DevExpress editors (DevExpress.XtraEditors, DevExpress.XtraTab): the controls that
// EVLATEC calls, each one a plain Windows Forms control with the DevExpress members it uses.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class PanelControl : Panel
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    public class SimpleButton : Button
    {
    }

    public class TextEdit : TextBox
    {
        /// <summary>The edited value, which for a text editor is its text.</summary>
        public object EditValue
        {
            // Here EditValue is always the text, a string. A DevExpress TextEdit keeps the object
            // that was assigned, so an int stays an int.
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }
    }

    /// <summary>A combo box that also takes free text.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new ComboBoxProperties(Items);
        }

        public ComboBoxProperties Properties { get; private set; }
    }

    public class ComboBoxProperties
    {
        public ComboBoxProperties(ComboBox.ObjectCollection pItems)
        {
            Items = pItems;
        }

        public ComboBox.ObjectCollection Items { get; private set; }
    }

    /// <summary>A date editor whose text is the short date of the current culture.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
        }

        public DateTime DateTime
        {
            get { return Value.Date; }
            set { Value = value.Date; }
        }

        public override string Text
        {
            get { return DateTime.ToShortDateString(); }
            set { DateTime = Convert.ToDateTime(value); }
        }
    }

    /// <summary>
    /// A row of radio buttons, one for each item. Text is the chosen item's description, and
    /// setting it chooses the item with that description.
    /// </summary>
    public class RadioGroup : FlowLayoutPanel
    {
        private int m_nSelectedIndex = -1;

        public RadioGroup()
        {
            Properties = new RadioGroupProperties();
            Properties.Items.Changed = AddButtons;
        }

        public RadioGroupProperties Properties { get; private set; }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return m_nSelectedIndex; }
            set
            {
                if (value == m_nSelectedIndex)
                {
                    return;
                }

                m_nSelectedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                {
                    ((RadioButton)Controls[i]).Checked = i == value;
                }

                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override string Text
        {
            get { return m_nSelectedIndex >= 0 ? Properties.Items[m_nSelectedIndex].Description : string.Empty; }
            set
            {
                int nIndex = -1;
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    if (Properties.Items[i].Description == value)
                    {
                        nIndex = i;
                        break;
                    }
                }

                SelectedIndex = nIndex;
            }
        }

        /// <summary>Focus goes to the chosen button, so keys typed there reach the group.</summary>
        public new bool Focus()
        {
            return m_nSelectedIndex >= 0 ? Controls[m_nSelectedIndex].Focus() : base.Focus();
        }

        private void AddButtons()
        {
            Controls.Clear();
            foreach (RadioGroupItem pItem in Properties.Items)
            {
                RadioButton pButton = new RadioButton { Text = pItem.Description, AutoSize = true };
                pButton.CheckedChanged += (sender, e) =>
                {
                    if (pButton.Checked)
                    {
                        SelectedIndex = Controls.IndexOf(pButton);
                    }
                };
                pButton.KeyPress += (sender, e) => OnKeyPress(e);
                Controls.Add(pButton);
            }
        }
    }

    public class RadioGroupProperties
    {
        public RadioGroupProperties()
        {
            Items = new RadioGroupItemCollection();
        }

        public RadioGroupItemCollection Items { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;

        public void AddRange(RadioGroupItem[] items)
        {
            foreach (RadioGroupItem pItem in items)
            {
                Add(pItem);
            }
        }

        protected override void InsertItem(int index, RadioGroupItem item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
    }

    public class XtraTabPage : TabPage
    {
    }
}
