/*
 * Shows a small dialog whose text box holds a PDF path, by default Knjizice.pdf in the current
 * year's archive directory, and opens that file in the configured PDF reader. The path is checked
 * and opened either when focus leaves the box or right after a file is picked with the find
 * button. A missing file raises a warning instead. Run shows the form modally and returns its
 * dialog result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Altetro {
  public class PdfDocs : System.Windows.Forms.Form {
    private System.ComponentModel.Container components = null;
    private ExitBtn btnCancel;
    private System.Windows.Forms.Label lNaziv;
    private System.Windows.Forms.Label labelFile;
    private System.Windows.Forms.TextBox txtFile;
    private FindBtn btnFind;
    private HelpProvider helpProvider;
    private String arhivaDir;
    public PdfDocs() {
      //
      // traženje gotovih PDF dokumenata u arhivi
      //
      InitializeComponent();
      Text = "Pregled i ispis knjižica u direktoriju " + User.Naziv + "/PDF";
      helpProvider.HelpNamespace = User.WebHelp + "PDF/html";
      // The two values are joined as they are, with no separator added, and the result is both the
      // default path base and the file dialog's starting folder.
      arhivaDir = User.Earhiva + User.Godina;
      txtFile.Text = arhivaDir + "\\Knjizice.pdf";
    }
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      this.btnCancel = new ExitBtn();
      this.helpProvider = new System.Windows.Forms.HelpProvider();
      this.lNaziv = new System.Windows.Forms.Label();
      this.labelFile = new System.Windows.Forms.Label();
      this.txtFile = new System.Windows.Forms.TextBox();
      this.btnFind = new FindBtn();
      this.SuspendLayout();
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(253, 93);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.ButtonSize = 1;
      this.btnCancel.TabIndex = 3;
      this.btnCancel.Text = "&Odustani";
      // 
      // lNaziv
      // 
      this.lNaziv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lNaziv.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.lNaziv.Location = new System.Drawing.Point(2, 0);
      this.lNaziv.Name = "Naslov";
      this.lNaziv.Size = new System.Drawing.Size(430, 30);
      this.lNaziv.TabIndex = 5;
      this.lNaziv.Text = "Odabir PDF dokumenta za pregled i ispis";
      this.lNaziv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // labelFile
      // 
      this.labelFile.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.labelFile.Location = new System.Drawing.Point(48, 48);
      this.labelFile.Name = "labelFile";
      this.labelFile.Size = new System.Drawing.Size(83, 19);
      this.labelFile.TabIndex = 12;
      this.labelFile.Text = "Dokument:";
      // 
      // txtFile
      // 
      this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFile.Location = new System.Drawing.Point(130, 45);
      this.txtFile.Name = "txtFile";
      this.txtFile.Size = new System.Drawing.Size(213, 26);
      this.txtFile.TabIndex = 11;
      this.txtFile.Leave += new System.EventHandler(this.txt_Fach);
      // 
      // btnFind
      // 
      this.btnFind.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.btnFind.Location = new System.Drawing.Point(343, 44);
      this.btnFind.Name = "btnFind";
      this.btnFind.TabIndex = 13;
      this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
      // 
      // PdfDocs
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(7, 19);
      this.ClientSize = new System.Drawing.Size(435, 146);
      this.Controls.Add(this.txtFile);
      this.Controls.Add(this.btnFind);
      this.Controls.Add(this.lNaziv);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.labelFile);
      this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
      this.Name = "PdfDocs";
      this.helpProvider.SetShowHelp(this, true);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Pregled i ispis PDF dokumenata";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    [STAThread]
    public static DialogResult Run() {
      PdfDocs f = new PdfDocs();
      return f.ShowDialog();
    }
    private void btnFind_Click(object o, EventArgs e) {
      OpenFileDialog f1 = new OpenFileDialog();
      f1.InitialDirectory = arhivaDir;
      f1.Filter = "PDF documents (*.pdf)|*.pdf|All    Files   (*.*)|*.*";
      if (DialogResult.OK == f1.ShowDialog() && f1.FileName.Length > 0) {
        txtFile.Text = f1.FileName;
        // Opens the chosen file at once, because focus is on the find button here and the Leave
        // handler would skip it anyway.
        txt_Fach();
      } else {
        txtFile.Focus();
      }
    }
    private void txt_Fach(object o, EventArgs e) {
      // Leaving the box by clicking Odustani or the find button must not open the reader or report a missing file.
      if (btnCancel.Focused || btnFind.Focused) return;
      txt_Fach();
    }
    private void txt_Fach() {
      String sFile = txtFile.Text;
      if (System.IO.File.Exists(sFile)) {
        // The path is wrapped in quotes so that a path with spaces reaches the reader as one
        // argument.
        System.Diagnostics.Process.Start(User.PdfReader, "\"" + sFile + "\"");
      } else {
        Javi.Poruka(Poruka.Upozorenje, sFile + "\nne postoji !");
      }
    }
  }
}
