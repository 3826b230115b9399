/*
 * Shows a contributions confirmation for one chosen year and identifier. Leaving the year field
 * loads the distinct identifiers whose periods overlap that year into the combo box. Leaving the
 * combo box loads that identifier's payment rows into the grid, numbering each row and adding a
 * percentage and a shortened name. The selected row and the filled Isplate view are public so
 * DrdPotvrda4Rep can read them, which means the report must only be built after a selection. The
 * report lays out a landscape page of bands, prints at most 13 detail rows per page and draws its
 * own grid lines.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Altetro
{
  /// <summary>
  /// class Drdpotvrda4
  /// </summary>
  public class DrdPotvrda4 : Form
  {
    #region Variables
    private IContainer components;
    private Label lbol;
    private PrintBtn btnStampa;
    private ExitBtn btnIzlaz;
    private myGridView gridView1;
    private Panel panel1;
    private Label fl3;
    private Label lmjesec;
    private Label lgodina;

    /// <summary>
    /// Public because the report reads its text for the title line and for the archive folder of
    /// the PDF.
    /// </summary>
    public IntEdit fGodina;

    private ComboBox fMaticniBroj;
    private HelpProvider hlpPotvrda4;
    private TRadnik trRadnik;
    private DataView dwRadnik;
    /// <summary>
    /// Set by fMaticniBroj_Leave to the chosen dwRadnik row; the report takes the MBR and address
    /// fields from it.
    /// </summary>
    public DataRowView row;

    private TIsplate trIsplate;
    /// <summary>
    /// Public because the report uses this same view as its dataView.
    /// </summary>
    public DataView Isplate;
    /// <summary>
    /// Built as "dd.MM.yyyy" text in fGodina_Leave and reused by fMaticniBroj_Leave, so the year
    /// handler must run before the payments query.
    /// </summary>
    private string datumOd;
    private string datumDO;
    private Panel panel2;
    #endregion
    #region Construktor
    public DrdPotvrda4()
    {
      trIsplate=new TIsplate();
      Isplate=new System.Data.DataView(trIsplate.Table);
      string[] aCol={"Idmt","Radnik","sif_kart","isprk","osnovica","ispck","kolpak","sifspr","kred","datod","datdo","jmj" };
      Data.AddTableColumns(trIsplate.Table,aCol);
      trRadnik=new TRadnik();
      dwRadnik=new System.Data.DataView(trRadnik.Table);
      InitializeComponent();
      Text="Potvrda4(M4/I4) on Contributions"+User.Naziv;
      hlpPotvrda4.HelpNamespace=User.WebHelp+@"/contributions.htm";
      // In January the previous year is preselected; from February on, the current year is.
      if (DateTime.Now.Month > 01)
      {
        fGodina.Value = DateTime.Now.Year;
      }
      else
      {
        fGodina.Value = DateTime.Now.Year - 1;
      }
      gridView1.DataSource=Isplate;
      gridView1.AdjustWidth=3;
      gridView1.ColArray=new string[] {"rbr","prr","isprk", "ispck", "jmj","kred","br_m"};

    }
    #endregion

    #region Dispose
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      this.lbol = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lgodina = new System.Windows.Forms.Label();
      this.fl3 = new System.Windows.Forms.Label();
      this.fMaticniBroj = new System.Windows.Forms.ComboBox();
      this.lmjesec = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.hlpPotvrda4 = new System.Windows.Forms.HelpProvider();
      this.btnStampa = new PrintBtn();
      this.btnIzlaz = new ExitBtn();
      this.gridView1 = new myGridView();
      this.fGodina = new IntEdit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // lbol
      // 
      this.lbol.Location = new System.Drawing.Point(56, 88);
      this.lbol.Name = "lbol";
      this.lbol.Size = new System.Drawing.Size(4, 19);
      this.lbol.TabIndex = 0;
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.lgodina);
      this.panel1.Controls.Add(this.fl3);
      this.panel1.Controls.Add(this.fGodina);
      this.panel1.Controls.Add(this.fMaticniBroj);
      this.panel1.Controls.Add(this.lmjesec);
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1080, 97);
      this.panel1.TabIndex = 0;
      // 
      // lgodina
      // 
      this.lgodina.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lgodina.Location = new System.Drawing.Point(428, 6);
      this.lgodina.Name = "lgodina";
      this.lgodina.Size = new System.Drawing.Size(229, 24);
      this.lgodina.TabIndex = 0;
      this.lgodina.Text = "Potvrda 4 (M4/I4) o doprinosima za godinu";
      this.lgodina.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // fl3
      // 
      this.fl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.fl3.Location = new System.Drawing.Point(387, 64);
      this.fl3.Name = "fl3";
      this.fl3.Size = new System.Drawing.Size(79, 19);
      this.fl3.TabIndex = 2;
      this.fl3.Text = "Organizacija";
      // 
      // fGodina
      // 
      this.fGodina.Location = new System.Drawing.Point(807, 28);
      this.fGodina.MaxLength = 13;
      this.fGodina.Name = "fGodina";
      this.fGodina.Size = new System.Drawing.Size(45, 26);
      this.fGodina.TabIndex = 0;
      this.fGodina.TabStop = false;
      this.fGodina.Text = "2000";
      this.fGodina.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.fGodina.Leave += new System.EventHandler(this.fGodina_Leave);
      // 
      // fMaticniBroj
      // 
      this.fMaticniBroj.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.fMaticniBroj.Location = new System.Drawing.Point(475, 60);
      this.fMaticniBroj.Name = "fMaticniBroj";
      this.fMaticniBroj.Size = new System.Drawing.Size(187, 27);
      this.fMaticniBroj.TabIndex = 1;
      this.fMaticniBroj.Leave += new System.EventHandler(this.fMaticniBroj_Leave);
      // 
      // lmjesec
      // 
      this.lmjesec.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lmjesec.Location = new System.Drawing.Point(74, 34);
      this.lmjesec.Name = "lmjesec";
      this.lmjesec.Size = new System.Drawing.Size(942, 17);
      this.lmjesec.TabIndex = 1;
      this.lmjesec.Text = "Pregled";
      this.lmjesec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel2
      // 
      this.panel2.Location = new System.Drawing.Point(0, 412);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1080, 24);
      this.panel2.TabIndex = 9;
      // 
      // btnStampa
      // 
      this.btnStampa.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnStampa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnStampa.Location = new System.Drawing.Point(229, 452);
      this.btnStampa.Mod = 1;
      this.btnStampa.Name = "btnStampa";
      this.btnStampa.PreviewText = "Preview";
      this.btnStampa.PrintText = "Print";
      this.btnStampa.Simplex = false;
      this.btnStampa.Size = new System.Drawing.Size(120, 30);
      this.btnStampa.TabIndex = 2;
      this.btnStampa.Text = "Preview";
      this.btnStampa.Click += new System.EventHandler(this.Stampa_Click);
      // 
      // btnIzlaz
      // 
      this.btnIzlaz.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnIzlaz.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnIzlaz.Location = new System.Drawing.Point(747, 453);
      this.btnIzlaz.Name = "btnIzlaz";
      this.btnIzlaz.Size = new System.Drawing.Size(120, 30);
      this.btnIzlaz.TabIndex = 3;
      this.btnIzlaz.Text = "btnIzlaz";
      // 
      // gridView1
      // 
      this.gridView1.AdjustWidth = 0;
      this.gridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
      this.gridView1.ColArray = null;
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.Khaki;
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.gridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
      this.gridView1.ColumnHeadersHeight = 26;
      this.gridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.gridView1.DefaultCellStyle = dataGridViewCellStyle4;
      this.gridView1.EnableHeadersVisualStyles = false;
      this.gridView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.gridView1.Location = new System.Drawing.Point(0, 96);
      this.gridView1.Name = "gridView1";
      this.gridView1.ReadOnly = true;
      this.gridView1.RowHeadersVisible = false;
      this.gridView1.RowHeadersWidth = 25;
      this.gridView1.RowTemplate.Height = 24;
      this.gridView1.Size = new System.Drawing.Size(1080, 316);
      this.gridView1.TabIndex = 1;
      this.gridView1.TabStop = false;
      // 
      // DrdPotvrda4
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(1082, 507);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.lbol);
      this.Controls.Add(this.btnStampa);
      this.Controls.Add(this.btnIzlaz);
      this.Controls.Add(this.gridView1);
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Name = "DrdPotvrda4";
      this.hlpPotvrda4.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "DrdPotvrda4";
      this.Load += new System.EventHandler(this.fForm_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    [STAThread]
    public static DialogResult Run()
    {
      DrdPotvrda4 frm=new DrdPotvrda4();
      return frm.ShowDialog();
    }

    private void fForm_Load(object sender, EventArgs e)
    {
      // Runs the year handler once, so the combo box is filled for the default year before the
      // user does anything.
      fGodina_Leave(this,e);
      gridView1.SumEditBox(panel2);
    }

    private void fGodina_Leave(object sender, EventArgs e)
    {
      if (dwRadnik.Count > 0)
      {
        trRadnik.Table.Clear();
      }
      int godina;
      // If parsing fails, godina stays 0, and the bounds become "01.01.0" and "31.12.0".
      int.TryParse(fGodina.Text, out godina);
       datumOd="01.01." + godina;
       datumDO="31.12." + godina;
      StringBuilder sb=new StringBuilder ("select distinct iif(isnull(iv.mt8),'',iv.mt8)||'-'||iif(isnull(iv.mt9),'',iv.mt9) as MBR,j.naz as NAZ ");
      sb.Append("from knjiz1.partneri j ");
      sb.Append("inner join knjiz1.isp_iv_vr sv on sv.mt=j.mt ");
      sb.Append("left outer join knjiz1.deklara4 iv on iv.mt=sv.mt1 ");
      // Keeps any period that ends on or after the first day and starts on or before the last day,
      // so periods only partly inside the year are included.
      sb.Append("where sv.dat2>='"+datumOd+"' and sv.dat1<='"+datumDO+"' ");
      sb.Append("order by 1");
      trRadnik.Da.SelectCommand.CommandText=sb.ToString();
      trRadnik.Da.Fill(trRadnik.Table);
      fMaticniBroj.DataSource=dwRadnik;
      fMaticniBroj.DisplayMember="MBR";
      fMaticniBroj.Focus();
    }

    private void fMaticniBroj_Leave(object sender, EventArgs e)
    {
      // Moving focus to the year field or the exit button must not trigger a load.
      if (fGodina.Focused || btnIzlaz.Focused)
      {
        return;
      }
      if (fMaticniBroj.SelectedIndex < 0)
      {
        return;
      }
      // The combo box is bound to dwRadnik, so SelectedIndex indexes that view directly.
      row=dwRadnik[fMaticniBroj.SelectedIndex];
      string radnik=row["MBR"].ToString();
      StringBuilder sb=new StringBuilder ("select (iif(p.mt='',p.sif,p.mt)) as idmt,(iif(p.naz='',p.ime,p.naz)) as radnik,");
      sb.Append("iif (isnull(so.so),'',so.so)||'-'||iif (isnull(so.sj),'',so.sj)||'-'||iif (isnull(so.sk),'',so.sk) as sif_kart,");
      sb.Append("iif (s.isprk,s.isprk,0.00) as isprk,iif (isnull(s.osnovica),0.00,s.osnovica) as osnovica,");
      sb.Append("iif (s.ispck,s.ispck,0.00) as ispck,iif (s.kolpak,s.kolpak,0.00) as kolpak,iif (isnull(s.sifspr),'',s.sifspr) as sifspr,");
      sb.Append("(iif (isnull(s.isprk),0.00,s.isprk) - iif (isnull(s.ispck),0.00,s.ispck)) as kred,s.dat1 as datod,s.dat2 as datdo,");
      sb.Append("iif (isnull(su.naz),'',su.naz) as jmj from knjiz1.spk_opcs s ");
      sb.Append("inner join knjiz1.isp_iv_vr siv on siv.id=s.idm ");
      sb.Append("left outer join knjiz1.spk_opcs_kart so on so.ids=s.id ");
      sb.Append("left outer join knjiz1.opcine_terr su on su.sif=s.sif_rgp ");
      sb.Append("left outer join knjiz1.delavci p on p.sif=s.idp ");
      sb.Append("left outer join knjiz1.deklara4 iv on iv.mt=siv.mt1 ");
      // The key is rebuilt from iv.mt8 and iv.mt9 in the same "a-b" form as MBR, with nulls as
      // empty strings, so it can be compared with the selected combo text passed as @mbr.
      sb.Append("where iif(isnull(iv.mt8),'',iv.mt8)||'-'||iif(isnull(iv.mt9),'',iv.mt9)=@mbr ");
      sb.Append("and siv.dat2>='"+datumOd+"' and siv.dat1<='"+datumDO+"' ");
      sb.Append("order by s.dat1");
      System.Data.Common.DbCommand cmd=trIsplate.SelectCmnd;
      cmd.CommandText=sb.ToString();
      // The command object is reused on every call, so old parameters are removed before @mbr is
      // added again.
      cmd.Parameters.Clear();
      System.Data.Common.DbParameter par=cmd.CreateParameter();
      par.ParameterName="@mbr";
      par.Value=radnik;
      cmd.Parameters.Add(par);
      if (trIsplate.Table.Rows.Count > 0)
      {
        trIsplate.Table.Clear();
      }
      trIsplate.Da.Fill(trIsplate.Table);
      // With no rows, the user is told and focus moves to exit; row stays set to the chosen
      // identifier.
      if (Isplate.Count.Equals(0))
      {
        Javi.Poruka(0, fGodina.Text + " No payments");
        btnIzlaz.Focus();
        return;
      }
      gridView1.SumaryFieldFill(Isplate); 
      for (int x=0; x < Isplate.Count; x++)
      {
        Isplate[x].BeginEdit();
        // Row numbers start at 1 and follow the view order, which is by s.dat1.
        Isplate[x]["rbr"]=(x+1); 
        double osn=Convert.ToDouble(Isplate[x]["osnovica"]);
        if (osn > 0)
        {
          // This equals ispck/osnovica*100; for example, osnovica 1000 and ispck 200 give (1 -
          // 800/1000)*100 = 20. A base of zero or less leaves postotak untouched and avoids
          // dividing by zero.
          Isplate[x]["postotak"]=(1.0 - ((osn - Convert.ToDouble(Isplate[x]["ispck"]))/osn)) * 100.0;
        }
        string naz=MJopprim.GetNaziv(Isplate[x]["sifspr"].ToString());
        Isplate[x]["br_m"]=Udf.MaxLength(naz,80);
        Isplate[x].EndEdit();
      }
      //Edit box position
      gridView1.CurrentCell = gridView1[0, Isplate.Count - 1];
      btnStampa.Focus();
    }

    private void Stampa_Click(object sender, EventArgs e)
    {
      DrdPotvrda4Rep rpt=new DrdPotvrda4Rep(this);
      // Mod 1 previews and any other value prints; the PDF is written in both cases.
      if (btnStampa.Mod == 1)
      {
        rpt.Preview();
      }
      else
      {
        rpt.Print();
      }
      rpt.CreatePdfFile();
      fMaticniBroj.Focus();
    }
  }
  #region class ReportC
  /// <summary>
  /// class DrdPotvrda4RepC
  /// </summary>
  public class DrdPotvrda4Rep : StandardReport
  {
    // Variables....
    private DrdPotvrda4 Frm;

    public DrdPotvrda4Rep(DrdPotvrda4 frm)
    {
      Frm=frm;
      // Reads row, so a combo selection must already exist; the file name is the identifier,
      // placed in the archive folder for CONTRIBUTIONS and the chosen year.
      string pdfName=@"Potvrda4_"+ Frm.row["MBR"].ToString();
      PdfFilePath = Udf.GetArhivaDir(@"CONTRIBUTIONS", Frm.fGodina.Text) + pdfName;
      Landscape = true;
      idxBand = true;
      drawRaster=true;
      //margins for A4
      PrintMargins=new System.Drawing.Printing.Margins(40,80,50,40);
      // The report iterates the form's own view, so it prints exactly the rows and computed
      // columns shown in the grid.
      dataView=Frm.Isplate;
      Header();
      Staza();
    }
    #region void Header() 
    private void Header()
    {
      PageHeader.Font=font10;
      PageHeader.Labels.Clear();
      string adress=Frm.row["sadress"].ToString().Trim()+@"; "+Frm.row["ime_mjesto"].ToString()+" "+Frm.row["posta_mjesto"].ToString();
      int[] aPos= {0,0 ,35, 270, 270, 275, 355};
      string[] aStr={"Payer: ",User.Naziv + @"; ", "ID-matrix:",Frm.row["MBR"].ToString() + @"; "
          ,"Adress:", User.Ulica +@"; " + User.Grad + @"; ","Country: ", adress + @"; ", "BAR",User.Oib + @"; "
          ,"BAR",Frm.row["BAR"].ToString() + @"; "};
      // The returned bottom coordinate places the next label block 20 units lower.
      int bot = PageHeader.LabelsRow(aStr,aPos,font12bi);
      aPos=new int[] {0,bot + 20,500,25 };
      aStr=new string[] {"M 4 / I 4",Frm.fGodina.Text+" contributions","Insurers"};
      bot=PageHeader.LabelsBlok(aStr,aPos,font12b);
      // The last block label is raised 15, and the header height is reduced by the same 15 to
      // match.
      PageHeader.Labels[PageHeader.Labels.Count-1].Top-=15;
      PageHeader.Height =bot-15;
    }
    #endregion
    #region Void Staza()
    private void Staza()
    {
      #region Header & Detail & Sumary
      ColumnHeader.Height=67;
      ColumnHeader.Font=font8;
      DetailBand.Height=32;
      DetailBand.LabelMultiLine=true;
      sumaryH=35;
      SumaryBand.Font=font12b;
      // Each entry is split on '@' by DrawRasterLine, which takes the third field as the column
      // width; the widths add up to 600.
      Columns=new string[]{"6@Reference number@90","16@Surname and name,prezime i ime@220","6@SIF.knk@50","5@Insurer@40","5@Due@40","7@Book for reporting@70","8@Name of group@90"};
      IndexBand.Labels[7].Text="Valid: from:";
      IndexBand.Labels[10].Text="to:";
      #endregion
      #region Sumary label Descriptions
      ReportLabel lbl;
      lbl=new ReportLabel("Responsible person:    " + DateTime.Now.ToString("dd.MM.yyyy"),0);
      lbl.Top=60;
      lbl.Width=200;
      lbl.Font=font12;
      SumaryBand.Labels.Add(lbl);
      SumaryBand.PotpisLine("Stamp and signature",700,90,300,20,font8,true);
      #endregion
    }
    #endregion
    #region Override PrintPage
    protected override void printDoc_PrintPage(Object Sender,System.Drawing.Printing.PrintPageEventArgs ev)
    {
      // Print Header
      bandY= ev.MarginBounds.Top;
      strFormat.FormatFlags=StringFormatFlags.NoWrap;
      pageNo++;
      // Count & show Pages
      Strana.Text="Page: " + pageNo.ToString();
      DrawBand(PageHeader,ev);
      // lineY records where the column header starts; DrawRasterLine uses it as the top of the
      // vertical lines.
      lineY=bandY;
      DrawBand(ColumnHeader,ev);
      //Print Index band
      if (idxBand)
      {
        DrawBand(IndexBand,ev);
      }
      int i = 0;
      // More pages are assumed whenever there is data; the flag is cleared once the last row has
      // been drawn.
      if (dataView.Count > 0)
      {
        ev.HasMorePages=true;
      }
      else
      {
        ev.HasMorePages=false;
      }
      // rowsProcessed persists between calls, so each page resumes where the previous one stopped;
      // rowsCount is included in the range.
      for (int z = rowsProcessed; z <= rowsCount; z++)
      {
        rowPos=z;
        DrawBand(DetailBand,ev);
        i++;
        rowsProcessed++;
        if (rowsProcessed > rowsCount)
        {
          ev.HasMorePages = false;
          break;
        }
        // The break happens after the 13th row, so a page holds at most 13 detail rows.
        if (i>12) {break;}
      }

      // Draw raster lines
      if (drawRaster)
      {
        DrawRasterLine(ev);
      }
      if (ev.HasMorePages)
      {
        DrawBand(PageFooter,ev);
        return;
      }
      // When sumaryIdent is set, the last page ends with the footer instead of the summary band.
      if (sumaryIdent)
      {
        DrawBand(PageFooter,ev);
        return;
      }
      // Only reached on the last page, so the summary and signature line are printed once.
      DrawBand(SumaryBand,ev);
    }
    #endregion
    #region Override DrawLines
    protected override void DrawRasterLine(System.Drawing.Printing.PrintPageEventArgs ev)
    {
      int endX=bandX;
      int startY=lineY;
      int endY = bandY;
      int begY=ev.MarginBounds.Top+30;
      for (int i=0;i<3;i++)
      {
        ev.Graphics.DrawLine(pen,endX+611,begY,endX+611+265,begY);
        ev.Graphics.DrawLine(pen,endX+612+265,begY,ev.MarginBounds.Right,begY);
        begY += 35;
      }

      // Each vertical line sits at a column's left edge; columns 1 and 2 stop at bandY, while the
      // others run sumaryH further down into the summary area.
      for (int i = 0; i < Columns.Length; i++)
      {
        // if not header band 0,1,2 calculat hole page
        if (i<1||i>2)
        {
          endY = bandY+sumaryH;
        }
        else
        {
          endY=bandY;
        }
        // Take width from Columns
        string[] sWidth=Columns[i].Split('@');
        // Draw vertical lines
        ev.Graphics.DrawLine(pen,endX,startY,endX,endY);
        // With widths 90, 220, 50, 40, 40, 70 and 90, the lines fall at offsets 0, 90, 310, 360,
        // 400, 440 and 510, ending at 600.
        endX += Convert.ToInt32(sWidth[2]);
      }
      // Closes the right edge, using endY left by the last column, which is bandY+sumaryH.
      ev.Graphics.DrawLine(pen,endX,lineY,endX,endY);
      // Draw horizontal line, for detail band
      endX=bandX;
      // Row lines start below the column header and index band and step by the detail height, 32,
      // while still above bandY (endY-sumaryH).
      begY = lineY+ColumnHeader.Height+IndexBand.Height;
      while (begY < endY-sumaryH)
      {
        ev.Graphics.DrawLine(pen,endX,begY,endX+bandW,begY);
        begY += DetailBand.Height;
      }
      // Closes the bottom of the summary area across the full band width.
      ev.Graphics.DrawLine(pen,endX,endY,endX+bandW,endY);
    }
    #endregion
  }
  #endregion
}
