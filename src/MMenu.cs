/*
 * Holds the program's entry point and its main window. Main fills the identity fields on User,
 * stops if loading the configuration returns a negative value, checks the web, and then runs
 * MMenu. The form builds one MenuStrip from eight submenu objects and fills the shared User.Kpl
 * and User.KplNaziv tables, which other forms read by index. It also pushes a single ReadOnly flag
 * down to every submenu. StartProg runs only after the window has loaded.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Altetro;

namespace Altetro
{
    public class MMenu : Form
	{
		#region Dispose/Load
		private System.ComponentModel.Container components = null;
		private MenuStrip MsMain;
        private ToolStripMenuItem tsmDatoteke;
        private ToolStripMenuItem tsmUcitavanje;
        private ToolStripMenuItem tsmIzvjestaji;
        private ToolStripMenuItem tsmRadPar;
        private ToolStripMenuItem tsmAnaliza;
        private ToolStripMenuItem tsmIzvrsenje;
        private ToolStripMenuItem tsmPregledi;
        private ToolStripMenuItem tsmPostavke;
        private StatusStrip StsMain;
        private bool isReadOnly;
        private SetMenu tsiSet;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            User.ImePrograma = "Program";
            User.Ime = "Program";
            User.DataBase = "40Novi";
            User.Naziv = "Program";

            // A negative result ends Main before any window is created.
            if (ConfigData.GetCfgData() < 0)
                return;

            Web.CheckWeb();
            Application.Run(new MMenu());
        }

        #endregion

        /// <summary>
        /// Field initializers run before the constructor, so these submenus exist when
        /// InitializeComponent places them. SetMenu is created in the constructor instead because
        /// it takes the form as an argument.
        /// </summary>
        GkMenu tsiGk = new GkMenu();
        UraMenu tsiUra = new UraMenu();
        IzvestMenu tsiIzv = new IzvestMenu();
        PlanMenu tsiPln = new PlanMenu();
        PlaMenu tsiPla = new PlaMenu();
        KomMenu tsiKom = new KomMenu();
        OstaloMenu tsiOst = new OstaloMenu();

        public MMenu()
        {
			// Must come before InitializeComponent, which assigns tsiSet to tsmPostavke. Reversed,
			// tsmPostavke would be null when the strip is filled.
			tsiSet = new SetMenu(this);
			InitializeComponent();
			// Replaces the generic title set in InitializeComponent with one that includes
			// User.Ime.
			this.Text = "Smilović Financije - " + User.Ime + " - Menu";
            this.BackgroundImage = Udf.GetBitmapFromResx("logo", 0, 0);
            this.BackgroundImageLayout = ImageLayout.Stretch;

			SetYear.NowYear();		// godina pocetka G i RI

			if ( User.versionDownload )
				Web.NoteVersion();

			// Fills the account slots before any menu can open a form that reads them.
			PostaviPolja();

			TFdb.OnDiskTable();

			// Set after InitializeComponent, so every submenu exists when the flag is forwarded.
			this.ReadOnly = User.ReadOnly;
			AlarmOn.Run();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
                if ( components != null ) 
				   components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// The strip lists Izvršenje before Analiza, unlike the field order. The form opens
		/// centered and maximized, and its Load event is wired to start StartProg.
		/// </summary>
		private void InitializeComponent()
		{
            this.MsMain = new System.Windows.Forms.MenuStrip();
            this.tsmDatoteke = tsiGk;
            this.tsmUcitavanje = tsiUra;
            this.tsmIzvjestaji = tsiIzv;
            this.tsmRadPar = tsiPln;
            this.tsmAnaliza = tsiPla;
            this.tsmIzvrsenje = tsiKom;
            this.tsmPregledi = tsiOst;
            this.tsmPostavke = tsiSet;
            this.StsMain = new System.Windows.Forms.StatusStrip();
            this.MsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // MsMain
            // 
            this.MsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDatoteke,
            this.tsmUcitavanje,
            this.tsmIzvjestaji,
            this.tsmRadPar,
            this.tsmIzvrsenje,
            this.tsmAnaliza,
            this.tsmPregledi,
            this.tsmPostavke});
            this.MsMain.Location = new System.Drawing.Point(0, 0);
            this.MsMain.Name = "MsMain";
            this.MsMain.Size = new System.Drawing.Size(792, 24);
            this.MsMain.TabIndex = 3;
            // 
            // StsMain
            // 
            this.StsMain.Location = new System.Drawing.Point(0, 544);
            this.StsMain.Name = "StsMain";
            this.StsMain.ShowItemToolTips = true;
            this.StsMain.Size = new System.Drawing.Size(792, 22);
            this.StsMain.TabIndex = 2;
            this.StsMain.Text = "StsMain";
            // 
            // MMenu
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1000, 566);
            this.Controls.Add(this.StsMain);
            this.Controls.Add(this.MsMain);
            this.MainMenuStrip = this.MsMain;
            this.Name = "MMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smilović Financije - Menu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.KnjFiManMenu_Load);
            this.MsMain.ResumeLayout(false);
            this.MsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

    /// <summary>
    /// The setter forwards the same value to all eight submenus, and each one decides for itself
    /// which entries to disable.
    /// </summary>
    public bool ReadOnly
		{
			get
			{
				return isReadOnly;
			}
			set
			{
				isReadOnly = value;

			tsiGk.ReadOnly = isReadOnly;
			tsiUra.ReadOnly = isReadOnly;
			tsiIzv.ReadOnly = isReadOnly;
			tsiPln.ReadOnly = isReadOnly;
			tsiPla.ReadOnly = isReadOnly;
			tsiKom.ReadOnly = isReadOnly;
			tsiOst.ReadOnly = isReadOnly;
            tsiSet.ReadOnly = isReadOnly;
			}
		}


        #region Poziv programa
		/// <summary>
		/// Runs StartProg once the form has loaded, so it starts with the main window already
		/// created.
		/// </summary>
		private void KnjFiManMenu_Load(object sender, EventArgs e)
		{
			//******************* Poziv programa **********************
			StartProg.Run();
		}
        #endregion

		/// <summary>
		/// Writes fixed values into slots 1 to 69 of User.Kpl and, for most slots, a short label
		/// into User.KplNaziv. Several slots take User.Nula or User.Svi, and some labels copy their
		/// slot's value. Other code reads these by index (UraUpis uses slots 2, 9, 32, 33 and 35),
		/// so moving a value changes the accounts posted there.
		/// </summary>
		private void PostaviPolja()
		{
			User.Kpl[1] = "1018";
			User.KplNaziv[1] = "GOT";
			User.Kpl[2] = "23120";		// dobavljač
			User.KplNaziv[2] = "Dob.";
			User.Kpl[3] = "203";
			User.KplNaziv[3] = "BR3";
			User.Kpl[4] = "167";
			User.KplNaziv[4] = "BR4";
			User.Kpl[5] = "23210";
			User.KplNaziv[5] = "BD5";
			User.Kpl[6] = "169";
			User.KplNaziv[6] = "BH6";
			User.Kpl[7] = "169";
			User.KplNaziv[7] = "BP7";
			User.Kpl[8] = "520";
			User.KplNaziv[8] = User.Kpl[8];
			User.Kpl[9] = User.Nula;		// dob.po ul.računu 
			User.KplNaziv[9] = User.Kpl[9];
			User.Kpl[10] = "235";
			User.KplNaziv[10] = "PP10";
			User.Kpl[11] = "167";
			User.KplNaziv[11] = "DS11";
			User.Kpl[12] = "460";
			User.KplNaziv[12] = "PP12";
			User.Kpl[13] = "235";
			User.KplNaziv[13] = "PN13";
			User.Kpl[14] = "169";
			User.KplNaziv[14] = "DS14";
			User.Kpl[15] = User.Nula;
			User.KplNaziv[15] = "P15";
			User.Kpl[16] = "161";
			User.KplNaziv[16] = "Q16";
			User.Kpl[17] = "091";
			User.KplNaziv[17] = "DC17";
			User.Kpl[18] = "235";
			User.KplNaziv[18] = "R18";
			User.Kpl[19] = "589";
			User.KplNaziv[19] = "R19";
			User.Kpl[20] = "168";
			User.KplNaziv[20] = "20";
			User.Kpl[21] = "325";
			User.KplNaziv[21] = "R21";
			User.Kpl[22] = "593";
			User.KplNaziv[22] = "FS22";
			User.Kpl[23] = User.Svi;
			User.KplNaziv[23] = "PS23";
			User.Kpl[24] = "170";
			User.KplNaziv[24] = "PKR24";
			User.Kpl[25] = "169";
			User.KplNaziv[25] = "DPKNJ";
			User.Kpl[26] = "579";
			User.KplNaziv[26] = "DPBM";
			User.Kpl[27] = "421";
			User.KplNaziv[27] = "VALUTA";
			// Slots 28 to 39 get User.Nula and no label.
			User.Kpl[28] = User.Nula;
			User.Kpl[29] = User.Nula;
			User.Kpl[30] = User.Nula;
			User.Kpl[31] = User.Nula;
			User.Kpl[32] = User.Nula;
			User.Kpl[33] = User.Nula;
			User.Kpl[34] = User.Nula;
			User.Kpl[35] = User.Nula;
			User.Kpl[36] = User.Nula;
			User.Kpl[37] = User.Nula;
			User.Kpl[38] = User.Nula;
			User.Kpl[39] = User.Nula;
			User.Kpl[40] = "170";
			User.KplNaziv[40] = "SC24";
			User.Kpl[41] = "621";
			User.KplNaziv[41] = "621";
			User.Kpl[42] = "86";
			User.KplNaziv[42] = "DT11";
			User.Kpl[43] = "170";
			User.KplNaziv[43] = "DT2E";
			User.Kpl[44] = "686";
			User.KplNaziv[44] = "DT18";
			User.Kpl[45] = "686";
			User.KplNaziv[45] = "DD26";
			User.Kpl[46] = "383";
			User.KplNaziv[46] = User.Kpl[46];
			User.Kpl[47] = "386";
			User.KplNaziv[47] = "DA29";
			User.Kpl[48] = "601";
			User.KplNaziv[48] = "DK25";
			User.Kpl[49] = "";
			User.KplNaziv[49] = "PH30";
			User.Kpl[50] = "790";
			User.KplNaziv[50] = "793";
			User.Kpl[51] = "520";
			User.KplNaziv[51] = "DI51";
			User.Kpl[52] = "426";
			User.KplNaziv[52] = "DB39";
			User.Kpl[53] = "220";
			User.KplNaziv[53] = "DP34";
			User.Kpl[54] = "235";
			User.KplNaziv[54] = "Q54";
			User.Kpl[55] = "624";
			User.KplNaziv[55] = "624";
			User.Kpl[56] = "190";
			User.KplNaziv[56] = "890";
			User.Kpl[57] = User.Nula;
			User.Kpl[58] = User.Nula;
			User.Kpl[59] = User.Nula;
			User.Kpl[60] = "656";
			User.KplNaziv[60] = "M60";;
			User.Kpl[61] = "57";
			User.KplNaziv[61] = "Q61";
			User.Kpl[62] = "230";
			User.KplNaziv[62] = "Q62";
			User.Kpl[63] = "218";
			User.KplNaziv[63] = "Q63";
			User.Kpl[64] = "";
			User.KplNaziv[64] = "Q64";
			User.Kpl[65] = "230";
			User.KplNaziv[65] = "Q65";
			User.Kpl[66] = User.Nula;
			User.Kpl[67] = "620";
			User.KplNaziv[67] = "Q67";
			User.Kpl[68] = User.Nula;
			User.Kpl[69] = "24160";
			User.KplNaziv[69] = "SCR29";
		}

		/// <summary>
		/// Loads the named object from this assembly's Altetro.Datoteke.Opcina resources and casts
		/// it to Image. A name that is not found gives null.
		/// </summary>
		public static Image GetImageFromOpcinaLogo(string imgName)
		{
			Assembly objAssem = Assembly.GetExecutingAssembly();
			ResourceManager objResourceManager;
            objResourceManager = new ResourceManager("Altetro.Datoteke.Opcina", objAssem);
			return (Image) objResourceManager.GetObject(imgName);
		}
	}
}
