namespace Altetro
{
    /// <summary>
    /// Choices of look that the controls share.
    /// </summary>
    public class Logic
    {
        /// <summary>
        /// The font family of the program's buttons.
        /// </summary>
        public string GetFontName()
        {
            return "Microsoft Sans Serif";
        }
    }
}
