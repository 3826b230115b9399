namespace Altetro
{
    /// <summary>
    /// Search of the post offices; returns the chosen postal code.
    /// </summary>
    public class PostaTrazi : BaseTrazi
    {
        public PostaTrazi()
        {
            Novi = false;
            Dv = new MPosta().Dv;
            Naslov.Text = "Pošte";
            Grid.ColArray = new string[] { "Posta", "Naziv" };
        }

        public static string Run()
        {
            PostaTrazi dlg = new PostaTrazi();
            dlg.ShowDialog();
            return dlg.RetValue;
        }
    }
}
