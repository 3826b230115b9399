/*
 * Edits records of rented spaces and, when they are saved, keeps a matching account record for the
 * linked customer. The Prostor form loads the space, customer and account tables into views, binds
 * its controls to the current space row, and filters spaces by the type chosen in the top combo
 * box. Leaving the code box finds or creates the space row for that code. Saving writes the space
 * table, then adds or updates the account named by the type's prefix plus the customer code.
 * ProTrazi is the search dialog for space codes, and it can open Prostor through AddNew to create
 * a missing code.
 */
using Altetro;

namespace Altetro {
  using System;
  using System.Windows.Forms;
  using System.Drawing;
  using System.ComponentModel;
  using System.Data;

  /// <summary>
  /// Modal form whose fields are all bound to the current row of dvProstor, with dvKupci supplying
  /// the customer name.
  /// </summary>
  public class Prostor : System.Windows.Forms.Form {
       private System.ComponentModel.IContainer components;
       private System.Windows.Forms.Panel panel1;
       private System.Windows.Forms.Label label5;
       private System.Windows.Forms.ComboBox comboBox1;
       private System.Windows.Forms.Panel panel2;
       private System.Windows.Forms.Label label8;
       private System.Windows.Forms.Label label15;
       private System.Windows.Forms.Label label17;
       private System.Windows.Forms.TextBox textBox1;
       private Altetro.NumEdit numEdit2;
       private System.Windows.Forms.TextBox textBox3;
       private System.Windows.Forms.TextBox textBox2;
       private System.Windows.Forms.TextBox textBox4;
       private System.Windows.Forms.Panel panel3;
       private Altetro.NumEdit numEdit3;
       private Altetro.NumEdit numEdit4;
       private Altetro.NumEdit numEdit5;
       private System.Windows.Forms.Panel panel5;
       private Altetro.NumEdit numEdit1;
       private System.Windows.Forms.Label labelNaslov;
       private Altetro.ExitBtn button1;
       private Altetro.SaveBtn button2;
       private System.Windows.Forms.Panel panel6;
       private System.Windows.Forms.Label label11;
       private System.Windows.Forms.Label label4;
       private System.Windows.Forms.Label label14;
       private System.Windows.Forms.Label label10;
       private System.Windows.Forms.Label label2;
       private System.Windows.Forms.TextBox textBox8;
       private Altetro.DateEdit dateEdit1;
       private System.Windows.Forms.TextBox textBox9;
       private Altetro.DateEdit dateEdit2;
       private System.Windows.Forms.ComboBox comboBox3;
       private System.Windows.Forms.Label label7;
       private System.Windows.Forms.HelpProvider helpProvider1;
       private System.Windows.Forms.ComboBox comboBox2;
       private System.Windows.Forms.Label label13;
       private System.Windows.Forms.TextBox textBox6;
       private System.Windows.Forms.Label label12;
       private System.Windows.Forms.Label label6;
       private System.Windows.Forms.Label label1;
       private System.Windows.Forms.Label label9;
       private Altetro.MyToolTip toolTip1;
       private TProstor tProstor;
       /// <summary>
       /// View over the space table whose RowFilter switches between the type filter and the code
       /// filter as the user works.
       /// </summary>
       private System.Data.DataView dvProstor;
       /// <summary>
       /// Space row being edited, set when a type is chosen or the code box is left; it stays null
       /// until then, and saving checks for that.
       /// </summary>
       private System.Data.DataRowView drvProstor;
       private TKupci tKupci;
       private System.Data.DataView dvKupci;
       private TKonto tKonto;
       private System.Data.DataView dvKonto;
       /// <summary>
       /// Selected space type, 1 to 5, matching comboBox1's index; index 0 is the placeholder entry
       /// that is refused.
       /// </summary>
       private int vrsta;
       /// <summary>
       /// Account code prefix taken from User.Kpl at 40 plus the type, so type 3 uses User.Kpl[43].
       /// </summary>
       private string kontoPrefix;
       private string nazivPrefix;

    public Prostor() {
        tProstor = new TProstor();
        dvProstor = new DataView(tProstor.Table);
        tProstor.Da.Fill(tProstor.Table);
        tKupci = new TKupci();
        dvKupci = new DataView(tKupci.Table);
        tKupci.Da.Fill(tKupci.Table);
        tKonto = new TKonto();
        dvKonto = new DataView(tKonto.Table);
        tKonto.Da.Fill(tKonto.Table);
        dvKonto.Sort = "Konto";
        InitializeComponent();
        this.Text = "Prostor [" + User.Naziv + "]";
        helpProvider1.HelpNamespace = User.WebHelp + "Prostor.htm";
        labelNaslov.Text = User.Naziv;
        // The Ocitovati column carries its allowed values as a string array under the extended
        // property "Lista". SelectedIndex is bound to that column, so it stores the position in
        // this list. The items are added here, before BindData ever runs.
        string[] ocitovati = (string[])tProstor.Table.Columns["Ocitovati"].ExtendedProperties["Lista"];
        comboBox3.Items.AddRange(ocitovati);
    }

    public static string AddNew(TProstor refTProstor, string mProstor) {
        Prostor addnewform = new Prostor();
        // The caller's table replaces the one the constructor loaded, so the new row lands in the
        // caller's data, and the view is rebuilt to point at it.
        addnewform.tProstor = refTProstor;
        addnewform.dvProstor = new DataView(addnewform.tProstor.Table);
        addnewform.BindData();
        addnewform.textBox4.Text = mProstor;
        // The code typed in the form comes back only when the dialog ends with OK; any other
        // result gives an empty string.
        if (addnewform.ShowDialog() == DialogResult.OK) {
            return addnewform.textBox4.Text;
        }
        else {
            return "";
        }
    }

    /// <summary>
    /// Called once, either by AddNew or by ProstorLoad. Adding the same property binding twice
    /// makes WinForms throw, which is why ProstorLoad checks numEdit2 for bindings first.
    /// </summary>
    private void BindData() {
        Data.Bind(ref textBox1, dvProstor, "Naziv");
        numEdit2.DataBindings.Add(new Binding("Value",dvProstor, "Povrsina"));
        Data.Bind(ref textBox3, dvProstor, "ID_Prostor");
        Data.Bind(ref textBox2, dvKupci, "Naziv");
        // Obveznik holds the index of the two combo items, 0 for the first and 1 for the second.
        comboBox2.DataBindings.Add(new Binding("SelectedIndex",dvProstor, "Obveznik"));
        numEdit3.DataBindings.Add(new Binding("Value",dvProstor, "Place"));

        numEdit4.DataBindings.Add(new Binding("Value",dvProstor, "Koef_Posta"));

        numEdit5.DataBindings.Add(new Binding("Value",dvProstor, "Iznajm_Stari"));
        numEdit1.DataBindings.Add(new Binding("Value",dvProstor, "Odgodjeno_Placanje"));

        Data.Bind(ref textBox8, dvProstor, "Reg_Cjenik");

        dateEdit1.DataBindings.Add(new Binding("Value",dvProstor, "DCjenik"));
        Data.Bind(ref textBox9, dvProstor, "Reg_Ugovor");

        dateEdit2.DataBindings.Add(new Binding("Value",dvProstor, "DUgovor"));

        comboBox3.DataBindings.Add(new Binding("SelectedIndex",dvProstor, "Ocitovati"));
    }
    protected override void Dispose (bool disposing) {
      if (disposing && components != null) { components.Dispose (); }
      base.Dispose (disposing);
    }
    /// <summary>
    /// Builds and lays out the controls. It hooks up the type change, the F6 search and Leave
    /// checks on both code boxes, Save and Load. The Exit button closes the dialog with Cancel.
    /// </summary>
    private void InitializeComponent() {
       this.components = new System.ComponentModel.Container ();
       panel1 = new System.Windows.Forms.Panel ();
       label5 = new System.Windows.Forms.Label ();
       comboBox1 = new System.Windows.Forms.ComboBox ();
       panel2 = new System.Windows.Forms.Panel ();
       label6 = new System.Windows.Forms.Label ();
       label12 = new System.Windows.Forms.Label ();
       label13 = new System.Windows.Forms.Label ();
       textBox6 = new System.Windows.Forms.TextBox ();
       comboBox2 = new System.Windows.Forms.ComboBox ();
       label8 = new System.Windows.Forms.Label ();
       label15 = new System.Windows.Forms.Label ();
       textBox1 = new System.Windows.Forms.TextBox ();
       textBox3 = new System.Windows.Forms.TextBox ();
       textBox2 = new System.Windows.Forms.TextBox ();
       textBox4 = new System.Windows.Forms.TextBox ();
       panel5 = new System.Windows.Forms.Panel ();
       label7 = new System.Windows.Forms.Label ();
       label17 = new System.Windows.Forms.Label ();
       panel3 = new System.Windows.Forms.Panel ();
       label9 = new System.Windows.Forms.Label ();
       label1 = new System.Windows.Forms.Label ();
       labelNaslov = new System.Windows.Forms.Label ();
       panel6 = new System.Windows.Forms.Panel ();
       label11 = new System.Windows.Forms.Label ();
       label10 = new System.Windows.Forms.Label ();
       textBox8 = new System.Windows.Forms.TextBox ();
       textBox9 = new System.Windows.Forms.TextBox ();
       comboBox3 = new System.Windows.Forms.ComboBox ();
       label2 = new System.Windows.Forms.Label ();
       label4 = new System.Windows.Forms.Label ();
       label14 = new System.Windows.Forms.Label ();
       helpProvider1 = new System.Windows.Forms.HelpProvider ();
       numEdit5 = new Altetro.NumEdit ();
       numEdit2 = new Altetro.NumEdit ();
       numEdit1 = new Altetro.NumEdit ();
       numEdit4 = new Altetro.NumEdit ();
       numEdit3 = new Altetro.NumEdit ();
       button1 = new Altetro.ExitBtn ();
       button2 = new Altetro.SaveBtn ();
       dateEdit1 = new Altetro.DateEdit ();
       dateEdit2 = new Altetro.DateEdit ();
       toolTip1 = new Altetro.MyToolTip (components);
       panel1.SuspendLayout ();
       panel2.SuspendLayout ();
       panel5.SuspendLayout ();
       panel3.SuspendLayout ();
       panel6.SuspendLayout ();
       this.SuspendLayout ();
       //
       // panel1
       //
       panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
       panel1.Controls.Add (label5);
       panel1.Controls.Add (comboBox1);
       panel1.Location = new System.Drawing.Point (209, 0);
       panel1.Name = "panel1";
       panel1.Size = new System.Drawing.Size (428, 64);
       panel1.TabIndex = 0;
       //
       // label5
       //
       label5.Font = new System.Drawing.Font ("Microsoft Sans Serif", 15.75f, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
       label5.Location = new System.Drawing.Point (32, 19);
       label5.Name = "label5";
       label5.Size = new System.Drawing.Size (104, 24);
       label5.TabIndex = 0;
       label5.Text = "Vrsta prostora:";
       //
       // comboBox1
       //
       comboBox1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 15.75f, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
       comboBox1.Items.AddRange(new object[] {"#### za uplatu ####", "Desktop", "Kiosk", "Kiosk - prijenosni", "Poslovni g.", "Stol sa dvije stolice"});
       comboBox1.Location = new System.Drawing.Point (142, 16);
       comboBox1.Name = "comboBox1";
       comboBox1.Size = new System.Drawing.Size (241, 32);
       comboBox1.TabIndex = 1;
       comboBox1.TabStop = false;
       comboBox1.SelectedIndexChanged += new System.EventHandler (this.comboBox1_SelectedIndexChanged);
       //
       // panel2
       //
       panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
       panel2.Controls.Add (numEdit5);
       panel2.Controls.Add (label6);
       panel2.Controls.Add (numEdit2);
       panel2.Controls.Add (label12);
       panel2.Controls.Add (label13);
       panel2.Controls.Add (textBox6);
       panel2.Controls.Add (comboBox2);
       panel2.Controls.Add (label8);
       panel2.Controls.Add (label15);
       panel2.Controls.Add (textBox1);
       panel2.Controls.Add (textBox3);
       panel2.Controls.Add (textBox2);
       panel2.Controls.Add (textBox4);
       panel2.Controls.Add (panel5);
       panel2.Controls.Add (label17);
       panel2.Controls.Add (panel3);
       panel2.Location = new System.Drawing.Point (0, 64);
       panel2.Name = "panel2";
       panel2.Size = new System.Drawing.Size (637, 259);
       panel2.TabIndex = 0;
       //
       // label6
       //
       label6.AutoSize = true;
       label6.Location = new System.Drawing.Point (330, 138);
       label6.Name = "label6";
       label6.Size = new System.Drawing.Size (268, 19);
       label6.TabIndex = 19;
       label6.Text = "Porezi na uslugu se obračunavaju  DA/NE";
       //
       // label12
       //
       label12.AutoSize = true;
       label12.Location = new System.Drawing.Point (26, 141);
       label12.Name = "label12";
       label12.Size = new System.Drawing.Size (255, 19);
       label12.TabIndex = 13;
       label12.Text = "Vrsta prostora za propisivanje troškova";
       //
       // label13
       //
       label13.Location = new System.Drawing.Point (66, 101);
       label13.Name = "label13";
       label13.Size = new System.Drawing.Size (101, 19);
       label13.TabIndex = 12;
       label13.Text = "Prostor naziv:";
       //
       // textBox6
       //
       textBox6.Location = new System.Drawing.Point (181, 94);
       textBox6.Name = "textBox6";
       textBox6.Size = new System.Drawing.Size (343, 26);
       textBox6.TabIndex = 11;
       //
       // comboBox2
       //
       comboBox2.Items.AddRange(new object[] {"Porezni obveznik", "Neporezni obveznik"});
       comboBox2.Location = new System.Drawing.Point (489, 217);
       comboBox2.Name = "Prostor";
       comboBox2.Size = new System.Drawing.Size (106, 27);
       comboBox2.TabIndex = 10;
       toolTip1.SetToolTip (comboBox2, "유형을 선택하여 합니다 : Include 또는 not.");
       //
       // label8
       //
       label8.AutoSize = true;
       label8.Location = new System.Drawing.Point (66, 61);
       label8.Name = "label8";
       label8.Size = new System.Drawing.Size (99, 19);
       label8.TabIndex = 0;
       label8.Text = "Prostor oznaka";
       //
       // label15
       //
       label15.Location = new System.Drawing.Point (186, 21);
       label15.Name = "label15";
       label15.Size = new System.Drawing.Size (118, 19);
       label15.TabIndex = 2;
       label15.Text = "Površina prostora m²";
       label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
       //
       // textBox1
       //
       textBox1.Location = new System.Drawing.Point (183, 60);
       textBox1.Name = "Naziv";
       textBox1.Size = new System.Drawing.Size (373, 26);
       textBox1.TabIndex = 1;
       //
       // textBox3
       //
       textBox3.Location = new System.Drawing.Point (182, 218);
       textBox3.Name = "ID_Prostor";
       textBox3.Size = new System.Drawing.Size (37, 26);
       textBox3.TabIndex = 3;
       textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler (this.textBox3_KeyDown);
       textBox3.Leave += new System.EventHandler (this.textBox3_Leave);
       //
       // textBox2
       //
       textBox2.Location = new System.Drawing.Point (221, 218);
       textBox2.Name = "textBox2";
       textBox2.Size = new System.Drawing.Size (261, 26);
       textBox2.TabIndex = 4;
       //
       // textBox4
       //
       textBox4.Location = new System.Drawing.Point (333, 18);
       textBox4.Name = "textBox4";
       textBox4.Size = new System.Drawing.Size (66, 26);
       textBox4.TabIndex = 0;
       textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
       textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler (this.textBox4_KeyDown);
       textBox4.Leave += new System.EventHandler (this.KupLeave);
       //
       // panel5
       //
       panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
       panel5.Controls.Add (numEdit1);
       panel5.Controls.Add (label7);
       panel5.Location = new System.Drawing.Point (330, 175);
       panel5.Name = "panel5";
       panel5.Size = new System.Drawing.Size (276, 30);
       panel5.TabIndex = 8;
       panel5.Text = "바";
       //
       // label7
       //
       label7.AutoSize = true;
       label7.Location = new System.Drawing.Point (0, 4);
       label7.Name = "label7";
       label7.Size = new System.Drawing.Size (263, 19);
       label7.TabIndex = 1;
       label7.Text = "Iznos poreza i prireza na potrošnju u";
       //
       // label17
       //
       label17.Location = new System.Drawing.Point (26, 221);
       label17.Name = "label17";
       label17.Size = new System.Drawing.Size (153, 19);
       label17.TabIndex = 4;
       label17.Text = "Lokacija prostora sifra";
       //
       // panel3
       //
       panel3.Controls.Add (numEdit4);
       panel3.Controls.Add (label9);
       panel3.Controls.Add (numEdit3);
       panel3.Controls.Add (label1);
       panel3.Location = new System.Drawing.Point (21, 173);
       panel3.Name = "panel3";
       panel3.Size = new System.Drawing.Size (593, 34);
       panel3.TabIndex = 9;
       panel3.Text = "바";
       //
       // label9
       //
       label9.AutoSize = true;
       label9.Location = new System.Drawing.Point (309, 5);
       label9.Name = "label9";
       label9.Size = new System.Drawing.Size (276, 19);
       label9.TabIndex = 21;
       label9.Text = "Reg. kod 2  broj anexa i datum anexa";
       //
       // label1
       //
       label1.AutoSize = true;
       label1.Location = new System.Drawing.Point (4, 5);
       label1.Name = "label1";
       label1.Size = new System.Drawing.Size (285, 19);
       label1.TabIndex = 20;
       label1.Text = "Reg. kod 1  broj osnovnog ugovora i datum sklapanja";
       //
       // labelNaslov
       //
       labelNaslov.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
       labelNaslov.Font = new System.Drawing.Font ("Microsoft Sans Serif", 14.25f, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
       labelNaslov.Location = new System.Drawing.Point (0, 0);
       labelNaslov.Name = "panel4";
       labelNaslov.Size = new System.Drawing.Size (210, 64);
       labelNaslov.TabIndex = 5;
       labelNaslov.Text = "Evidencija prostora";
       labelNaslov.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
       //
       // panel6
       //
       panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
       panel6.Controls.Add (label11);
       panel6.Controls.Add (label10);
       panel6.Controls.Add (textBox8);
       panel6.Controls.Add (dateEdit1);
       panel6.Controls.Add (textBox9);
       panel6.Controls.Add (dateEdit2);
       panel6.Controls.Add (comboBox3);
       panel6.Controls.Add (label2);
       panel6.Controls.Add (label4);
       panel6.Controls.Add (label14);
       panel6.Location = new System.Drawing.Point (0, 323);
       panel6.Name = "panel6";
       panel6.Size = new System.Drawing.Size (637, 143);
       panel6.TabIndex = 0;
       //
       // label11
       //
       label11.Location = new System.Drawing.Point (33, 21);
       label11.Name = "label11";
       label11.Size = new System.Drawing.Size (218, 19);
       label11.TabIndex = 0;
       label11.Text = "Datum važenja postojećih cjenika od";
       label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
       //
       // label10
       //
       label10.Location = new System.Drawing.Point (395, 21);
       label10.Name = "label10";
       label10.Size = new System.Drawing.Size (61, 19);
       label10.TabIndex = 3;
       label10.Text = "do datuma";
       //
       // textBox8
       //
       textBox8.Location = new System.Drawing.Point (259, 18);
       textBox8.Name = "Reg_Cjenik";
       textBox8.Size = new System.Drawing.Size (120, 26);
       textBox8.TabIndex = 0;
       //
       // textBox9
       //
       textBox9.Location = new System.Drawing.Point (462, 18);
       textBox9.Name = "Reg_Ugovor";
       textBox9.Size = new System.Drawing.Size (120, 26);
       textBox9.TabIndex = 1;
       //
       // comboBox3
       //
       comboBox3.Location = new System.Drawing.Point (345, 100);
       comboBox3.Name = "Ocitovati";
       comboBox3.Size = new System.Drawing.Size (113, 27);
       comboBox3.TabIndex = 4;
       //
       // label2
       //
       label2.Location = new System.Drawing.Point (132, 103);
       label2.Name = "label2";
       label2.Size = new System.Drawing.Size (212, 19);
       label2.TabIndex = 4;
       label2.Text = "Brojanje računa    ";
       //
       // label4
       //
       label4.Location = new System.Drawing.Point (284, 63);
       label4.Name = "label4";
       label4.Size = new System.Drawing.Size (92, 19);
       label4.TabIndex = 1;
       label4.Text = "Naziv anexa";
       //
       // label14
       //
       label14.Location = new System.Drawing.Point (104, 64);
       label14.Name = "label14";
       label14.Size = new System.Drawing.Size (31, 19);
       label14.TabIndex = 2;
       label14.Text = "Od";
       //
       // numEdit5
       //
       numEdit5.DisplayMask = ".";
       numEdit5.Location = new System.Drawing.Point (480, 135);
       numEdit5.MaxLength = 13;
       numEdit5.Name = "Iznajm_Stari";
       numEdit5.Size = new System.Drawing.Size (53, 26);
       numEdit5.TabIndex = 7;
       numEdit5.Text = "0.00";
       numEdit5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       numEdit5.Value = 0d;
       //
       // numEdit2
       //
       numEdit2.DisplayMask = ".";
       numEdit2.Location = new System.Drawing.Point (161, 135);
       numEdit2.MaxLength = 13;
       numEdit2.Name = "Povrsina";
       numEdit2.Size = new System.Drawing.Size (80, 26);
       numEdit2.TabIndex = 5;
       numEdit2.Text = "0.00";
       numEdit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       numEdit2.Value = 0d;
       //
       // numEdit1
       //
       numEdit1.DisplayMask = ".";
       numEdit1.Location = new System.Drawing.Point (111, 0);
       numEdit1.MaxLength = 13;
       numEdit1.Name = "Odgodjeno_Placanje";
       numEdit1.Size = new System.Drawing.Size (55, 26);
       numEdit1.TabIndex = 0;
       numEdit1.Text = "0.00";
       numEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       numEdit1.Value = 0d;
       //
       // numEdit4
       //
       numEdit4.DisplayMask = ".";
       numEdit4.Location = new System.Drawing.Point (452, 2);
       numEdit4.MaxLength = 13;
       numEdit4.Name = "Koef_Posta";
       numEdit4.Size = new System.Drawing.Size (62, 26);
       numEdit4.TabIndex = 1;
       numEdit4.Text = "0.00";
       numEdit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       numEdit4.Value = 0d;
       //
       // numEdit3
       //
       numEdit3.DisplayMask = ".";
       numEdit3.Location = new System.Drawing.Point (168, 2);
       numEdit3.MaxLength = 13;
       numEdit3.Name = "Place";
       numEdit3.Size = new System.Drawing.Size (77, 26);
       numEdit3.TabIndex = 0;
       numEdit3.Text = "0.00";
       numEdit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       numEdit3.Value = 0d;
       //
       // button1
       //
       button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
       button1.Font = new System.Drawing.Font ("Microsoft Sans Serif", 12f, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
       button1.Location = new System.Drawing.Point (414, 482);
       button1.Name = "button1";
       button1.Size = new System.Drawing.Size (120, 30);
       button1.TabIndex = 4;
       button1.Text = "Izlaz";
       //
       // button2
       //
       button2.Font = new System.Drawing.Font ("Microsoft Sans Serif", 12f, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
       button2.Location = new System.Drawing.Point (110, 482);
       button2.Name = "button2";
       button2.Size = new System.Drawing.Size (120, 30);
       button2.TabIndex = 3;
       button2.Text = "Snimi";
       button2.Click += new System.EventHandler (this.button2_Click);
       //
       // dateEdit1
       //
       dateEdit1.Day = 1;
       dateEdit1.Flags = 65536;
       dateEdit1.Location = new System.Drawing.Point (376, 60);
       dateEdit1.Month = 1;
       dateEdit1.Name = "DCjenik";
       dateEdit1.RangeMax = new System.DateTime (9998, 12, 31, 0, 0, 0, 0);
       dateEdit1.RangeMin = new System.DateTime (1900, 1, 1, 0, 0, 0, 0);
       dateEdit1.Size = new System.Drawing.Size (110, 26);
       dateEdit1.TabIndex = 3;
       dateEdit1.Text = "어떤";
       dateEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
       dateEdit1.Value = new System.DateTime (2000, 1, 1, 0, 0, 0, 0);
       dateEdit1.Year = 2000;
       //
       // dateEdit2
       //
       dateEdit2.Day = 1;
       dateEdit2.Flags = 65536;
       dateEdit2.Location = new System.Drawing.Point (140, 60);
       dateEdit2.Month = 1;
       dateEdit2.Name = "DUgovor";
       dateEdit2.RangeMax = new System.DateTime (9998, 12, 31, 0, 0, 0, 0);
       dateEdit2.RangeMin = new System.DateTime (1900, 1, 1, 0, 0, 0, 0);
       dateEdit2.Size = new System.Drawing.Size (110, 26);
       dateEdit2.TabIndex = 2;
       dateEdit2.Text = "어떤";
       dateEdit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
       dateEdit2.Value = new System.DateTime (2000, 1, 1, 0, 0, 0, 0);
       dateEdit2.Year = 2000;
       //
       // toolTip1
       //
       toolTip1.AutomaticDelay = 6000;
       toolTip1.AutoPopDelay = 60000;
       toolTip1.InitialDelay = 10;
       toolTip1.IsBalloon = true;
       toolTip1.ReshowDelay = 10;
       //
       // Prostor
       //
       this.AutoScaleBaseSize = new System.Drawing.Size (7, 19);
       this.ClientSize = new System.Drawing.Size (637, 528);
       this.Controls.Add (panel1);
       this.Controls.Add (panel2);
       this.Controls.Add (labelNaslov);
       this.Controls.Add (button1);
       this.Controls.Add (button2);
       this.Controls.Add (panel6);
       this.Font = new System.Drawing.Font ("Microsoft Sans Serif", 12f, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
       this.helpProvider1.SetHelpNavigator (this, System.Windows.Forms.HelpNavigator.Topic);
       this.Name = "Prostor";
       this.helpProvider1.SetShowHelp (this, true);
       this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
       this.Text = "Prostor";
       this.Load += new System.EventHandler (this.ProstorLoad);
       panel1.ResumeLayout (false);
       panel2.ResumeLayout (false);
       panel2.PerformLayout ();
       panel5.ResumeLayout (false);
       panel5.PerformLayout ();
       panel3.ResumeLayout (false);
       panel3.PerformLayout ();
       panel6.ResumeLayout (false);
       panel6.PerformLayout ();
       this.ResumeLayout (false);
    }

    /// <summary>
    /// Opens a standalone form on its own freshly loaded tables and returns how the dialog closed.
    /// </summary>
    [STAThread] public static DialogResult Run() {
      Prostor frm = new Prostor();
      return frm.ShowDialog();
    }
    private void ProstorLoad(System.Object sender, System.EventArgs e) {
       if (numEdit2.DataBindings.Count == 0)
          BindData();
       // Code preset by AddNew is saved here, because the type handler below overwrites textBox4
       // with the last row of the filtered view.
       string mSifra = textBox4.Text;
       vrsta = 1;
       comboBox1.SelectedIndex = vrsta;
       comboBox1_SelectedIndexChanged(this, e);
       if (mSifra != "")
          textBox4.Text = mSifra;
    }

    /// <summary>
    /// Setting SelectedIndex to 1 on the placeholder runs this handler again with type 1. The view
    /// keeps only rows whose Prostor equals the type, and the last of those becomes the current
    /// row.
    /// </summary>
    private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e) {
       vrsta = comboBox1.SelectedIndex;
       if (vrsta == 0) {
          Javi.Poruka ("Odaberite vrstu prostora.");
          comboBox1.SelectedIndex = 1;
          return;
       }
       panel5.Visible = false;
       panel3.Visible = false;
       // Space filter by type, replaced later by KupLeave with a filter on the code alone.
       dvProstor.RowFilter = "Prostor = '" + vrsta + "'";
       switch (vrsta) {
       case 1:
          label6.Text = "Porez na uslugu za vrstu 1  DA/NE";
          kontoPrefix = User.Kpl[41];
          nazivPrefix = User.Kpl[41];
          break;
       case 2:
          label6.Text = "Reg. kod 2  broj anexa i datum anexa";
          kontoPrefix = User.Kpl[42];
          nazivPrefix = User.Kpl[42];
          panel3.Visible = true;
          break;
       case 3:
          label6.Text = "Porez na uslugu za vrstu 3  DA/NE";
          kontoPrefix = User.Kpl[43];
          nazivPrefix = User.Kpl[43];
          break;
       case 4:
          label6.Text = "Porez na uslugu za vrstu 4  DA/NE";
          kontoPrefix = User.Kpl[44];
          nazivPrefix = User.Kpl[44];
          break;
       case 5:
          label6.Text = "Porez na uslugu za vrstu 5  DA/NE";
          panel5.Visible = true;
          kontoPrefix = User.Kpl[45];
          nazivPrefix = User.Kpl[45];
          break;
       }
       if (dvProstor.Count > 0) {
          drvProstor = dvProstor[dvProstor.Count - 1];
          textBox4.Text = drvProstor["Sifra"].ToString();
          // The customer view is filtered by the space's ID_Prostor value, the customer's code
          // (Sifra) that the search returns; single quotes are doubled so a quote in the value
          // cannot end the filter literal.
          dvKupci.RowFilter = "Sifra = '" + drvProstor["ID_Prostor"].ToString().Replace("'", "''") + "'";
       }
       // Focusing the code box here means leaving it later runs KupLeave.
       textBox4.Focus();
    }

    private void textBox4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
       if (e.KeyCode == Keys.F6) {
          textBox4.Text = ProTrazi.Run(dvProstor);
       }
    }

    /// <summary>
    /// Runs when the code box loses focus; if the focus is going to the Exit button, the check is
    /// skipped so the user can cancel.
    /// </summary>
    private void KupLeave(object sender, System.EventArgs e) {
       if (!button1.Focused) {
          if (textBox4.Text == "") {
             Javi.Poruka ("Ja Ja.");
             textBox4.Focus();
             return;
          }
          // Matching on the code alone finds the row whatever its type. If none exists, a new row
          // is started with the current type, the code, placeholder text and today's dates.
          dvProstor.RowFilter = "Sifra = '" + textBox4.Text.Replace("'", "''") + "'";
          if (dvProstor.Count == 0) {
             drvProstor = dvProstor.AddNew();
             drvProstor.BeginEdit();
             drvProstor["Prostor"] = vrsta;
             drvProstor["Sifra"] = textBox4.Text;
             drvProstor["Reg_Cjenik"] = "Trebam RegCjenik";
             drvProstor["Reg_Ugovor"] = "Trebam RegUgovor";
             drvProstor["DUgovor"] = System.DateTime.Now;
             drvProstor["DCjenik"] = System.DateTime.Now;
             drvProstor.EndEdit();
          }
          else
             drvProstor = dvProstor[0];
       }
    }

    private void textBox3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
       // F6 in the customer box opens the search dialog.
       if (e.KeyCode == Keys.F6) {
          textBox3.Text = KupTrazi.Run(dvKupci);
       }
    }

    /// <summary>
    /// An unknown customer code narrows dvKupci to no rows, and the search dialog is opened on that
    /// view to pick a code instead.
    /// </summary>
    private void textBox3_Leave(object sender, System.EventArgs e) {
       dvKupci.RowFilter = "Sifra = '" + textBox3.Text.Replace("'", "''") + "'";
       if (dvKupci.Count == 0) {
          textBox3.Text = KupTrazi.Run(dvKupci);
       }
    }

    /// <summary>
    /// Ends any pending edit before the adapter writes the space table, so the last typed values
    /// are included.
    /// </summary>
    private void button2_Click(object sender, System.EventArgs e) {
       if (drvProstor != null)
         drvProstor.EndEdit();
       tProstor.Da.Update (tProstor.Table);
       string mId_Kon = kontoPrefix + textBox3.Text;
       System.Data.DataRowView dr;
       // Find relies on dvKonto being sorted by Konto in the constructor; an existing account
       // is updated and a missing one is added, so saving twice never duplicates it.
       int i = dvKonto.Find (mId_Kon);
       if (i > -1) {
         dr = dvKonto[i];
       } else {
         dr = dvKonto.AddNew();
       }
       dr.BeginEdit();
       dr["Konto"] = mId_Kon;
       string mNaziv = nazivPrefix + textBox2.Text;
       // Account names are cut to 40 characters; a 4-character prefix with a 50-character customer
       // name keeps the first 40 of the 54.
       if (mNaziv.Length > 40)
         mNaziv = mNaziv.Substring(0,40);
       dr["Naziv"] = mNaziv;
       dr.EndEdit();
       tKonto.Da.Update (tKonto.Table);
       textBox4.Focus();
       panel5.Visible = false;
    }
  }
  /// <summary>
  /// Search dialog over space codes, showing the Sifra and Naziv columns.
  /// </summary>
  public class ProTrazi : BaseTrazi {
    private TProstor tProstor;
    public ProTrazi() {
      tProstor = new TProstor();
      Dv = new DataView(tProstor.Table);
      Naslov.Text = "Šifarnik prostora";
      Grid.ColArray = new string[] {"Sifra", "Naziv"};
    }

    public static string Run(TProstor ddd) {
      ProTrazi dlg = new ProTrazi();
      dlg.tProstor = ddd;
      dlg.Dv = new DataView(ddd.Table);
      dlg.ShowDialog();
      return dlg.RetValue;
    }

    /// <summary>
    /// Opened from the form on its filtered view; Novi is false, so AddNewId returns the typed code
    /// without opening another form.
    /// </summary>
    public static string Run(DataView Prostor) {
      ProTrazi dlg = new ProTrazi();
      dlg.Novi = false;
      dlg.Dv = Prostor;
      dlg.ShowDialog();
      return dlg.RetValue;
    }
    /// <summary>
    /// With Novi set, opens Prostor.AddNew on the dialog's table and returns the saved code, or an
    /// empty string if that form was not confirmed.
    /// </summary>
    protected override string AddNewId (string NewId) {
       if (Novi)
          return Prostor.AddNew(tProstor, NewId);
       else return NewId;
    }
  }
}
