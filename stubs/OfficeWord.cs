// Stand-in for Microsoft Office Word (Microsoft.Office.Interop.Word), a host program that is not
// here: the members UdrugaUgovor calls. A document is kept as its text; Find.Execute replaces in
// it, SaveAs2 writes it to the file named, and every saved document stays in Application.Saved
// so that a test can read what was written.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
  public enum WdSaveFormat { wdFormatDocument = 0, wdFormatDocumentDefault = 16 }

  public class Application
  {
    public static readonly List<KeyValuePair<string, string>> Saved = new List<KeyValuePair<string, string>>();
    internal Document Active;
    public Documents Documents { get; }
    public Selection Selection { get; }
    public Application() { Documents = new Documents(this); Selection = new Selection(this); }
    public void Quit() { Active = null; }
  }

  public class Documents
  {
    readonly Application app;
    internal Documents(Application a) { app = a; }
    public Document Open(string fileName)
    {
      app.Active = new Document { Text = File.ReadAllText(fileName) };
      return app.Active;
    }
  }

  public class Document
  {
    public string Text = "";
    public void SaveAs2(object fileName, object fileFormat)
    {
      File.WriteAllText(fileName.ToString(), Text);
      Application.Saved.Add(new KeyValuePair<string, string>(fileName.ToString(), Text));
    }
    public void Close() { }
  }

  public class Selection
  {
    public Find Find { get; }
    internal Selection(Application a) { Find = new Find(a); }
  }

  public class Find
  {
    readonly Application app;
    internal Find(Application a) { app = a; }
    public bool Execute(object findText, object matchCase, object matchWholeWord, object matchWildcards,
      object matchSoundsLike, object matchAllWordForms, object forward, object wrap, object format,
      object replaceWith, object replace, object matchKashida, object matchDiacritics,
      object matchAlefHamza, object matchControl)
    {
      if (app.Active == null || !app.Active.Text.Contains(findText.ToString())) return false;
      app.Active.Text = app.Active.Text.Replace(findText.ToString(), replaceWith.ToString());
      return true;
    }
  }
}
