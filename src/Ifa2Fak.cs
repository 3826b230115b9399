/*
 * Windows Forms dialog for entering and posting an outgoing invoice. The constructor builds
 * DataViews over the header, customer, account, line and tax tables. On Load the customers are
 * filled, the next free number is looked up, IfaInit creates the single header row drv, and
 * BindData binds the controls to that row and to xRac. Leaving the grid runs Obracun, which totals
 * the lines into the header amount. Printing fills xRac from drv and enables Knjizit, which saves
 * the header, writes a matching TGk row and may hand the invoice to Dostava.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Altetro {
	public class Ifa2Fak : System.Windows.Forms.Form{

		#region Designer
		// Required designer variable.
		private System.ComponentModel.IContainer components;
			
		/// <summary>
		/// Standard designer disposal; components holds the tooltip, so it is released together
		/// with the form.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if( components != null ) components.Dispose();
				}
			base.Dispose( disposing );
			}

		/// <summary>
		/// Besides the layout, this wires the Leave and KeyDown handlers that drive the input
		/// sequence: Vrdok, then the dates, the grid, the accounts, printing and finally posting.
		/// </summary>
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.PnRacun = new System.Windows.Forms.Panel();
			this.IdRacuna = new System.Windows.Forms.Panel();
			this.Mod = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.Pob = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.Datum = new Altetro.DateEdit();
			this.Valuta = new Altetro.DateEdit();
			this.Broj = new Altetro.BrojEdit();
			this.Kupac = new System.Windows.Forms.Panel();
			this.Grad = new System.Windows.Forms.TextBox();
			this.Posta = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.Naziv = new System.Windows.Forms.TextBox();
			this.Ulica = new System.Windows.Forms.TextBox();
			this.OIB = new System.Windows.Forms.TextBox();
			this.PnIznos = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.fPkonto = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.fKonto = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.Opis = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.Koment = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.IZNOS = new Altetro.NumEdit();
			this.PnLine = new System.Windows.Forms.Panel();
			this.Help = new System.Windows.Forms.HelpProvider();
			this.Grid = new Altetro.myGridView();
			this.toolTip1 = new Altetro.MyToolTip(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.Vrdok = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Opis2 = new System.Windows.Forms.TextBox();
			this.Knjizit = new Altetro.SaveBtn();
			this.Odustat = new Altetro.ExitBtn();
			this.Stampat = new Altetro.PrintBtn();
			this.PnRacun.SuspendLayout();
			this.IdRacuna.SuspendLayout();
			this.Kupac.SuspendLayout();
			this.PnIznos.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// PnRacun
			// 
			this.PnRacun.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PnRacun.Controls.Add(this.IdRacuna);
			this.PnRacun.Controls.Add(this.Kupac);
			this.PnRacun.Location = new System.Drawing.Point(0, 0);
			this.PnRacun.Name = "PnRacun";
			this.PnRacun.Size = new System.Drawing.Size(792, 210);
			this.PnRacun.TabIndex = 0;
			this.PnRacun.Text = "PnRacun";
			this.PnRacun.Validated += new System.EventHandler(this.TabPgEnter);
			// 
			// IdRacuna
			// 
			this.IdRacuna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IdRacuna.Controls.Add(this.Mod);
			this.IdRacuna.Controls.Add(this.label13);
			this.IdRacuna.Controls.Add(this.Pob);
			this.IdRacuna.Controls.Add(this.label3);
			this.IdRacuna.Controls.Add(this.label4);
			this.IdRacuna.Controls.Add(this.label5);
			this.IdRacuna.Controls.Add(this.Datum);
			this.IdRacuna.Controls.Add(this.Valuta);
			this.IdRacuna.Controls.Add(this.Broj);
			this.IdRacuna.Location = new System.Drawing.Point(395, 38);
			this.IdRacuna.Name = "IdRacuna";
			this.IdRacuna.Size = new System.Drawing.Size(393, 172);
			this.IdRacuna.TabIndex = 1;
			// 
			// Mod
			// 
			this.Mod.Location = new System.Drawing.Point(169, 130);
			this.Mod.Name = "mod";
			this.Mod.Size = new System.Drawing.Size(42, 26);
			this.Mod.TabIndex = 7;
			this.Mod.Text = "00";
			this.Mod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(55, 134);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(115, 19);
			this.label13.TabIndex = 6;
			this.label13.Text = "Poziv na broj :";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Pob
			// 
			this.Pob.Location = new System.Drawing.Point(216, 130);
			this.Pob.Name = "Pob";
			this.Pob.Size = new System.Drawing.Size(157, 26);
			this.Pob.TabIndex = 8;
			this.Pob.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(110, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(115, 24);
			this.label3.TabIndex = 0;
			this.label3.Text = "Fakturirati :";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(80, 68);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(133, 19);
			this.label4.TabIndex = 2;
			this.label4.Text = "Datum izdavanja :";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(80, 98);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(133, 19);
			this.label5.TabIndex = 4;
			this.label5.Text = "Valuta plaćanja :";
			// 
			// Datum
			// 
			this.Datum.Day = 1;
			this.Datum.Flags = ((ValidDate)(0));
			this.Datum.Location = new System.Drawing.Point(219, 64);
			this.Datum.MaxLength = 18;
			this.Datum.Month = 1;
			this.Datum.Name = "Datum";
			this.Datum.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.Datum.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.Datum.Size = new System.Drawing.Size(99, 26);
			this.Datum.TabIndex = 3;
			this.Datum.Text = "15.6.2006";
			this.Datum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Datum.Value = new System.DateTime(2007, 1, 1, 0, 0, 0, 0);
			this.Datum.Year = 2007;
			this.Datum.Leave += new System.EventHandler(this.DatumIzdavanja);
			// 
			// Valuta
			// 
			this.Valuta.Day = 8;
			this.Valuta.Flags = ((ValidDate)(65536));
			this.Valuta.Location = new System.Drawing.Point(219, 94);
			this.Valuta.MaxLength = 10;
			this.Valuta.Month = 6;
			this.Valuta.Name = "Valuta";
			this.Valuta.RangeMax = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.Valuta.RangeMin = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.Valuta.Size = new System.Drawing.Size(100, 26);
			this.Valuta.TabIndex = 5;
			this.Valuta.Text = "22.6.2006";
			this.Valuta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Valuta.Value = new System.DateTime(2006, 6, 8, 0, 0, 0, 0);
			this.Valuta.Year = 2006;
			// 
			// Broj
			// 
			this.Broj.Location = new System.Drawing.Point(231, 20);
			this.Broj.MaxLength = 5;
			this.Broj.Name = "Broj";
			this.Broj.Size = new System.Drawing.Size(65, 26);
			this.Broj.TabIndex = 1;
			this.Broj.TabStop = false;
			this.Broj.Text = "00000";
			this.Broj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Broj.Leave += new System.EventHandler(this.Broj_MasterLeave);
			// 
			// Kupac
			// 
			this.Kupac.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Kupac.Controls.Add(this.Grad);
			this.Kupac.Controls.Add(this.Posta);
			this.Kupac.Controls.Add(this.label12);
			this.Kupac.Controls.Add(this.Naziv);
			this.Kupac.Controls.Add(this.Ulica);
			this.Kupac.Controls.Add(this.OIB);
			this.Kupac.Location = new System.Drawing.Point(0, 38);
			this.Kupac.Name = "Kupac";
			this.Kupac.Size = new System.Drawing.Size(393, 172);
			this.Kupac.TabIndex = 0;
			// 
			// Grad
			// 
			this.Grad.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Grad.Location = new System.Drawing.Point(141, 88);
			this.Grad.Name = "Grad";
			this.Grad.ReadOnly = true;
			this.Grad.Size = new System.Drawing.Size(214, 26);
			this.Grad.TabIndex = 8;
			this.Grad.TabStop = false;
			// 
			// Posta
			// 
			this.Posta.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Posta.Location = new System.Drawing.Point(35, 88);
			this.Posta.Name = "Posta";
			this.Posta.ReadOnly = true;
			this.Posta.Size = new System.Drawing.Size(90, 26);
			this.Posta.TabIndex = 7;
			this.Posta.TabStop = false;
			this.Posta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(86, 126);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(104, 19);
			this.label12.TabIndex = 1;
			this.label12.Text = "Tarba broj :";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Naziv
			// 
			this.Naziv.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Naziv.Location = new System.Drawing.Point(35, 17);
			this.Naziv.Name = "Naziv";
			this.Naziv.ReadOnly = true;
			this.Naziv.Size = new System.Drawing.Size(320, 26);
			this.Naziv.TabIndex = 1;
			this.Naziv.TabStop = false;
			// 
			// Ulica
			// 
			this.Ulica.BackColor = System.Drawing.SystemColors.HighlightText;
			this.Ulica.Location = new System.Drawing.Point(35, 53);
			this.Ulica.Name = "Ulica";
			this.Ulica.ReadOnly = true;
			this.Ulica.Size = new System.Drawing.Size(320, 26);
			this.Ulica.TabIndex = 2;
			this.Ulica.TabStop = false;
			// 
			// OIB
			// 
			this.OIB.BackColor = System.Drawing.SystemColors.HighlightText;
			this.OIB.Location = new System.Drawing.Point(197, 123);
			this.OIB.MaxLength = 13;
			this.OIB.Name = "OIB";
			this.OIB.ReadOnly = true;
			this.OIB.Size = new System.Drawing.Size(158, 26);
			this.OIB.TabIndex = 5;
			this.OIB.TabStop = false;
			this.OIB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// PnIznos
			// 
			this.PnIznos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.PnIznos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PnIznos.Controls.Add(this.panel4);
			this.PnIznos.Controls.Add(this.Koment);
			this.PnIznos.Controls.Add(this.label14);
			this.PnIznos.Controls.Add(this.label11);
			this.PnIznos.Controls.Add(this.IZNOS);
			this.PnIznos.Controls.Add(this.PnLine);
			this.PnIznos.Location = new System.Drawing.Point(0, 331);
			this.PnIznos.Name = "panel2";
			this.PnIznos.Size = new System.Drawing.Size(792, 188);
			this.PnIznos.TabIndex = 4;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.GhostWhite;
			this.panel4.Controls.Add(this.label21);
			this.panel4.Controls.Add(this.label20);
			this.panel4.Controls.Add(this.fPkonto);
			this.panel4.Controls.Add(this.label19);
			this.panel4.Controls.Add(this.fKonto);
			this.panel4.Controls.Add(this.label18);
			this.panel4.Controls.Add(this.Opis);
			this.panel4.Controls.Add(this.label15);
			this.panel4.Location = new System.Drawing.Point(8, 49);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(774, 100);
			this.panel4.TabIndex = 21;
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label21.Location = new System.Drawing.Point(300, 75);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(462, 15);
			this.label21.TabIndex = 26;
			this.label21.Text = "label21";
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label20.Location = new System.Drawing.Point(300, 42);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(462, 15);
			this.label20.TabIndex = 25;
			this.label20.Text = "label20";
			// 
			// fPkonto
			// 
			this.fPkonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fPkonto.Location = new System.Drawing.Point(166, 70);
			this.fPkonto.Name = "fPkonto";
			this.fPkonto.Size = new System.Drawing.Size(119, 26);
			this.fPkonto.TabIndex = 23;
			this.fPkonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fPkonto_KeyDown);
			this.fPkonto.Leave += new System.EventHandler(this.fPkonto_Leave);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label19.Location = new System.Drawing.Point(27, 75);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(128, 15);
			this.label19.TabIndex = 24;
			this.label19.Text = "Premalom konto :";
	 		// 
			// fKonto
			// 
			this.fKonto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.fKonto.Location = new System.Drawing.Point(166, 37);
			this.fKonto.Name = "fKonto";
			this.fKonto.Size = new System.Drawing.Size(119, 26);
			this.fKonto.TabIndex = 21;
			this.fKonto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fKonto_KeyDown);
			this.fKonto.Leave += new System.EventHandler(this.fKonto_Leave);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label18.Location = new System.Drawing.Point(27, 42);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(135, 15);
			this.label18.TabIndex = 22;
			this.label18.Text = "Zaduzujemo konto :";
			// 
			// Opis
			// 
			this.Opis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Opis.Location = new System.Drawing.Point(150, 6);
			this.Opis.Name = "Opis";
			this.Opis.Size = new System.Drawing.Size(319, 26);
			this.Opis.TabIndex = 3;
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label15.Location = new System.Drawing.Point(27, 11);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(117, 15);
			this.label15.TabIndex = 20;
			this.label15.Text = "Oznaka stavke :";
			// 
			// Koment
			// 
			this.Koment.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Koment.Location = new System.Drawing.Point(83, 156);
			this.Koment.Name = "Koment";
			this.Koment.Size = new System.Drawing.Size(687, 22);
			this.Koment.TabIndex = 4;
			this.Koment.TabStop = false;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label14.Location = new System.Drawing.Point(10, 160);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(67, 15);
			this.label14.TabIndex = 3;
			this.label14.Text = "Napomena";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(440, 13);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(194, 19);
			this.label11.TabIndex = 1;
			this.label11.Text = "Ukupno za plaćanje I:";
			// 
			// IZNOS
			// 
			this.IZNOS.DisplayMask = "##.###.##0,00";
			this.IZNOS.Location = new System.Drawing.Point(640, 9);
			this.IZNOS.MaxLength = 15;
			this.IZNOS.Name = "IZNOS";
			this.IZNOS.Size = new System.Drawing.Size(130, 26);
			this.IZNOS.TabIndex = 2;
			this.IZNOS.TabStop = false;
			this.IZNOS.Text = "                0,00";
			this.IZNOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.IZNOS.Value = 0;
			// 
			// PnLine
			// 
			this.PnLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.PnLine.Location = new System.Drawing.Point(620, -72);
			this.PnLine.Name = "PnLine";
			this.PnLine.Size = new System.Drawing.Size(2, 371);
			this.PnLine.TabIndex = 19;
			this.PnLine.Text = "PnLine";
			// 
			// Grid
			// 
			this.Grid.AdjustWidth = 0;
			this.Grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Grid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.Grid.ColArray = null;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.Grid.ColumnHeadersHeight = 24;
			this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Grid.DefaultCellStyle = dataGridViewCellStyle2;
			this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.Grid.EnableHeadersVisualStyles = false;
			this.Grid.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Grid.Location = new System.Drawing.Point(0, 211);
			this.Grid.Name = "Grid";
			this.Grid.ReadOnly = true;
			this.Grid.RowHeadersVisible = false;
			this.Grid.RowHeadersWidth = 25;
			this.Grid.RowTemplate.Height = 24;
			this.Grid.Size = new System.Drawing.Size(792, 120);
			this.Grid.TabIndex = 1;
			this.Grid.ColKeyDown += new System.Windows.Forms.KeyEventHandler(this.Grid_Enter);
			this.Grid.Leave += new System.EventHandler(this.Grid_Leave);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 6000;
			this.toolTip1.AutoPopDelay = 60000;
			this.toolTip1.InitialDelay = 10;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 10;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.Vrdok);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.panel1.Location = new System.Drawing.Point(1, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(791, 38);
			this.panel1.TabIndex = 0;
			// 
			// Vrdok
			// 
			this.Vrdok.Location = new System.Drawing.Point(551, 3);
			this.Vrdok.MaxLength = 5;
			this.Vrdok.Name = "Vrdok";
			this.Vrdok.Size = new System.Drawing.Size(54, 29);
			this.Vrdok.TabIndex = 18;
			this.Vrdok.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Vrdok.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VrdokMasterKeyDown);
			this.Vrdok.Leave += new System.EventHandler(this.VrdokMasterLeave);
			// 
			// label1
			// 
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.Location = new System.Drawing.Point(440, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 23);
			this.label1.TabIndex = 7;
			this.label1.Text = "Ifa drugih :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.Location = new System.Drawing.Point(26, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(377, 23);
			this.label2.TabIndex = 6;
			this.label2.Text = "Izlazni račun - faktura";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Opis2
			// 
			this.Opis2.Location = new System.Drawing.Point(39, 240);
			this.Opis2.MaxLength = 250;
			this.Opis2.Multiline = true;
			this.Opis2.Name = "Opis2";
			this.Opis2.Size = new System.Drawing.Size(600, 179);
			this.Opis2.TabIndex = 0;
			this.Opis2.Visible = false;
			this.Opis2.Leave += new System.EventHandler(this.Opis2_Leave);
			// 
			// Knjizit
			// 
            this.Knjizit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
			this.Knjizit.Enabled = false;
			this.Knjizit.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Knjizit.Location = new System.Drawing.Point(325, 541);
			this.Knjizit.Name = "Save";
			this.Knjizit.Size = new System.Drawing.Size(120, 30);
			this.Knjizit.TabIndex = 6;
			this.Knjizit.Text = "Knjiži";
			this.Knjizit.Click += new System.EventHandler(this.Knjizit_Click);
			// 
			// Odustat
			// 
            this.Odustat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Odustat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Odustat.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Odustat.Location = new System.Drawing.Point(550, 541);
			this.Odustat.Name = "Exit";
			this.Odustat.Size = new System.Drawing.Size(120, 30);
			this.Odustat.TabIndex = 7;
			this.Odustat.Text = "Odustani";
			// 
			// Stampat
			// 
            this.Stampat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Stampat.BackColor = System.Drawing.SystemColors.Control;
			this.Stampat.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Stampat.Location = new System.Drawing.Point(106, 539);
			this.Stampat.Mod = 0;
			this.Stampat.Name = "Stampat";
			this.Stampat.PreviewText = "Pregledaj";
			this.Stampat.PrintText = "Stampaj";
			this.Stampat.Simplex = false;
			this.Stampat.Size = new System.Drawing.Size(120, 30);
			this.Stampat.TabIndex = 5;
			this.Stampat.Text = "Stampaj";
			this.Stampat.Click += new System.EventHandler(this.Stampat_Click);
			// 
			// Ifa2Fak
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
			this.ClientSize = new System.Drawing.Size(792, 588);
			this.Controls.Add(this.Opis2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.Stampat);
			this.Controls.Add(this.PnRacun);
			this.Controls.Add(this.Knjizit);
			this.Controls.Add(this.Odustat);
			this.Controls.Add(this.PnIznos);
			this.Controls.Add(this.Grid);
			this.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Help.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "Ifa2Fak";
			this.Help.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "IRACUNI - FA";
			this.Load += new System.EventHandler(this.Ifa2Fak_Load);
			this.PnRacun.ResumeLayout(false);
			this.IdRacuna.ResumeLayout(false);
			this.IdRacuna.PerformLayout();
			this.Kupac.ResumeLayout(false);
			this.Kupac.PerformLayout();
			this.PnIznos.ResumeLayout(false);
			this.PnIznos.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Deklaracije
		private System.Windows.Forms.Panel PnRacun;
		protected System.Windows.Forms.Panel IdRacuna;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		public Altetro.DateEdit Datum;
		public Altetro.DateEdit Valuta;
		public Altetro.BrojEdit Broj;
		private System.Windows.Forms.Panel Kupac;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.TextBox Naziv;
		public System.Windows.Forms.TextBox Ulica;
		public System.Windows.Forms.TextBox OIB;
		protected System.Windows.Forms.Panel PnIznos;
		private System.Windows.Forms.Label label11;
		public Altetro.NumEdit IZNOS;
		private System.Windows.Forms.Panel PnLine;
		public Altetro.SaveBtn Knjizit;
		protected Altetro.ExitBtn Odustat;
		public System.Windows.Forms.TextBox Pob;
		private Altetro.MyToolTip toolTip1;
		protected System.Windows.Forms.HelpProvider Help;
		public System.Windows.Forms.TextBox Koment;
		private System.Windows.Forms.Label label14;
		public Altetro.myGridView Grid;
		protected Altetro.PrintBtn Stampat;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox Vrdok;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox Opis;
		private System.Windows.Forms.TextBox Opis2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		public System.Windows.Forms.TextBox fPkonto;
		private System.Windows.Forms.Label label19;
		public System.Windows.Forms.TextBox fKonto;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.TextBox Mod;
		public System.Windows.Forms.TextBox Grad;
		public System.Windows.Forms.TextBox Posta;
		private System.Windows.Forms.Label label13;

		#endregion

		#region Deklaracija polja
		/// <summary>
		/// tIfa/Ifa hold the invoice header; drv is its only row while the form is open, created in
		/// IfaInit.
		/// </summary>
		public TIfa		tIfa;
		public DataView	Ifa;
		public DataRowView drv;

		protected TKupci	tKupci;
		public DataView	Kupci;

		private TKonto		tKonto;
		public DataView	Konto;

		/// <summary>
		/// xRac carries the buyer and payment fields that several text boxes bind to, and it is
		/// also passed to the report and to Dostava.
		/// </summary>
		public XRac			xRac;			// XRac.cs
		private VRacline	tRacline;
		public DataView	Racline;
		private DataRowView drvRacline;
		/// <summary>
		/// Binding manager for Racline; its PositionChanged event fills in default values for new
		/// grid lines.
		/// </summary>
		private BindingManagerBase bmRacline;
		private VPorez		tPorez;
		public DataView	Porez;

		protected string mDok;
		/// <summary>
		/// Written into the header's Vrdok column and into the filter used when looking up the next
		/// free number.
		/// </summary>
		protected int mVr;
		protected DateTime mDatum;

		protected string pdfPath;
		
		#endregion

		#region Konstruktor
		/// <summary>
		/// The views are created before InitializeComponent, and BindingContext[Racline] is taken
		/// here, so the position handler exists before the grid is bound to Racline.
		/// </summary>
		public Ifa2Fak(){
			mDok = TKgk.Drug;

			mDatum = DateTime.Now;

			// tabela nosioc DataView
			tIfa = new TIfa();
			Ifa = new DataView(tIfa.Table);
			Ifa.Sort = TIfa.Broj;

			tKupci = new TKupci();
			Kupci = new DataView(tKupci.Table);
			Kupci.Sort = TKupci.Kupdob;

			tKonto = new TKonto();
			tKonto.Da.Fill(tKonto.Table);
			Konto = new DataView(tKonto.Table);
			// Konto is sorted by the column name taken from TIfa.Konto and is later filtered by
			// the two account boxes.
			Konto.Sort = TIfa.Konto;

			tRacline = new VRacline();
			Racline = new DataView(tRacline.Table);
			bmRacline = this.BindingContext[Racline];
			bmRacline.PositionChanged += new System.EventHandler(this.RaclineCurrentRowChanged);

			tPorez = new VPorez();
			Porez = new DataView(tPorez.Table);
			// The tax table is cleared and never filled here, so Dostava receives an empty Porez
			// view.
			tPorez.Table.Clear();	// ofrlajna

			InitializeComponent();

			this.Text = "    P O R E Z N I   O B R A CU N   vl. " + User.Naziv +"     +";
			Help.HelpNamespace = User.WebHelp+@"Fak.htm"; 

			Knjizit.Enabled	= User.Valid;

			Grid.DataSource = Racline;
			Grid.ColArray = new string[]{
				TRacline.Poz,
				TRacline.Sifra,
				TRacline.Kolic
				};
			Grid.ReadOnly	= false;
			// When the user leaves the grid with its exit key, focus moves to the Opis box.
			Grid.ExitTo     = Opis;

			// Only column 1 wraps its text, and row heights grow to fit it, because long
			// descriptions go into that column.
			Grid.Columns[1].DefaultCellStyle.WrapMode =  DataGridViewTriState.True;
			Grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			}
		#endregion

		protected void BindData(){
			/// Redirektor na osnovno vezanje, posebno u svakom sifarniku ili formi, prilagodjavanje
			/// po potrebi
			Data.Bind(ref Vrdok, Ifa,TKupci.Kupdob);
			Naziv.DataBindings.Add(new Binding("Text", xRac, "Naziv"));
			Ulica.DataBindings.Add(new Binding("Text", xRac, "Ulica"));
			Posta.DataBindings.Add(new Binding("Text", xRac, "Posta"));
			Grad.DataBindings.Add(new Binding("Text", xRac, "Grad"));
			OIB.DataBindings.Add(new Binding("Text", xRac, "Oib"));
			Datum.DataBindings.Add(new Binding("Value",Ifa,Kgk.Datum));
			Valuta.DataBindings.Add(new Binding("Value",Ifa,Kgk.Valuta));
			Mod.DataBindings.Add(new Binding("Text", xRac, "mod"));
			Pob.DataBindings.Add(new Binding("Text", xRac, "Pob"));
			IZNOS.DataBindings.Add(new Binding("Value",Ifa,Kgk.Iznos));
			Data.Bind(ref Opis, Ifa,TKgk.Opis);
			Koment.DataBindings.Add(new Binding("Text",xRac, "Koment"));
			}

		#region Eventhandlers
		/// <summary>
		/// Order matters here: IfaInit must run before BindData, because the bindings need the new
		/// xRac object and the header row that IfaInit adds.
		/// </summary>
		protected virtual void Ifa2Fak_Load(object sender, System.EventArgs e) {
			/// prvi puta ucitavanje parametara
			tKupci.Da.Fill(tKupci.Table);

			/// potrazi prvi slobodan broj od najveceg u kgk.. vidi Data.cs
			Broj.Value = Data.Rb(Altetro.Kgk.Broj, "KGK  Vrdok=" + mVr + "'");
			IfaInit();
			xRac.Koment = "OVIM SE RAČUNOM SVE TROJBE PODMIRUJU PREDAJOM METAL. SKRAP SEKUNDARA";
			BindData();
			}
		/// <summary>
		/// Clears any earlier lines and headers, so Ifa always holds exactly one new row. It sets
		/// the due date 14 days after mDatum and puts "#" into Vrdok as a placeholder before
		/// focusing it.
		/// </summary>
		public void IfaInit(){
			//  Ovo pozivati nakon kreiranja forme
			this.Height = 600;
			xRac = new XRac();
			if(Racline.Count>0) tRacline.Table.Clear();									
			if(Ifa.Count>0)tIfa.Table.Clear();
		
			drv = Ifa.AddNew();
			drv.BeginEdit();
			drv[Kgk.Datum]	= mDatum;
			drv[Kgk.Valuta] = mDatum.AddDays(14);
			drv[Kgk.Broj]	= Broj.Text;
			drv[TIfa.Vrdok] = mVr;
			drv[Kgk.Operater] = User.Op;
			IZNOS.Value	= 0;
			drv.EndEdit();
			Vrdok.Text = "#";
			Vrdok.Focus();
			}

		/// <summary>
		/// F2 opens the customer lookup, writes the chosen code into Vrdok and moves on to the
		/// date.
		/// </summary>
		private void VrdokMasterKeyDown(object t, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.F2){
				Vrdok.Text = KupTrazi.Run(Kupci);
				Datum.Focus();
				}
			}

		/// <summary>
		/// Skipped when focus is moving to Odustat, so the user can cancel without a valid
		/// customer. Quotes are doubled for the filter, so O'Neil becomes 'O''Neil'. If nothing
		/// matches, the lookup runs over the whole table. Focus stays on Vrdok until a customer is
		/// found.
		/// </summary>
		private void VrdokMasterLeave(object t, System.EventArgs e) {
			if(Odustat.Focused)return;
			Kupci.RowFilter = "Kupdob='" + Vrdok.Text.Replace("'", "''") + "'";
			if(Kupci.Count == 0 ) {
				Vrdok.Text = KupTrazi.Run(tKupci);
				Kupci.RowFilter = "Kupdob='" + Vrdok.Text.Replace("'", "''") + "'";
				}
			if(!NadjiKupca())Vrdok.Focus();
			}

		/// <summary>
		/// Uses the first filtered customer: its code goes into the header row and its name,
		/// address, OIB and delivery settings go into xRac. Grad is looked up from the postal code
		/// through MPosta.
		/// </summary>
		private bool NadjiKupca(){
			if(Kupci.Count==0)return false;
			drv.BeginEdit();
			drv[TKupci.Kupdob] = Kupci[0][TKupci.Kupdob];
			drv.EndEdit();
			xRac.Naziv		= Kupci[0][TKupci.Naziv].ToString().Trim();
			xRac.Ulica		= Kupci[0][TKupci.Adresa].ToString().Trim();
			xRac.Posta		= Kupci[0][TKupci.Mjesto].ToString();
			xRac.Grad       = MPosta.GetNaziv(xRac.Posta);
			xRac.Oib		= Kupci[0][TKupci.Oib].ToString().Trim();
			xRac.TipDostave	= Convert.ToInt16(Kupci[0]["fTipDostave"]);
			xRac.AdresaDostave = Kupci[0]["fAdresaDostave"].ToString().Trim();
			return true;
			}

		/// <summary>
		/// Only warns when the number was edited; it does not restore the number.
		/// </summary>
		private void Broj_MasterLeave(object t, System.EventArgs e) {
			if(Broj.Modified) Javi.Poruka("Brojevi racuna su unikatni moras ga izmjeniti");
			Datum.Focus();
			}

		/// <summary>
		/// Sets the due date 15 days after the issue date, for example 1.3. → 16.3., which
		/// overrides the 14 days set by IfaInit. It also builds Pob from the customer code and the
		/// number, joined by a hyphen.
		/// </summary>
		private void DatumIzdavanja(object t, System.EventArgs e) {
			mDatum = Datum.Value;
			Valuta.Value = Datum.Value.AddDays(15);
			drv.BeginEdit();
			drv[Kgk.Datum] = mDatum;
			drv.EndEdit();
			xRac.Pob		=	Vrdok.Text + "-" + Broj.TrimText;
		}

		/// <summary>
		/// Runs when the top panel is validated and copies the number text into the header, unless
		/// Cancel has focus.
		/// </summary>
		private void TabPgEnter(object t, System.EventArgs e) {
			if(Odustat.Focused)return;
   			drv[TIfa.Broj] = Broj.Text;
			}

		private void RaclineCurrentRowChanged(object t, System.EventArgs e) {
			if(bmRacline.Position<0)return;
			drvRacline = Racline[bmRacline.Position ];
			// A new line gets Poz equal to the current count, quantity 1 and "#" placeholders. The
			// SendKeys call then types "#" followed by F2 into the focused control.
			if(drvRacline.IsNew) {				
				/// HP inicijalizacije polja novog unosa linije
				drvRacline.BeginEdit();
				drvRacline[TRacline.Poz] = Racline.Count;
				drvRacline[TRacline.Sifra] = "#";
				drvRacline[TRacline.Naziv] = "";
				drvRacline[TRacline.Kolic] = 1;
				drvRacline[TKgk.Rezijsko] = "#";

				// ovo je mega posebno za windows otvoriti i dobiti F2 
				SendKeys.Send("#{F2}");
				}
			}
		/// <summary>
		/// Acts only on F2 in column 1. It closes the line edit and opens the multiline Opis2
		/// overlay, prefilled from the grid's text editing control.
		/// </summary>
		private void Grid_Enter(object t, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode != Keys.F2)return ;
			if(Grid.CurrentCell.ColumnIndex != 1)return ;
			drvRacline.EndEdit();
			DataGridViewTextBoxEditingControl tbSifra = (DataGridViewTextBoxEditingControl)Grid.EditingControl;
			Opis2.Visible = true;
			Opis2.Text = tbSifra.Text;
			Opis2.Focus();
			}
		
		/// <summary>
		/// If the text has more than two lines, the form grows to 650. The text is then written to
		/// the Opis cell of the current row, and the overlay is hidden.
		/// </summary>
		private void Opis2_Leave(object t, System.EventArgs e) {
			if(Opis2.Lines.Length > 2)
				this.Height = 650;
			Grid.Rows[Grid.CurrentCell.RowIndex].Cells[TKgk.Opis].Value = Opis2.Text.ToString();
			Grid.Focus();
			Opis2.Visible = false;
			}

		private void Grid_Leave(object t, System.EventArgs e ) {
			/// kad korisnik ode sa grida
			if(Opis2.Focused)return ;
			Data.DeleteZeroRow( Racline , TRacline.Sifra);
			Obracun();
			}
			/// obradi stavke i ukupni iznos
		public void Obracun(){
			// Each line amount is Kolic times the value in the Sifra column, rounded to 2 decimals
			// (2 × 1.234 → 2.47), and the total goes to the header's Iznos. The zero check reads
			// IZNOS, which shows that value through BindData.
			double TotalBruto = 0;
			foreach( DataRowView line in Racline) {
				double iznos = Math.Round( Convert.ToDouble(line[TRacline.Kolic] ) * Convert.ToDouble( line[TRacline.Sifra])  ,2);
				line[Kgk.Iznos]  = iznos;
				TotalBruto += iznos;
				}
			drv.BeginEdit();
			drv[Kgk.Iznos]  = TotalBruto;
			drv.EndEdit();
			if(IZNOS.Value == 0){
				Javi.Poruka("Moras rasclaniti racun po artiklima !!");
				Broj.Focus();
				return;
				}
			}

		private void fKonto_KeyDown(object t, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.F2){
			fKonto.Text = KontoTrazi.Run(tKonto);
			fPkonto.Focus();

			}
		}
		private void fKonto_Leave(object t, System.EventArgs e) {
			if(Odustat.Focused)return;
			Konto.RowFilter = "Konto='" + fKonto.Text.Replace("'", "''") + "'";
			// When no account matches, label20 keeps its previous text.
			if(Konto.Count>0) label20.Text = Konto[0]["Naziv"].ToString();
			}

		private void fPkonto_KeyDown(object t, System.Windows.Forms.KeyEventArgs e) {
			if(e.KeyCode == Keys.F2){
				fPkonto.Text = KontoTrazi.Run(tKonto);
				}		
			}

		/// <summary>
		/// Unlike fKonto_Leave, this has no check for Odustat.
		/// </summary>
		private void fPkonto_Leave(object t, System.EventArgs e) {
			Konto.RowFilter = "Konto='" + fPkonto.Text.Replace("'", "''") + "'";
			if(Konto.Count>0)label21.Text = Konto[0]["Naziv"].ToString();
			}

		/// <summary>
		/// xRac is filled from the header before the report is built. Mod 1 previews; otherwise the
		/// report prints twice. A PDF is created in both cases and its path is stored on xRac.
		/// </summary>
		private void Stampat_Click(object t, System.EventArgs e) {
			xRac.ConpleteField(ref xRac, drv); 
			xRac.Broj = Broj.TrimText;
			Ifa2FakRep Rep = new Ifa2FakRep( this);
			if(Stampat.Mod==1)
				Rep.Preview();
			else{
				Rep.Print();
				Rep.Print();
				}
			xRac.PdfPath = Rep.CreatePdfFile();
			Knjizit.Enabled = User.Valid;
			Knjizit.Focus();
			}

		/// <summary>
		/// Refuses to post a zero total. The header is saved before the general-ledger row.
		/// Delivery runs only when TipDostave is above 1, and then the form closes.
		/// </summary>
		protected virtual void Knjizit_Click(object sender, System.EventArgs e) {
			if(IZNOS.Value == 0){
				Javi.Poruka("Moras rasclaniti racun po artiklima !!");
				return;
				}
			drv.EndEdit();
			tIfa.Da.Update(tIfa.Table);
			UpisUGk();
			if(xRac.TipDostave>1)Dostava.Faktura(xRac,Racline, Porez);
			Close();
			}	

		protected void UpisUGk(){
			TGk tGk = new TGk();
			// This local drv hides the field; this.drv is the invoice header being copied. Vrdok
			// is always TKgk.Drug, and both accounts come straight from the text boxes.
			DataRowView drv = (new DataView(tGk.Table)).AddNew();
			drv.BeginEdit();
            drv[TKgk.Vrdok] = TKgk.Drug;	// vidi konst uvrh
			drv[TIfa.Broj]	= this.drv[TIfa.Broj];
			drv[TIfa.Datum] = this.drv[TIfa.Datum];
			drv[TKgk.Opis]	= this.drv[TKgk.Opis];
			drv[TIfa.Konto] = fKonto.Text;
			drv[TKgk.Iznos] = this.drv[TKgk.Iznos];
			drv[TKgk.PKonto]= fPkonto.Text;
			drv[TKgk.Operater]= User.Op;
			drv.EndEdit();
			tGk.Da.Update(tGk.Table);
		}
		#endregion

		}
	}
