// Stand-in for the DevComponents DotNetBar controls (third-party, not available here): the combo
// items and the double input of DevComponents.Editors.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>
    /// Item of a ComboBoxEx, listed by its text.
    /// </summary>
    public class ComboItem : Component
    {
        /// <summary>
        /// Text shown in the combo.
        /// </summary>
        public string Text { get; set; } = string.Empty;

        /// <summary>
        /// The item's text, which the combo shows.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Settings of an input control's button.
    /// </summary>
    public class InputButtonSettings
    {
        /// <summary>
        /// Whether the button is checked.
        /// </summary>
        public bool Checked { get; set; }

        /// <summary>
        /// Key that presses the button.
        /// </summary>
        public eShortcut Shortcut { get; set; }
    }

    /// <summary>
    /// Number box for a double: typed in or stepped with up/down buttons, never below MinValue.
    /// </summary>
    public class DoubleInput : UserControl, ISupportInitialize
    {
        private readonly NumericUpDown _box = new NumericUpDown { Dock = DockStyle.Fill, DecimalPlaces = 2, Minimum = decimal.MinValue, Maximum = decimal.MaxValue };
        private bool _showUpDown = true;

        /// <summary>
        /// Creates the box with no lower limit.
        /// </summary>
        public DoubleInput()
        {
            Controls.Add(_box);
        }

        /// <summary>
        /// Lowest value; raising it above Value raises Value too.
        /// </summary>
        public double MinValue
        {
            get { return (double)_box.Minimum; }
            set { _box.Minimum = (decimal)value; }
        }

        /// <summary>
        /// Value shown (typed text is taken when read); a value below MinValue becomes MinValue.
        /// </summary>
        public double Value
        {
            get { return (double)_box.Value; }
            set { _box.Value = Math.Max((decimal)value, _box.Minimum); }
        }

        /// <summary>
        /// Step of the up/down buttons.
        /// </summary>
        public double Increment
        {
            get { return (double)_box.Increment; }
            set { _box.Increment = (decimal)value; }
        }

        /// <summary>
        /// Whether the up/down buttons are shown.
        /// </summary>
        public bool ShowUpDown
        {
            get { return _showUpDown; }
            set
            {
                _showUpDown = value;
                foreach (Control part in _box.Controls)
                {
                    part.Visible = value || part is TextBox;
                }
            }
        }

        /// <summary>
        /// Whether the box may be left without a value.
        /// </summary>
        public bool AllowEmptyState { get; set; }

        /// <summary>
        /// Whether free text is accepted and parsed as the value.
        /// </summary>
        public bool FreeTextEntryMode { get; set; }

        /// <summary>
        /// Settings of the free-text button.
        /// </summary>
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();

        /// <summary>
        /// Style of the background.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        void ISupportInitialize.BeginInit()
        {
            _box.BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            _box.EndInit();
        }
    }
}
