/*
 * Builds the "Postavke" drop-down menu. Each item either opens one settings or tools dialog
 * through its static Run method or exits the application. The owning MMenu is kept only to pass to
 * the year dialog. The ReadOnly property disables the parameter item and the system-check item
 * together, while the other items stay usable.
 */
using System;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Altetro
{
   public class SetMenu : ToolStripMenuItem
   {
      public  ToolStripMenuItem miSetUserId;
      public  ToolStripMenuItem miSetYear;
      private ToolStripMenuItem miSettings;
      private ToolStripMenuItem miSetOpers;
      private ToolStripMenuItem miSetUpDate;
      private ToolStripMenuItem miStartSelect;
      private ToolStripMenuItem miQuit;
      private MMenu RefMenu;
      private bool readOnlyMenu;

      public SetMenu(MMenu refMenu)
      {
         miSetUserId   = new ToolStripMenuItem();
         miSetYear     = new ToolStripMenuItem();
         miSettings   = new ToolStripMenuItem();
         miSetOpers   = new ToolStripMenuItem();
         miSetUpDate  = new ToolStripMenuItem();
         miStartSelect = new ToolStripMenuItem();
         miQuit        = new ToolStripMenuItem();

         RefMenu = refMenu;

         // The order in AddRange fixes the display order, not the order in which the texts are set
         // below, so the system check appears before the version check.
         this.DropDownItems.AddRange(new ToolStripItem[] {miSetUserId, miSetYear, miSettings, miSetOpers,
                                miSetUpDate, miStartSelect, miQuit });
         this.Text = "&Postavke" ;

         miSetUserId.Text = "Učesnik" ;
         miSetUserId.Click += new System.EventHandler(miSetUserId_Click);
         // Starts hidden. Like miSetYear, it is public and so can be reached from outside the
         // class.
         miSetUserId.Visible=false;

         miSetYear.Text = "Godina";
         miSetYear.Click += new System.EventHandler(miSetYear_Click);

         miSettings.Text = "Ažuriranje parametara";
         miSettings.Click += new System.EventHandler(miSettings_Click);

         miSetUpDate.Text = "Provera verzije programa";
         miSetUpDate.Click += new System.EventHandler(miSetUpDate_Click);

         miSetOpers.Text = "Provera operativnog sistema";
         miSetOpers.Click += new System.EventHandler(miSetOpers_Click);

         miStartSelect.Text = "Pregled podataka";
         miStartSelect.Click += new System.EventHandler(miStartSelect_Click);

         miQuit.Text = "Izlaz";
         miQuit.Image = Udf.GetImageFromResx("Altetro.BRZPRG.ICO"); 
         miQuit.Click += new System.EventHandler(miQuit_Click);

      }

      /// <summary>
      /// Setting ReadOnly to true disables the parameter and system-check items, and setting it to
      /// false re-enables them. The field starts false, so both items are enabled until the
      /// property is set.
      /// </summary>
      public bool ReadOnly   
      {
          get {return readOnlyMenu;}

          set {
              readOnlyMenu      = value;
              miSettings.Enabled  = !readOnlyMenu;
              miSetOpers.Enabled = !readOnlyMenu;
          }
      }


      private void miSetUserId_Click(object sender, System.EventArgs e)
      {
      }

      private void miSetYear_Click(object sender, System.EventArgs e)
      {
         // The year dialog receives the owning menu; it is the only handler that does.
         SetYear.Run(RefMenu);
      }

      private void miSettings_Click(object sender, System.EventArgs e)
      {
         SetUser.Run();
      }

      private void miSetOpers_Click(object sender, System.EventArgs e)
      {
         SetOper.Run();
      }

      private void miSetUpDate_Click(object sender, System.EventArgs e)
      {
         SetVer.Run();
      }

      private void miStartSelect_Click(object sender, System.EventArgs e)
      {
         StartProg.Run();
      }

      private void miQuit_Click(object sender, System.EventArgs e)
      {
         // Application.Exit closes every open form of the application and ends its message loops.
         Application.Exit();
      }

   }
}
