using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Flags of a DateEdit. The designers write them as a number (0, 65536), as ValidDate or as
    /// dateType.None; ValidDate.Range (65536) makes the edit keep typed dates between RangeMin and
    /// RangeMax.
    /// </summary>
    public struct ValidDate
    {
        public const uint Range = 0x10000;
        private readonly uint bits;
        private ValidDate(uint bits) { this.bits = bits; }
        public static implicit operator ValidDate(uint bits) { return new ValidDate(bits); }
        public static implicit operator uint(ValidDate flags) { return flags.bits; }
    }

    public static class dateType
    {
        public const uint None = 0;
    }

    /// <summary>
    /// Date box: shows its Value as dd.MM.yyyy. Text that is set or typed is read as a date
    /// (d.M.yyyy with '.', '/' or '-' between, yyyy.MM.dd, ddMMyyyy, ddMMyy, or day and month alone
    /// for the year of the current value; a time after a space, h:mm..., is passed over) and then shown in
    /// the format. Leaving the box
    /// with text that is no date, or, under ValidDate.Range, a date outside RangeMin..RangeMax,
    /// warns and brings the last good date back. Empty text is left empty; DateTime.MinValue, as a
    /// bound NULL date comes in, shows as empty.
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
    public class DateEdit : TextBox
    {
        private DateTime _Value = DateTime.Today;
        private DateTime _RangeMin = new DateTime(1900, 1, 1);
        private DateTime _RangeMax = new DateTime(9998, 12, 31);
        private uint _Flags;

        public DateEdit()
        {
            TextAlign = HorizontalAlignment.Center;
            MaxLength = 10;
            Size = new Size(100, 26);
            Text = _Value.ToString(Txt.DatumFormat());
            Leave += new EventHandler(OnLeave);
        }

        private EventHandler _ValueChanged;

        /// <summary>
        /// Raised when the Value is set. A Binding of the Value subscribes to it as it binds, before
        /// it first shows the column; from then on a NULL date (DBNull) shows as an empty box and an
        /// empty box gives DBNull back.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                Binding b = value.Target as Binding;
                if (b != null)
                {
                    b.Format += (o, a) => { if (a.Value == DBNull.Value) a.Value = DateTime.MinValue; };
                    b.Parse += (o, a) => { if (Text.Trim() == Txt.Prazno()) a.Value = DBNull.Value; };
                }
                _ValueChanged += value;
            }
            remove { _ValueChanged -= value; }
        }

        [Category("Appearance")]
        [Description("Izražava datumsku vrijednost text propertya.")]
        public DateTime Value
        {
            get { return _Value; }
            set
            {
                _Value = value;
                base.Text = value == DateTime.MinValue ? Txt.Prazno() : _Value.ToString(Txt.DatumFormat());
                if (_ValueChanged != null) _ValueChanged(this, EventArgs.Empty);
            }
        }

        public int Day
        {
            get { return _Value.Day; }
            set { Value = Datum(_Value.Year, _Value.Month, value); }
        }
        public int Month
        {
            get { return _Value.Month; }
            set { Value = Datum(_Value.Year, value, _Value.Day); }
        }
        public int Year
        {
            get { return _Value.Year; }
            set { Value = Datum(value, _Value.Month, _Value.Day); }
        }

        public DateTime RangeMin { get { return _RangeMin; } set { _RangeMin = value; } }
        public DateTime RangeMax { get { return _RangeMax; } set { _RangeMax = value; } }

        public ValidDate Flags { get { return _Flags; } set { _Flags = value; } }

        /// <summary>
        /// Text that reads as a date becomes the Value and is shown in the format; other text
        /// stays as it is and leaves the Value alone.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DateTime d;
                if (Procitaj(value, _Value.Year, out d)) Value = d;
                else base.Text = value;
            }
        }

        private void OnLeave(object sender, EventArgs e)
        {
            if (Text.Trim() == Txt.Prazno()) return;
            DateTime d;
            if (!Procitaj(Text, _Value.Year, out d))
            {
                Javi.Poruka(JM.Warn, Text + Txt.NijeDatum());
                d = _Value;
            }
            else if ((_Flags & ValidDate.Range) != 0 && (d < _RangeMin.Date || d > _RangeMax.Date))
            {
                Javi.Poruka(JM.Warn, d.ToString(Txt.DatumFormat()) + Txt.DatumIzvan() + _RangeMin.ToString(Txt.DatumFormat()) + Txt.DatumDo() + _RangeMax.ToString(Txt.DatumFormat()));
                d = _Value;
            }
            Value = d;
        }

        /// <summary>
        /// The day is cut to the last of the month, so 31 in a month of 30 days gives the 30th.
        /// </summary>
        private static DateTime Datum(int year, int month, int day)
        {
            if (month < 1) month = 1;
            if (month > 12) month = 12;
            if (year < 1) year = 1;
            if (year > 9999) year = 9999;
            int days = DateTime.DaysInMonth(year, month);
            return new DateTime(year, month, Math.Max(1, Math.Min(day, days)));
        }

        /// <summary>
        /// Reads a date from the text (see the class); a missing year is taken from godina and a
        /// two-digit one lies in 2000..2099. False where the text gives no real date.
        /// </summary>
        public static bool Procitaj(string text, int godina, out DateTime datum)
        {
            datum = DateTime.MinValue;
            if (text == null) return false;
            string[] r = text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (r.Length == 0 || (r.Length > 1 && r[1].IndexOf(':') < 0)) return false;
            string[] d = r[0].Split(new char[] { '.', '/', '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (d.Length == 0) return false;
            foreach (string s in d)
                foreach (char c in s)
                    if (!char.IsDigit(c)) return false;
            string dan, mjesec, god = godina.ToString();
            if (d.Length == 1)
            {
                string s = d[0];
                if (s.Length != 4 && s.Length != 6 && s.Length != 8) return false;
                dan = s.Substring(0, 2);
                mjesec = s.Substring(2, 2);
                if (s.Length > 4) god = s.Substring(4);
            }
            else if (d[0].Length == 4)
            {
                if (d.Length < 3) return false;
                god = d[0]; mjesec = d[1]; dan = d[2];
            }
            else
            {
                dan = d[0]; mjesec = d[1];
                if (d.Length > 2) god = d[2];
            }
            if (dan.Length > 2 || mjesec.Length > 2 || (god.Length != 2 && god.Length != 4)) return false;
            int y = int.Parse(god), m = int.Parse(mjesec), t = int.Parse(dan);
            if (god.Length == 2) y += 2000;
            if (y < 1 || m < 1 || m > 12 || t < 1 || t > DateTime.DaysInMonth(y, m)) return false;
            datum = new DateTime(y, m, t);
            return true;
        }
    }
}
