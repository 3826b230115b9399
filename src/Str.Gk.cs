/*
 * Supplies, from parameterless static methods, the control names, captions, format masks, column
 * names and SQL pieces of the revenue and expense form. Each method returns a string literal, a
 * Tpor value, its own member name through nameof, or, for Row7AccountLabelText, what Row7Account
 * returns. Twelve revenue groups each get a label name, a label text and a row text, while only
 * some groups have account, contra-account or target-account members. The SQL pieces join into one
 * query over GK that reads credit minus debit per posting.
 */
namespace Altetro
{
  /// <summary>
  /// Names, texts and SQL parts of the revenue and expense form (GkPrihodOp). Its rows sum the
  /// ledger's revenue postings per group of accounts and post them on. The group accounts and the
  /// one taxpayer with the extra rows are the firm's own data, kept with its chart of accounts
  /// (User.Kpl, hidden here): they are not part of this source, so those members give their own
  /// names, like the hidden strings' stand-ins.
  /// </summary>
  public static class Str
  {
    /// <summary>
    /// KONTO is both the column SelectStart reads and the sort key in SelectOrder. The query has no
    /// GROUP BY, so it returns one row per matching posting in account order, and sums per group
    /// are not made in SQL.
    /// </summary>
    public static string AccountColumn() { return "KONTO"; }
    /// <summary>
    /// Control names of the twelve amount fields, one for each group row from Row1 to Row12.
    /// </summary>
    public static string Amount10EditName() { return "amount10Edit"; }
    public static string Amount11EditName() { return "amount11Edit"; }
    public static string Amount12EditName() { return "amount12Edit"; }
    public static string Amount1EditName() { return "amount1Edit"; }
    public static string Amount2EditName() { return "amount2Edit"; }
    public static string Amount3EditName() { return "amount3Edit"; }
    public static string Amount4EditName() { return "amount4Edit"; }
    public static string Amount5EditName() { return "amount5Edit"; }
    public static string Amount6EditName() { return "amount6Edit"; }
    public static string Amount7EditName() { return "amount7Edit"; }
    public static string Amount8EditName() { return "amount8Edit"; }
    public static string Amount9EditName() { return "amount9Edit"; }
    /// <summary>
    /// DUGUJE is the alias that SelectStart gives to POTRAZUJE - DUGUJE, so this column holds
    /// credit minus debit. A posting with credit 500 and debit 120 reads as 380, and a posting with
    /// only a debit of 50 reads as -50.
    /// </summary>
    public static string AmountColumn() { return "DUGUJE"; }
    /// <summary>
    /// This is a .NET custom numeric format with group separators and two decimals. For example,
    /// 1234.5 shows as 1,234.50 under the invariant culture and as 1.234,50 in a culture that uses
    /// a decimal comma.
    /// </summary>
    public static string AmountMask() { return "#,##0.00"; }
    /// <summary>
    /// Zero written with a decimal comma, which is how AmountMask renders 0 in a culture that uses
    /// a comma.
    /// </summary>
    public static string AmountText() { return "0,00"; }
    public static string BodyPanelName() { return "bodyPanel"; }
    /// <summary>
    /// These are GK column names; TGk's insert writes the same columns KONTO2, DATUM, BR, RB, OPIS
    /// and KODKNJIZ.
    /// </summary>
    public static string ContraAccountColumn() { return "KONTO2"; }
    public static string CounterField() { return "GkPrihodOp"; }
    public static string CounterTable() { return "Nalog"; }
    public static string DateColumn() { return "DATUM"; }
    /// <summary>
    /// Closes the quoted end date and opens a parenthesis that SelectOrder closes. Putting
    /// OpeningCondition between the two also admits MJESEC 0 rows, which TGk describes as the
    /// opening balance; without it, those rows are left out.
    /// </summary>
    public static string DateConditionEnd() { return "' AND (MJESEC > 0"; }
    /// <summary>
    /// The dates are pasted between single quotes as text, so they must be in a form that the
    /// database parses as a date.
    /// </summary>
    public static string DateFromCondition() { return " WHERE DATUM >= '"; }
    public static string DateFromName() { return "dateFrom"; }
    public static string DateText() { return ""; }
    public static string DateToCondition() { return "' AND DATUM <= '"; }
    public static string DateToName() { return "dateTo"; }
    public static string DocumentColumn() { return "BR"; }
    public static string EmptyText() { return ""; }
    public static string EntryType() { return Tpor.GK; }
    public static string ExitButtonName() { return "exitButton"; }
    /// <summary>
    /// The ampersand marks the next letter as the Alt mnemonic in Windows Forms, so this caption
    /// gives Alt+I.
    /// </summary>
    public static string ExitButtonText() { return "&Izlaz"; }
    public static string ExtraAccountLabelName() { return "extraAccountLabel"; }
    public static string ExtraColumn() { return Tpor.TT; }
    public static string FontName() { return "Microsoft Sans Serif"; }
    public static string FormName() { return "GkPrihodOp"; }
    public static string FormText() { return "Prihodi i rashodi"; }
    public static string HeaderPanelName() { return "headerPanel"; }
    public static string HeadingLabelName() { return "headingLabel"; }
    public static string HeadingLabelText() { return "Iznos prihoda po skupinama"; }
    public static string HelpTopic() { return "Glavna/PrihodiRashodi.htm"; }
    /// <summary>
    /// Begins with OR, so it fits only inside the parenthesis that DateConditionEnd opens.
    /// </summary>
    public static string OpeningCondition() { return " OR MJESEC = 0"; }
    public static string OrderColumn() { return "RB"; }
    public static string PanelText() { return ""; }
    public static string PeriodLabelName() { return "periodLabel"; }
    public static string PeriodLabelText() { return "Razdoblje od - do"; }
    public static string PreviewText() { return "&Pregled"; }
    public static string PrintButtonName() { return "printButton"; }
    /// <summary>
    /// Gives the same caption as PreviewText.
    /// </summary>
    public static string PrintButtonText() { return "&Pregled"; }
    public static string PrintText() { return "Is&pis"; }
    /// <summary>
    /// Like the other account, contra-account, target-account and SpecialOib members, this returns
    /// its own member name as text through nameof. Renaming the member therefore changes the string
    /// it returns.
    /// </summary>
    public static string Row10ContraAccount() { return nameof(Row10ContraAccount); }
    public static string Row10LabelName() { return "row10Label"; }
    public static string Row10LabelText() { return "Skupina 10"; }
    public static string Row10TargetAccount() { return nameof(Row10TargetAccount); }
    public static string Row10Text() { return "Raspored prihoda, skupina 10"; }
    public static string Row11ContraAccount() { return nameof(Row11ContraAccount); }
    public static string Row11LabelName() { return "row11Label"; }
    public static string Row11LabelText() { return "Skupina 11"; }
    public static string Row11TargetAccount() { return nameof(Row11TargetAccount); }
    public static string Row11Text() { return "Raspored prihoda, skupina 11"; }
    /// <summary>
    /// Account members exist only for rows 7, 8, 9 and 12, and contra-account members only for rows
    /// 1, 9, 10, 11 and 12.
    /// </summary>
    public static string Row12Account() { return nameof(Row12Account); }
    public static string Row12ContraAccount() { return nameof(Row12ContraAccount); }
    public static string Row12LabelName() { return "row12Label"; }
    public static string Row12LabelText() { return "Skupina 12"; }
    public static string Row12TargetAccount() { return nameof(Row12TargetAccount); }
    public static string Row12Text() { return "Raspored prihoda, skupina 12"; }
    /// <summary>
    /// Account labels exist only for rows 1 to 9; rows 10 to 12 have none.
    /// </summary>
    public static string Row1AccountLabelName() { return "row1AccountLabel"; }
    public static string Row1ContraAccount() { return nameof(Row1ContraAccount); }
    public static string Row1LabelName() { return "row1Label"; }
    public static string Row1LabelText() { return "Skupina 1"; }
    public static string Row1TargetAccount() { return nameof(Row1TargetAccount); }
    public static string Row1Text() { return "Raspored prihoda, skupina 1"; }
    public static string Row2AccountLabelName() { return "row2AccountLabel"; }
    public static string Row2LabelName() { return "row2Label"; }
    public static string Row2LabelText() { return "Skupina 2"; }
    public static string Row2TargetAccount() { return nameof(Row2TargetAccount); }
    public static string Row2Text() { return "Raspored prihoda, skupina 2"; }
    public static string Row3AccountLabelName() { return "row3AccountLabel"; }
    public static string Row3LabelName() { return "row3Label"; }
    public static string Row3LabelText() { return "Skupina 3"; }
    public static string Row3TargetAccount() { return nameof(Row3TargetAccount); }
    public static string Row3Text() { return "Raspored prihoda, skupina 3"; }
    public static string Row4AccountLabelName() { return "row4AccountLabel"; }
    public static string Row4LabelName() { return "row4Label"; }
    public static string Row4LabelText() { return "Skupina 4"; }
    public static string Row4TargetAccount() { return nameof(Row4TargetAccount); }
    public static string Row4Text() { return "Raspored prihoda, skupina 4"; }
    public static string Row5AccountLabelName() { return "row5AccountLabel"; }
    public static string Row5LabelName() { return "row5Label"; }
    public static string Row5LabelText() { return "Skupina 5"; }
    /// <summary>
    /// Row 5 has no TargetAccount member, unlike every other row from 1 to 12.
    /// </summary>
    public static string Row5Text() { return "Raspored prihoda, skupina 5"; }
    public static string Row6AccountLabelName() { return "row6AccountLabel"; }
    public static string Row6LabelName() { return "row6Label"; }
    public static string Row6LabelText() { return "Skupina 6"; }
    public static string Row6TargetAccount() { return nameof(Row6TargetAccount); }
    public static string Row6Text() { return "Raspored prihoda, skupina 6"; }
    public static string Row7Account() { return nameof(Row7Account); }
    public static string Row7AccountLabelName() { return "row7AccountLabel"; }
    /// <summary>
    /// Returns whatever Row7Account returns, so this label text changes with that member.
    /// </summary>
    public static string Row7AccountLabelText() { return Row7Account(); }
    public static string Row7LabelName() { return "row7Label"; }
    public static string Row7LabelText() { return "Skupina 7"; }
    public static string Row7TargetAccount() { return nameof(Row7TargetAccount); }
    public static string Row7Text() { return "Raspored prihoda, skupina 7"; }
    public static string Row8Account() { return nameof(Row8Account); }
    public static string Row8AccountLabelName() { return "row8AccountLabel"; }
    public static string Row8LabelName() { return "row8Label"; }
    public static string Row8LabelText() { return "Skupina 8"; }
    public static string Row8TargetAccount() { return nameof(Row8TargetAccount); }
    public static string Row8Text() { return "Raspored prihoda, skupina 8"; }
    public static string Row9Account() { return nameof(Row9Account); }
    public static string Row9AccountLabelName() { return "row9AccountLabel"; }
    public static string Row9ContraAccount() { return nameof(Row9ContraAccount); }
    public static string Row9LabelName() { return "row9Label"; }
    public static string Row9LabelText() { return "Skupina 9"; }
    public static string Row9TargetAccount() { return nameof(Row9TargetAccount); }
    public static string Row9Text() { return "Raspored prihoda, skupina 9"; }
    public static string SelectFrom() { return " FROM GK"; }
    public static string SelectOrder() { return ") ORDER BY KONTO"; }
    /// <summary>
    /// In order, the pieces are SelectStart, SelectFrom, DateFromCondition, the start date,
    /// DateToCondition, the end date, DateConditionEnd, optionally OpeningCondition, and then
    /// SelectOrder. Joined, they read: SELECT KONTO, POTRAZUJE - DUGUJE AS DUGUJE FROM GK WHERE
    /// DATUM &gt;= 'start' AND DATUM &lt;= 'end' AND (MJESEC &gt; 0 OR MJESEC = 0) ORDER BY KONTO.
    /// </summary>
    public static string SelectStart() { return "SELECT KONTO, POTRAZUJE - DUGUJE AS DUGUJE"; }
    public static string SpecialOib() { return nameof(SpecialOib); }
    public static string SpecialPanelName() { return "specialPanel"; }
    public static string TextColumn() { return "OPIS"; }
    public static string TitleLabelName() { return "titleLabel"; }
    public static string TitleLabelText() { return "Raspored prihoda i rashoda"; }
    public static string TitlePrefix() { return "Prihodi i rashodi - "; }
    public static string TitleSuffix() { return ""; }
    public static string TypeColumn() { return "KODKNJIZ"; }
    /// <summary>
    /// Followed by a four-digit year, this gives the first day of that year as day.month.year text.
    /// </summary>
    public static string YearStartPrefix() { return "01.01."; }
  }
}
