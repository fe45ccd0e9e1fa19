/*
 * A TextBox that can be limited to digit keys and whose Amount reads the text as a non-negative
 * integer. When the text does not parse, Amount falls back to DefaultValue, and it can optionally
 * be capped at MaxAmount. Nothing is checked as the text changes; Amount parses the current Text
 * each time it is read.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CommonControls
{
    /// <summary>
    /// 非负整数输入框：Amount为输入的非负整数，空或非法时取DefaultValue
    /// </summary>
    public class TextBoxNonNegativeNumber : TextBox
    {
        private int _DefaultValue;
        private int _MaxAmount;
        private bool _CheckPattern;
        private bool _AmountCheckForced;

        public int DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }

        /// <summary>
        /// 上限，仅当AmountCheckForced为true时生效
        /// </summary>
        public int MaxAmount
        {
            get { return _MaxAmount; }
            set { _MaxAmount = value; }
        }

        /// <summary>
        /// 为true时只能输入数字
        /// </summary>
        public bool CheckPattern
        {
            get { return _CheckPattern; }
            set { _CheckPattern = value; }
        }

        public bool AmountCheckForced
        {
            get { return _AmountCheckForced; }
            set { _AmountCheckForced = value; }
        }

        public int Amount
        {
            get
            {
                int amount;
                // NumberStyles.None accepts ASCII digits only. "12" gives 12, while " 12", "-3",
                // "+3", "1,000", "" and numbers above int.MaxValue all return DefaultValue.
                if (int.TryParse(this.Text, NumberStyles.None, CultureInfo.InvariantCulture, out amount) == false)
                {
                    return _DefaultValue;
                }
                if (_AmountCheckForced && amount > _MaxAmount)
                {
                    return _MaxAmount;
                }
                return amount;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as backspace stay allowed. char.IsDigit also accepts
            // non-ASCII digits, which Amount then rejects, and pasted text never passes through
            // here.
            if (_CheckPattern && char.IsDigit(e.KeyChar) == false && char.IsControl(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
