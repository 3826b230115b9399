/*
 * Provides TextBox subclasses that constrain and normalize user entry: three hold a number and
 * DateTimeEdit holds a date and time. Assigning Value formats it into Text. Leaving the control
 * goes the other way: the text is parsed into the backing value and Text is rewritten in a fixed
 * form. NumEdit, IntEdit and DateTimeEdit also filter keys as they are typed. DateTimeEdit moves
 * the caret by hand over a fixed character layout, keeping one character selected so each typed
 * digit replaces it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Keys are not filtered; the text is checked only on Leave. Only the Value setter and OnLeave
    /// write _value and _TrimValue, so until one of them runs, TrimText returns null and Value
    /// returns 0, whatever Text shows.
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public class BrojEdit : TextBox
    {
        private int _value = 0;
        private string _TrimValue;
        public MyToolTip toolTip1;

        public BrojEdit()
        {
            TextAlign = HorizontalAlignment.Center;
            Text = Txt.Jedan();
            MaxLength = 5;
            Size = new Size(60, 26);
            Leave += new EventHandler(OnLeave);
            toolTip1 = new MyToolTip();
            toolTip1.SetToolTip(this, Txt.BrojEditSavjet());
        }
        [DefaultValue(0)]
        [Category("Appearance")]
        [Description("Izražava numeričku vrijednost text propertya.")]
        [Obfuscation(Feature = "renaming")]
        public int Value { get { return _value; } set { _value = value; _TrimValue = _value.ToString(); Text = Udf.LeadSpace(_TrimValue, 5); } }
        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("Izražava trim text propertya - bez vodećih space.")]
        public string TrimText { get { return _TrimValue; } }
        /// <summary>
        /// _TrimValue keeps the trimmed entry, while Text is rewritten through Udf.LeadSpace with
        /// width 5 before parsing. If parsing fails, _value becomes 0. A warning is shown unless
        /// the trimmed text equals Txt.Prazno().
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            _TrimValue = Text.Trim();
            Text = Udf.LeadSpace(Text, 5);
            try
            {
                _value = int.Parse(Text);
            }
            catch
            {
                if (_TrimValue != Txt.Prazno()) { Javi.Poruka(JM.Warn, Text + Txt.NijeBroj()); }
                _value = 0;
            }
        }
    }
    /// <summary>
    /// Value's setter formats with DisplayMask at that moment; assigning DisplayMask later does not
    /// reformat the current Text.
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public class NumEdit : TextBox
    {
        private double _value;
        private string _DisplayMask = Txt.NumMaska();
        public NumEdit()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = Txt.NulaDecimalna();
            MaxLength = 13;
            Size = new Size(130, 26);
            KeyPress += new KeyPressEventHandler(NumEdit_KeyPress);
            KeyUp += new KeyEventHandler(NumEdit_KeyUp);
            Leave += new EventHandler(OnLeave);
        }
        [DefaultValue(0)]
        [Category("Appearance")]
        [Description("Izražava numeričku vrijednost text propertya.")]
        [Obfuscation(Feature = "renaming")]
        public double Value { get { return _value; } set { _value = value; Text = _value.ToString(DisplayMask); } }
        [DefaultValue(0)]
        [Category("Appearance")]
        [Description("Oblik na koji će se vrijednost objekta prikazat.")]
        public string DisplayMask { get { return _DisplayMask; } set { _DisplayMask = value; } }

        /// <summary>
        /// Backspace (8) and the digits 0 to 9 (48 to 57) always pass. A comma (44) passes only
        /// while Text lacks Txt.DecZnak() or the caret is at index 0. A minus (45) passes only when
        /// Text equals Txt.Prazno() or the caret is at index 0. Every other key is swallowed by
        /// setting Handled.
        /// </summary>
        private void NumEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            int KeyAscii = e.KeyChar;
            if (KeyAscii == 8 || (KeyAscii >= 48 && KeyAscii <= 57))
            {
                return;
            }
            string s = Text;
            if (KeyAscii == 44 && (s.IndexOf(Txt.DecZnak()) == -1 || SelectionStart == 0))
            {
                return;
            }
            if (KeyAscii == 45 && (s == Txt.Prazno() || SelectionStart == 0))
            {
                return;
            }
            e.Handled = true;
        }
        /// <summary>
        /// Completes a lone separator or minus-plus-separator entry into its Txt.NulaDecZnak() or
        /// Txt.MinusNulaDecZnak() form, then places the caret at a fixed index after it.
        /// </summary>
        private void NumEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (Text == Txt.DecZnak())
            {
                Text = Txt.NulaDecZnak();
                SelectionStart = 2;
            }
            if (Text == Txt.MinusDecZnak())
            {
                Text = Txt.MinusNulaDecZnak();
                SelectionStart = 3;
            }
        }
        /// <summary>
        /// Text that does not parse becomes 0. Re-parsing the formatted text makes Value equal the
        /// number the mask displays rather than the raw entry. double.Parse uses the current
        /// culture.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            double _tempValue = 0.00;
            try
            {
                _tempValue = double.Parse(Text);
            }
            catch { }
            Text = _tempValue.ToString(_DisplayMask);
            _value = double.Parse(Text);
        }
    }
    /// <summary>
    /// Works like NumEdit without a decimal separator. A minus is accepted only when AllowNegative
    /// is set.
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public class IntEdit : TextBox
    {
        private int _value = 0;
        private string _DisplayMask = Txt.IntMaska();
        public bool AllowNegative = false;
        public IntEdit()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = Txt.Nula();
            MaxLength = 10;
            Size = new Size(100, 26);
            KeyPress += new KeyPressEventHandler(IntEdit_KeyPress);
            Leave += new EventHandler(OnLeave);
        }
        [DefaultValue(0)]
        [Category("Appearance")]
        [Description("Izražava numeričku vrijednost text propertya.")]
        [Obfuscation(Feature = "renaming")]
        public int Value { get { return _value; } set { _value = value; Text = _value.ToString(DisplayMask); } }
        [DefaultValue(0)]
        [Category("Appearance")]
        [Description("Oblik na koji će se vrijednost objekta prikazat.")]
        public string DisplayMask { get { return _DisplayMask; } set { _DisplayMask = value; } }

        private void IntEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            int KeyAscii = e.KeyChar;
            if (KeyAscii == 8 || (KeyAscii >= 48 && KeyAscii <= 57))
            {
                return;
            }
            if (AllowNegative)
            {
                string s = (this.Text);
                if (KeyAscii == 45 && (s == Txt.Prazno() || this.SelectionStart == 0))
                {
                    return;
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Unparseable text, including an out-of-range number, becomes 0 before formatting. Value
        /// is then re-read from the displayed text.
        /// </summary>
        private void OnLeave(object sender, EventArgs e)
        {
            int _tempValue = 0;
            try
            {
                _tempValue = int.Parse(Text);
            }
            catch { }
            Text = _tempValue.ToString(_DisplayMask);
            _value = int.Parse(Text);
        }
    }
    /// <summary>
    /// The text has a fixed layout in which indexes 2, 5, 10, 13 and 16 are separators that the
    /// caret skips, within MaxLength 19. Each typed character replaces the single selected
    /// character rather than being inserted.
    /// </summary>
    [Description("DateTime kontrola koja prikazuje datum sa satima i minutama")]
    [ToolboxBitmap(typeof(Label))]
    public class DateTimeEdit : TextBox
    {
        private string _Format = Txt.DatumVrijemeFormat();
        private bool _OnPosibleInputChar;
        private DateTime _Value;
        private bool _requestedInitialize = true;
        public string Format { get { return _Format; } set { _Format = value; } }
        [DefaultValue("01.01.0001")]
        [Category("Appearance")]
        [Description("Izražava datumsku vrijednost text propertya.")]
        [Obfuscation(Feature = "renaming")]
        public DateTime Value { get { return _Value; } set { _Value = value; Text = _Value.ToString(_Format); } }
        public DateTimeEdit()
        {
            TextAlign = HorizontalAlignment.Center;
            MaxLength = 19;
            Enter += new EventHandler(OnEnter);
            KeyDown += new KeyEventHandler(DateTimeEdit_KeyDown);
            KeyPress += new KeyPressEventHandler(DateTimeEdit_KeyPress);
            KeyUp += new KeyEventHandler(OnKeyUp);
            Leave += new EventHandler(OnLeave);
        }
        /// <summary>
        /// Selecting the first character means the first typed digit overwrites index 0.
        /// </summary>
        private void OnEnter(object sender, System.EventArgs e)
        {
            SelectionStart = 0;
            SelectionLength = 1;
        }
        /// <summary>
        /// Every key is marked handled, but only Right and Left are acted on. Right from any index
        /// below 7 jumps to 11; for example, 3 goes to 11. Otherwise Right steps one place, hopping
        /// over 10, 13 and 16, and stops before the last character. Left steps back and skips
        /// separators; for example, 6 goes to 5 and then to 4.
        /// </summary>
        public void DateTimeEdit_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            e.Handled = true;
            if (e.KeyCode == Keys.Right)
            {
                if (SelectionStart < 7) { SelectionStart = 11; }
                else if (SelectionStart < TextLength - 1)
                {
                    SelectionStart++;
                    if (SelectionStart == 10 || SelectionStart == 13 || SelectionStart == 16) { SelectionStart++; }
                }
            }
            if (e.KeyCode == Keys.Left)
            {
                if (SelectionStart > 0) { SelectionStart--; }
                if (SelectionStart == 2 || SelectionStart == 5 || SelectionStart == 10 || SelectionStart == 13 || SelectionStart == 16) { SelectionStart--; }
            }
        }
        /// <summary>
        /// The allowed set depends on the caret index, and unlisted indexes keep Txt.Cifre01().
        /// Index 4 is narrowed only when the character at index 3 is not Txt.Nula().
        /// </summary>
        protected void DateTimeEdit_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (_requestedInitialize) { _requestedInitialize = false; }   // Nadjacava se initial vrijednost *
            String sInput = e.KeyChar.ToString();
            string Dopustene = Txt.Cifre01();
            switch (SelectionStart)
            {
                case 0:
                    Dopustene = Txt.Cifre12();
                    break;
                case 3:
                    Dopustene = Txt.Cifre23();
                    break;
                case 4:
                    if (Text.Substring(3, 1) != Txt.Nula()) { Dopustene = Txt.Cifre03(); }
                    break;
                case 6:
                    Dopustene = Txt.Cifre19();
                    break;
                case 11:
                    Dopustene = Txt.Cifre03();
                    break;
                case 12:
                    // Looks at index 11 to narrow the allowed characters at 12.
                    if (Text.Substring(11, 1) == Txt.Space()) { Dopustene = Txt.Cifre12(); }
                    break;
                case 14:
                    Dopustene = Txt.Cifre05();
                    break;
                case 17:
                    Dopustene = Txt.Cifre05();
                    break;
            }
            // Reset on every key press, so only the current key's outcome reaches OnKeyUp.
            _OnPosibleInputChar = true;
            // A rejected character that is no digit is dropped; for a rejected digit or control key
            // OnKeyUp then steps the caret back.
            if (Dopustene.IndexOf(sInput) == -1)
            {
                if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)) { _OnPosibleInputChar = false; }
                else { e.Handled = true; }
            }
        }
        /// <summary>
        /// Does nothing until the first KeyPress has cleared _requestedInitialize. After a typed
        /// digit, a caret that lands on a separator moves past it; for example, typing at index 1
        /// leaves the caret at 2, which is bumped to 3.
        /// </summary>
        private void OnKeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (_requestedInitialize == true) { return; }
            SelectionLength = 1;
            if (_OnPosibleInputChar != true)
            {
                if (SelectionStart > 0) { SelectionStart -= 1; }
                return;
            }
            if (this.SelectionStart == 2 || this.SelectionStart == 5 || this.SelectionStart == 10 || this.SelectionStart == 13 || this.SelectionStart == 16) { SelectionStart += 1; }
        }
        /// <summary>
        /// DateTime.Parse uses the current culture. Text that does not parse is replaced by the
        /// current time, so leaving the control always leaves a formatted date.
        /// </summary>
        private void OnLeave(System.Object sender, System.EventArgs e)
        {
            try
            {
                _Value = DateTime.Parse(Text);
            }
            catch
            {
                _Value = DateTime.Now;
            }
            Text = _Value.ToString(_Format);
        }
    }
}
