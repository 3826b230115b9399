namespace Altetro
{
    /// <summary>
    /// Where the mouse stands towards a MyButton, which draws itself by it.
    /// </summary>
    public enum MouseState { Leave, Enter, Down }
}
