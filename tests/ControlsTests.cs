/*
 * Tests the shared input controls and a form built from them: date reading and leaving in
 * DateEdit, keys in DateTimeEdit, columns, sums and movement in myGridView, filling and typing in
 * ComboFindItem, and the interest form Kamata. Controls sit on shown forms where handles and
 * layout matter. Protected or private members are reached through reflection, so Napusti runs the
 * Leave logic without moving focus. Messages the program shows are collected in TestDb.Poruke,
 * which each test starts empty.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Altetro;
using Xunit;

namespace Opcina.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one; the message
        /// counts asserted later depend on the clearing.
        /// </summary>
        public ControlsTests() { TestDb.Init(); TestDb.Poruke.Clear(); }

        // Typing replaces the selection; it does not pass through the Text property.
        static void Upisi(DateEdit d, string text) { d.SelectAll(); d.SelectedText = text; }

        /// <summary>
        /// OnLeave is protected, so it is invoked through reflection; this runs the control's Leave
        /// handling as if focus had moved away.
        /// </summary>
        static void Napusti(Control c)
        {
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Reads a field by name whatever its visibility; a wrong name makes GetField return null
        /// and the cast or GetValue call throw.
        /// </summary>
        static T Polje<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// The form is shown and messages pumped so its controls have handles before values are
        /// typed.
        /// </summary>
        [Fact]
        public void Kamata_computes_interest_for_the_typed_dates()
        {
            using (Kamata f = new Kamata())
            {
                f.Show();
                Application.DoEvents();
                DateEdit od = Polje<DateEdit>(f, "deDatumOd"), kraj = Polje<DateEdit>(f, "deDatumDo");
                // The two dates are typed in different accepted forms, dotted and eight plain
                // digits; 1 January to 31 January counts 30 days.
                Upisi(od, "1.1.2023"); Napusti(od);
                Upisi(kraj, "31012023"); Napusti(kraj);
                Polje<NumEdit>(f, "neIznos").Value = 1000;
                // Leaving the input panel is what starts the calculation.
                Napusti(Polje<Panel>(f, "panelUnos"));
                Assert.Equal(6.58, Polje<NumEdit>(f, "neKamata").Value);   // 1000 * 8% * 30 / 365
                // The total is the amount plus the interest: 1000 + 6.58.
                Assert.Equal(1006.58, Polje<NumEdit>(f, "neUkupno").Value);
            }
        }

        /// <summary>
        /// Procitaj takes the text and a year to use when none is typed, and returns whether a real
        /// date was read.
        /// </summary>
        [Fact]
        public void DateEdit_reads_the_forms_date_texts()
        {
            DateTime d;
            Assert.True(DateEdit.Procitaj("15.6.2006", 2000, out d)); Assert.Equal(new DateTime(2006, 6, 15), d);
            // "3112" + 2023 concatenates to the eight digits 31122023: day, month, year.
            Assert.True(DateEdit.Procitaj("3112" + 2023, 2000, out d)); Assert.Equal(new DateTime(2023, 12, 31), d);
            // A leading four-digit group is read as the year.
            Assert.True(DateEdit.Procitaj("2013.11.25", 2000, out d)); Assert.Equal(new DateTime(2013, 11, 25), d);
            // With slashes the day also comes first, and the two-digit year 06 gives 2006.
            Assert.True(DateEdit.Procitaj("8/6/06", 2000, out d)); Assert.Equal(new DateTime(2006, 6, 8), d);
            // Time text after the date, as DateTime.ToString writes it, does not stop the date
            // from being read.
            Assert.True(DateEdit.Procitaj("1.3.2024. 0:00:00", 2000, out d)); Assert.Equal(new DateTime(2024, 3, 1), d);
            // With no year typed, the second argument supplies it.
            Assert.True(DateEdit.Procitaj("05.03", 2019, out d)); Assert.Equal(new DateTime(2019, 3, 5), d);
            // Rejected because 2023 is not a leap year; the mask placeholders and a 0000 group
            // below are rejected too.
            Assert.False(DateEdit.Procitaj("29.02.2023", 2000, out d));
            Assert.False(DateEdit.Procitaj("__.__.____", 2000, out d));
            Assert.False(DateEdit.Procitaj("0000.03.2024", 2000, out d));
        }

        [Fact]
        public void DateEdit_keeps_Value_Text_and_its_parts_together()
        {
            DateEdit d = new DateEdit();
            // Setting Text reads it and rewrites it as dd.MM.yyyy.
            d.Text = "0101" + 2023;
            Assert.Equal(new DateTime(2023, 1, 1), d.Value);
            Assert.Equal("01.01.2023", d.Text);
            d.Value = new DateTime(2024, 1, 31);
            d.Month = 2;                       // the 31st is cut to the month's last day
            Assert.Equal("29.02.2024", d.Text);
            // Year and Day change only their part: from 29.02.2024 the result is 5 February 2023.
            d.Year = 2023;
            d.Day = 5;
            Assert.Equal(new DateTime(2023, 2, 5), d.Value);
            d.Text = "1-3 2024x";              // no date: the text stays, the value too
            Assert.Equal("1-3 2024x", d.Text);
            Assert.Equal(new DateTime(2023, 2, 5), d.Value);
        }

        [Fact]
        public void DateEdit_leaving_checks_typed_dates_and_the_range_under_its_flag()
        {
            DateEdit d = new DateEdit();
            d.RangeMin = new DateTime(2023, 1, 1);
            d.RangeMax = new DateTime(2023, 12, 31);
            d.Value = new DateTime(2023, 5, 1);

            Upisi(d, "2.1.2022");               // no range flag: any real date is taken
            Napusti(d);
            Assert.Equal(new DateTime(2022, 1, 2), d.Value);
            Assert.Equal("02.01.2022", d.Text);
            Assert.Empty(TestDb.Poruke);

            // Flag 65536 switches on the check against RangeMin and RangeMax.
            d.Flags = 65536;
            d.Value = new DateTime(2023, 5, 1);
            // 2 January 2022 lies before RangeMin, so the value and text go back to 1 May 2023 and
            // a message is recorded.
            Upisi(d, "02012022");
            Napusti(d);
            Assert.Equal(new DateTime(2023, 5, 1), d.Value);
            Assert.Equal("01.05.2023", d.Text);
            // RangeMax itself is accepted, so the range is inclusive.
            Upisi(d, "31.12.2023");
            Napusti(d);
            Assert.Equal(new DateTime(2023, 12, 31), d.Value);
            // There is no 32nd day, so the text returns to the last good value and a second
            // message is recorded.
            Upisi(d, "32.12.2023");
            Napusti(d);
            Assert.Equal("31.12.2023", d.Text);
            Assert.Equal(2, TestDb.Poruke.Count);
            Upisi(d, "");                       // left empty: no warning, stays empty
            Napusti(d);
            Assert.Equal("", d.Text);
            Assert.Equal(2, TestDb.Poruke.Count);
        }

        [Fact]
        public void DateTimeEdit_moves_right_in_the_time_and_drops_a_typed_letter()
        {
            DateTimeEdit d = new DateTimeEdit();
            d.Value = new DateTime(2024, 3, 5, 10, 20, 30);
            // Position 12 is in the hours and 13 holds the colon, so one step right lands on 14.
            d.SelectionStart = 12;
            // The key-down handler can be called directly; the key-press handler is private and is
            // invoked by reflection.
            d.DateTimeEdit_KeyDown(d, new KeyEventArgs(Keys.Right));   // over the ':' to the minutes
            Assert.Equal(14, d.SelectionStart);
            KeyPressEventArgs k = new KeyPressEventArgs('x');
            typeof(DateTimeEdit).GetMethod("DateTimeEdit_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { d, k });
            // Handled set to true means the letter is not put into the text.
            Assert.True(k.Handled);
        }

        /// <summary>
        /// Columns are Konto, Opis, Duguje, Datum and Potrazuje; Opis has a caption that differs
        /// from its name, and the second row's Duguje is DBNull.
        /// </summary>
        static DataTable Stavke()
        {
            DataTable t = new DataTable();
            t.Columns.Add("Konto", typeof(string));
            t.Columns.Add("Opis", typeof(string)).Caption = "Opis stavke";
            t.Columns.Add("Duguje", typeof(double));
            t.Columns.Add("Datum", typeof(DateTime));
            t.Columns.Add("Potrazuje", typeof(double));
            t.Rows.Add("1000", "Uplata", 10.5, new DateTime(2023, 1, 2), 0.0);
            t.Rows.Add("2200", "Isplata", DBNull.Value, new DateTime(2023, 1, 3), 4.25);
            return t;
        }

        [Fact]
        public void myGridView_shows_the_ColArray_columns_of_the_view_and_keeps_them_when_rebound()
        {
            DataView v = new DataView(Stavke());
            using (Form f = new Form())
            {
                myGridView g = new myGridView();
                f.Controls.Add(g);
                f.Show();
                g.ColArray = new string[] { "Opis", "Duguje", "Datum", "Dob" };   // before the data, as the search dialogs do
                g.DataSource = v;
                Application.DoEvents();
                // One column per ColArray name in that order, including Dob, which the table
                // lacks.
                Assert.Equal(4, g.ColumnCount);
                Assert.Null(g[3, 0].Value);        // a name the view lacks: an empty column
                // The header comes from the column caption, then doubles are right aligned and
                // dates formatted dd.MM.yyyy.
                Assert.Equal("Opis stavke", g.Columns[0].HeaderText);
                Assert.Equal(DataGridViewContentAlignment.MiddleRight, g.Columns[1].DefaultCellStyle.Alignment);
                Assert.Equal("dd.MM.yyyy", g.Columns[2].DefaultCellStyle.Format);
                // The count leaves out the grid's new-row line when the grid offers it.
                Assert.Equal(2, g.RowCount - (g.AllowUserToAddRows ? 1 : 0));
                Assert.Equal("Isplata", g[0, 1].Value);

                // Unbinding keeps the ColArray columns.
                g.DataSource = null;
                Assert.Equal(4, g.ColumnCount);
                g.StyleFromTable();                // nothing bound: columns stay
                g.DataSource = v;
                // With data bound, StyleFromTable rebuilds the columns from the table: all five,
                // in table order.
                g.StyleFromTable();
                Assert.Equal(5, g.ColumnCount);
                Assert.Equal("Konto", g.Columns[0].Name);
            }
        }

        [Fact]
        public void myGridView_sum_boxes_sit_under_the_amount_columns_and_follow_the_view()
        {
            DataView v = new DataView(Stavke());
            using (Form f = new Form())
            {
                myGridView g = new myGridView();
                // A fixed width gives the columns a layout that the box positions can be measured
                // against.
                g.Width = 600;
                Panel p = new Panel();
                f.Controls.Add(g);
                f.Controls.Add(p);
                f.Show();
                g.DataSource = v;
                // Here ColArray is set after DataSource, the reverse of the previous test.
                g.ColArray = new string[] { "Konto", "Opis", "Duguje", "Potrazuje" };
                // Sum boxes go into the panel, named after their columns; of the four listed
                // columns only the two double columns get one.
                g.SumEditBox(p);
                Application.DoEvents();
                Assert.Equal(2, p.Controls.Count);
                NumEdit dug = (NumEdit)p.Controls["Duguje"], pot = (NumEdit)p.Controls["Potrazuje"];
                // The DBNull in the second row adds nothing, so Duguje sums to 10.5 and Potrazuje
                // to 0 + 4.25.
                Assert.Equal(10.5, dug.Value);
                Assert.Equal(4.25, pot.Value);
                // Each box starts where its column does: grid left, plus the row header width when
                // shown, plus the widths of Konto and Opis.
                int x = g.Left + (g.RowHeadersVisible ? g.RowHeadersWidth : 0) + g.Columns[0].Width + g.Columns[1].Width;
                Assert.Equal(x, dug.Left);
                Assert.Equal(g.Columns[2].Width, dug.Width);

                // A new table row updates the sums once messages run: 10.5 + 1.5 = 12.
                v.Table.Rows.Add("1001", "Povrat", 1.5, DateTime.Today, 0.0);
                Application.DoEvents();
                Assert.Equal(12.0, dug.Value);
                v.RowFilter = "Konto = '2200'";
                // After a filter, an explicit refill sums only the visible row; its Duguje is
                // DBNull, so the sum is 0.
                g.SumaryFieldFill(v);
                Assert.Equal(0.0, dug.Value);
                Assert.Equal(4.25, pot.Value);
            }
        }

        [Fact]
        public void myGridView_moves_on_by_columns_and_leaves_to_ExitTo_after_the_last_cell()
        {
            DataView v = new DataView(Stavke());
            using (Form f = new Form())
            {
                myGridView g = new myGridView();
                // Without the new-row line, row 1 is the last row.
                g.AllowUserToAddRows = false;
                Button izlaz = new Button();
                f.Controls.Add(g);
                f.Controls.Add(izlaz);
                f.Show();
                g.DataSource = v;
                g.ColArray = new string[] { "Konto", "Opis", "Duguje" };
                g.ExitTo = izlaz;
                g.Focus();
                g.CurrentCell = g[2, 0];
                g.SkipCol(1);                      // past the row's end: next row's first cell
                Application.DoEvents();
                Assert.Equal(1, g.CurrentCell.RowIndex);
                Assert.Equal(0, g.CurrentCell.ColumnIndex);
                // From row 1 column 0, two steps back pass row 0 column 2 and stop at column 1.
                g.SkipCol(-2);                     // back over the row's start
                Application.DoEvents();
                Assert.Equal(0, g.CurrentCell.RowIndex);
                Assert.Equal(1, g.CurrentCell.ColumnIndex);

                Keys pritisnut = Keys.None;
                // The handler records the key and checks that the grid itself is the sender.
                g.ColKeyDown += (s, e) => { pritisnut = e.KeyCode; Assert.Same(g, s); };
                g.BeginEdit(true);                 // a key in the cell being edited reaches ColKeyDown
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g.EditingControl, new object[] { new KeyEventArgs(Keys.F2) });
                Assert.Equal(Keys.F2, pritisnut);
                g.EndEdit();

                // This is the last cell of the last row, so Enter there moves focus to ExitTo.
                g.CurrentCell = g[2, 1];
                MethodInfo dialogKey = typeof(myGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
                dialogKey.Invoke(g, new object[] { Keys.Enter });
                Application.DoEvents();
                Assert.True(izlaz.Focused);

                g.ReadOnly = true;                 // read only: Enter goes straight out
                g.Focus();
                g.CurrentCell = g[0, 0];
                Assert.False(izlaz.Focused);
                dialogKey.Invoke(g, new object[] { Keys.Enter });
                Assert.True(izlaz.Focused);
            }
        }

        [Fact]
        public void FillComboFindBox_lists_Svi_then_each_value_once()
        {
            // Only these three rows exist, so the box content is fully known.
            TestDb.Sql("DELETE FROM RADNIK");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME, MJESTO) VALUES ('001', 'Horvat Ivan', 'Split')");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME, MJESTO) VALUES ('002', 'Kovač Ana', 'Split')");
            TestDb.Sql("INSERT INTO RADNIK (KOD, PREZIME_IME, MJESTO) VALUES ('003', 'Babić Marko', 'Zadar')");
            ComboFindItem cb = new ComboFindItem();
            // Rows ordered by KOD give Split, Split, Zadar; the box lists Svi first, then each
            // value once in that order, with index 0 selected.
            Data.FillComboFindBox(ref cb, "MJESTO", "SELECT MJESTO FROM RADNIK ORDER BY KOD");
            Assert.Equal(new object[] { "Svi", "Split", "Zadar" }, new System.Collections.ArrayList(cb.Items).ToArray());
            Assert.Equal(0, cb.SelectedIndex);
        }

        [Fact]
        public void ComboFindItem_typing_with_no_item_to_search_leaves_the_box_empty()
        {
            using (Form f = new Form())
            {
                ComboFindItem cb = new ComboFindItem();
                f.Controls.Add(cb); f.Show();
                MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
                cb.Items.Add("Svi"); cb.Text = "h";
                keyUp.Invoke(cb, new object[] { new KeyEventArgs(Keys.H) });   // only "Svi", before StartIt
                // Nothing is selected when Svi is the only item.
                Assert.Equal(-1, cb.SelectedIndex);
                cb.Items.Clear(); cb.Text = "";
                keyUp.Invoke(cb, new object[] { new KeyEventArgs(Keys.X | Keys.Control) });   // Ctrl+X cut it all
                // The text stays empty.
                Assert.Equal("", cb.Text);
            }
        }
    }
}
