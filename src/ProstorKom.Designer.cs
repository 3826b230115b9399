using System;
using System.Windows.Forms;
using System.Drawing;

//******************************************************************************************
namespace Altetro
{
	public partial class ProstorKom
	{
//*******************************************************************************
		void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			panel1 = new Panel();
			panel5 = new Panel();
			label5 = new Label();
			cbxGrupa = new ComboBox();
			intZona = new IntEdit();
			cbxZona = new ComboBox();
			label62 = new Label();
			nmbKoef = new NumEdit();
			label7 = new Label();
			nmbPovrs = new NumEdit();
			label8 = new Label();
			tbxOznaka = new TextBox();
			label3 = new Label();
			label2 = new Label();
			tbxNaz = new TextBox();
			tbxGZ = new TextBox();
			tbxBr = new TextBox();
			label1 = new Label();
			panel2 = new Panel();
			cbxVrPlac = new ComboBox();
			label9 = new Label();
			tbxVrPlac = new TextBox();
			tbxAkt = new TextBox();
			dedOd = new DateEdit();
			cbxNam = new ComboBox();
			label4 = new Label();
			label10 = new Label();
			label12 = new Label();
			hlpDB = new HelpProvider();
			panel3 = new Panel();
			tbxZirani = new TextBox();
			label49 = new Label();
			panel4 = new Panel();
			tbxVL = new TextBox();
			tbxVD = new TextBox();
			label6 = new Label();
			label53 = new Label();
			tbxMjesto = new TextBox();
			label47 = new Label();
			tbxAdresa = new TextBox();
			label46 = new Label();
			btnX = new ExitBtn();
			btnSave = new SaveBtn();
			ToolTip1 = new MyToolTip(components);
			panel1.SuspendLayout();
			panel5.SuspendLayout();
			panel2.SuspendLayout();
			panel3.SuspendLayout();
			panel4.SuspendLayout();
			SuspendLayout();
			// panel1
			panel1.BorderStyle = BorderStyle.Fixed3D;
			panel1.Controls.Add(panel5);
			panel1.Controls.Add(nmbKoef);
			panel1.Controls.Add(label7);
			panel1.Controls.Add(nmbPovrs);
			panel1.Controls.Add(label8);
			panel1.Controls.Add(tbxOznaka);
			panel1.Controls.Add(label3);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(tbxNaz);
			panel1.Location = new Point(0, 64);
			panel1.Name = "panel1";
			panel1.Size = new Size(637, 157);
			panel1.TabIndex = 1;
			// panel5
			panel5.Controls.Add(label5);
			panel5.Controls.Add(cbxGrupa);
			panel5.Controls.Add(intZona);
			panel5.Controls.Add(cbxZona);
			panel5.Controls.Add(label62);
			panel5.Location = new Point(3, 2);
			panel5.Name = "panel5";
			panel5.Size = new Size(628, 41);
			panel5.TabIndex = 0;
			panel5.Leave += new EventHandler(intZona_Leave);
			// label5
			label5.Location = new Point(26, 10);
			label5.Name = "label5";
			label5.Size = new Size(97, 23);
			label5.TabIndex = 0;
			label5.Text = "";
			label5.TextAlign = ContentAlignment.MiddleLeft;
			// cbxGrupa
			cbxGrupa.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxGrupa.Items.AddRange(new object[] { "", "", "", "", "" });
			cbxGrupa.Location = new Point(128, 8);
			cbxGrupa.Name = "Grupa";
			cbxGrupa.Size = new Size(149, 27);
			cbxGrupa.TabIndex = 1;
			cbxGrupa.SelectedIndexChanged += new EventHandler(cbxGrupa_SelectedIndexChanged);
			// intZona
			intZona.DisplayMask = "";
			intZona.Location = new Point(545, 8);
			intZona.MaxLength = 1;
			intZona.Name = "Namjena";
			intZona.Size = new Size(30, 26);
			intZona.TabIndex = 4;
			intZona.Text = "";
			intZona.TextAlign = HorizontalAlignment.Center;
			intZona.Value = 1;
			intZona.Validating += new System.ComponentModel.CancelEventHandler(intZona_Validating);
			// cbxZona
			cbxZona.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxZona.Items.AddRange(new object[] { "", "", "", "", "", "" });
			cbxZona.Location = new Point(291, 8);
			cbxZona.Name = "Zona";
			cbxZona.Size = new Size(206, 27);
			cbxZona.TabIndex = 2;
			// label62
			label62.ImageAlign = ContentAlignment.MiddleLeft;
			label62.Location = new Point(436, 9);
			label62.Name = "label62";
			label62.Size = new Size(107, 23);
			label62.TabIndex = 3;
			label62.Text = "";
			label62.TextAlign = ContentAlignment.MiddleLeft;
			// nmbKoef
			nmbKoef.DisplayMask = "";
			nmbKoef.Location = new Point(466, 115);
			nmbKoef.MaxLength = 13;
			nmbKoef.Name = "Koef";
			nmbKoef.Size = new Size(60, 26);
			nmbKoef.TabIndex = 8;
			nmbKoef.Text = "";
			nmbKoef.TextAlign = HorizontalAlignment.Right;
			nmbKoef.Value = 0d;
			// label7
			label7.AutoSize = true;
			label7.Location = new Point(335, 117);
			label7.Name = "label7";
			label7.Size = new Size(248, 19);
			label7.TabIndex = 7;
			label7.Text = "";
			// nmbPovrs
			nmbPovrs.DisplayMask = "";
			nmbPovrs.Location = new Point(166, 115);
			nmbPovrs.MaxLength = 13;
			nmbPovrs.Name = "Povrs";
			nmbPovrs.Size = new Size(80, 26);
			nmbPovrs.TabIndex = 6;
			nmbPovrs.Text = "";
			nmbPovrs.TextAlign = HorizontalAlignment.Right;
			nmbPovrs.Value = 0d;
			// label8
			label8.Location = new Point(57, 85);
			label8.Name = "label8";
			label8.Size = new Size(101, 19);
			label8.TabIndex = 3;
			label8.Text = "";
			// tbxOznaka
			tbxOznaka.Location = new Point(172, 83);
			tbxOznaka.Name = "Oznaka";
			tbxOznaka.Size = new Size(404, 26);
			tbxOznaka.TabIndex = 4;
			// label3
			label3.Location = new Point(57, 51);
			label3.Name = "label3";
			label3.Size = new Size(101, 19);
			label3.TabIndex = 1;
			label3.Text = "";
			// label2
			label2.AutoSize = true;
			label2.Location = new Point(29, 117);
			label2.Name = "label2";
			label2.Size = new Size(255, 19);
			label2.TabIndex = 5;
			label2.Text = "";
			// tbxNaz
			tbxNaz.Location = new Point(171, 49);
			tbxNaz.Name = "Naziv";
			tbxNaz.Size = new Size(406, 26);
			tbxNaz.TabIndex = 2;
			// tbxGZ
			tbxGZ.Location = new Point(159, 11);
			tbxGZ.Name = "Uso";
			tbxGZ.Size = new Size(37, 26);
			tbxGZ.TabIndex = 0;
			tbxGZ.KeyDown += new KeyEventHandler(tbxGZ_KeyDown);
			tbxGZ.Leave += new EventHandler(tbxGZ_Leave);
			// tbxBr
			tbxBr.Location = new Point(198, 11);
			tbxBr.Name = "tbxBr";
			tbxBr.Size = new Size(272, 26);
			tbxBr.TabIndex = 1;
			// label1
			label1.Location = new Point(2, 14);
			label1.Name = "label1";
			label1.Size = new Size(153, 19);
			label1.TabIndex = 8;
			label1.Text = "";
			label1.TextAlign = ContentAlignment.MiddleRight;
			// panel2
			panel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panel2.BorderStyle = BorderStyle.Fixed3D;
			panel2.Controls.Add(cbxVrPlac);
			panel2.Controls.Add(label9);
			panel2.Controls.Add(tbxVrPlac);
			panel2.Controls.Add(tbxAkt);
			panel2.Controls.Add(dedOd);
			panel2.Controls.Add(cbxNam);
			panel2.Controls.Add(label4);
			panel2.Controls.Add(label10);
			panel2.Controls.Add(tbxBr);
			panel2.Controls.Add(tbxGZ);
			panel2.Controls.Add(label12);
			panel2.Controls.Add(label1);
			panel2.Location = new Point(0, 306);
			panel2.Name = "panel2";
			panel2.Size = new Size(637, 154);
			panel2.TabIndex = 3;
			// cbxVrPlac
			cbxVrPlac.Items.AddRange(new object[] { "", "" });
			cbxVrPlac.Location = new Point(491, 11);
			cbxVrPlac.Name = "Placilo";
			cbxVrPlac.Size = new Size(106, 27);
			cbxVrPlac.TabIndex = 11;
			ToolTip1.SetToolTip(cbxVrPlac, "");
			// label9
			label9.Location = new Point(413, 49);
			label9.Name = "label9";
			label9.Size = new Size(61, 19);
			label9.TabIndex = 3;
			label9.Text = "";
			// tbxVrPlac
			tbxVrPlac.Location = new Point(259, 46);
			tbxVrPlac.Name = "Vrplac";
			tbxVrPlac.Size = new Size(120, 26);
			tbxVrPlac.TabIndex = 2;
			// tbxAkt
			tbxAkt.Location = new Point(477, 46);
			tbxAkt.Name = "Akt";
			tbxAkt.Size = new Size(120, 26);
			tbxAkt.TabIndex = 3;
			// dedOd
			dedOd.Day = 1;
			dedOd.Flags = 65536;
			dedOd.Location = new Point(294, 81);
			dedOd.Month = 1;
			dedOd.Name = "Podatum";
			dedOd.RangeMax = new DateTime(9998, 12, 31, 0, 0, 0, 0);
			dedOd.RangeMin = new DateTime(1900, 1, 1, 0, 0, 0, 0);
			dedOd.Size = new Size(110, 26);
			dedOd.TabIndex = 4;
			dedOd.Text = "";
			dedOd.TextAlign = HorizontalAlignment.Center;
			dedOd.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
			dedOd.Year = 2000;
			// cbxNam
			cbxNam.Location = new Point(345, 115);
			cbxNam.Name = "TipPr";
			cbxNam.Size = new Size(113, 27);
			cbxNam.TabIndex = 5;
			// label4
			label4.Location = new Point(132, 119);
			label4.Name = "label4";
			label4.Size = new Size(212, 19);
			label4.TabIndex = 4;
			label4.Text = "";
			// label10
			label10.Location = new Point(104, 84);
			label10.Name = "label10";
			label10.Size = new Size(176, 19);
			label10.TabIndex = 2;
			label10.Text = "";
			label10.TextAlign = ContentAlignment.MiddleRight;
			// label12
			label12.Location = new Point(16, 49);
			label12.Name = "label12";
			label12.Size = new Size(247, 19);
			label12.TabIndex = 0;
			label12.Text = "";
			label12.TextAlign = ContentAlignment.MiddleRight;
			// panel3
			panel3.BorderStyle = BorderStyle.Fixed3D;
			panel3.Controls.Add(tbxZirani);
			panel3.Controls.Add(label49);
			panel3.Font = new Font("", 14.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			panel3.ForeColor = Color.Blue;
			panel3.Location = new Point(0, 0);
			panel3.Name = "panel3";
			panel3.Size = new Size(635, 62);
			panel3.TabIndex = 0;
			// tbxZirani
			tbxZirani.Location = new Point(501, 17);
			tbxZirani.MaxLength = 5;
			tbxZirani.Name = "tbxZirani";
			tbxZirani.Size = new Size(72, 29);
			tbxZirani.TabIndex = 0;
			tbxZirani.TextAlign = HorizontalAlignment.Center;
			tbxZirani.WordWrap = false;
			tbxZirani.KeyDown += new KeyEventHandler(tbxZirani_KeyDown);
			tbxZirani.Leave += new EventHandler(tbxZirani_Leave);
			// label49
			label49.ImageAlign = ContentAlignment.MiddleRight;
			label49.Location = new Point(1, 18);
			label49.Name = "label49";
			label49.Size = new Size(632, 27);
			label49.TabIndex = 1;
			label49.Text = "";
			label49.TextAlign = ContentAlignment.MiddleCenter;
			// panel4
			panel4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panel4.BorderStyle = BorderStyle.Fixed3D;
			panel4.Controls.Add(tbxVL);
			panel4.Controls.Add(tbxVD);
			panel4.Controls.Add(label6);
			panel4.Controls.Add(label53);
			panel4.Controls.Add(tbxMjesto);
			panel4.Controls.Add(label47);
			panel4.Controls.Add(tbxAdresa);
			panel4.Controls.Add(label46);
			panel4.Location = new Point(0, 222);
			panel4.Name = "panel4";
			panel4.Size = new Size(637, 84);
			panel4.TabIndex = 2;
			// tbxVL
			tbxVL.Location = new Point(168, 46);
			tbxVL.Name = "Razmjestaj";
			tbxVL.Size = new Size(77, 26);
			tbxVL.TabIndex = 2;
			tbxVL.TextAlign = HorizontalAlignment.Center;
			// tbxVD
			tbxVD.Location = new Point(422, 46);
			tbxVD.Name = "Djelatnost";
			tbxVD.Size = new Size(177, 26);
			tbxVD.TabIndex = 3;
			tbxVD.TextAlign = HorizontalAlignment.Center;
			// label6
			label6.AutoSize = true;
			label6.Location = new Point(311, 48);
			label6.Name = "label6";
			label6.Size = new Size(55, 19);
			label6.TabIndex = 28;
			label6.Text = "";
			// label53
			label53.AutoSize = true;
			label53.Location = new Point(29, 48);
			label53.Name = "label53";
			label53.Size = new Size(69, 19);
			label53.TabIndex = 27;
			label53.Text = "";
			// tbxMjesto
			tbxMjesto.Location = new Point(424, 12);
			tbxMjesto.Name = "Mjesto";
			tbxMjesto.Size = new Size(175, 26);
			tbxMjesto.TabIndex = 1;
			tbxMjesto.TextAlign = HorizontalAlignment.Center;
			// label47
			label47.AutoSize = true;
			label47.Location = new Point(311, 14);
			label47.Name = "label47";
			label47.Size = new Size(80, 19);
			label47.TabIndex = 26;
			label47.Text = "";
			// tbxAdresa
			tbxAdresa.Location = new Point(144, 12);
			tbxAdresa.Name = "Adresa";
			tbxAdresa.Size = new Size(102, 26);
			tbxAdresa.TabIndex = 0;
			tbxAdresa.TextAlign = HorizontalAlignment.Center;
			// label46
			label46.AutoSize = true;
			label46.Location = new Point(29, 14);
			label46.Name = "label46";
			label46.Size = new Size(81, 19);
			label46.TabIndex = 25;
			label46.Text = "";
			// btnX
			btnX.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnX.BackColor = Color.Transparent;
			btnX.ButtonColor = 0;
			btnX.ButtonSize = 0;
			btnX.DialogResult = DialogResult.Cancel;
			btnX.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			btnX.ForeColor = Color.Black;
			btnX.Location = new Point(414, 475);
			btnX.Name = "btnX";
			btnX.Size = new Size(120, 30);
			btnX.TabIndex = 5;
			btnX.Text = "";
			// btnSave
			btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			btnSave.BackColor = Color.Transparent;
			btnSave.ButtonColor = 0;
			btnSave.ButtonSize = 0;
			btnSave.DialogResult = DialogResult.None;
			btnSave.Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			btnSave.ForeColor = Color.Black;
			btnSave.Location = new Point(110, 475);
			btnSave.Name = "btnSave";
			btnSave.Size = new Size(120, 30);
			btnSave.TabIndex = 4;
			btnSave.Text = "";
			btnSave.Click += new EventHandler(btnSave_Click);
			// ToolTip1
			ToolTip1.AutomaticDelay = 6000;
			ToolTip1.AutoPopDelay = 60000;
			ToolTip1.InitialDelay = 10;
			ToolTip1.IsBalloon = true;
			ToolTip1.ReshowDelay = 10;
			// ProstorKom
			AutoScaleBaseSize = new Size(7, 19);
			ClientSize = new Size(637, 523);
			Controls.Add(panel4);
			Controls.Add(panel3);
			Controls.Add(panel1);
			Controls.Add(btnX);
			Controls.Add(btnSave);
			Controls.Add(panel2);
			Font = new Font("", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			hlpDB.SetHelpNavigator(this, HelpNavigator.Topic);
			Name = "ProstorKom";
			hlpDB.SetShowHelp(this, true);
			StartPosition = FormStartPosition.CenterScreen;
			Text = "";
			Load += new EventHandler(ProstorKom_Load);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			ResumeLayout(false);
		}
	}
}
