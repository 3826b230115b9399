namespace MyExceptions
{
    // PlaUraDobFrm names this namespace in its usings; nothing of it is used there.
}

namespace Altetro
{
    /// <summary>
    /// The modes of a print button (PrintBtn.Mod): 0 prints, 1 shows the preview.
    /// </summary>
    public static class pBtnMode
    {
        public const int Print = 0, Preview = 1;
    }
}
