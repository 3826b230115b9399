/*
 * Paints a Label's text with a linear gradient brush instead of solid ForeColor. The two setters
 * call Invalidate, so a change of Angle or BlendColor repaints at once. OnPaint maps TextAlign
 * onto a StringFormat so the gradient text keeps the label's alignment. It does not call the base
 * OnPaint, so the solid-colour text is not drawn underneath.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Altetro
{
    /// <summary>
    /// Label whose text is painted in a gradient from ForeColor to BlendColor, running at Angle
    /// degrees.
    /// </summary>
    public class GradientLabel : Label
    {
        private float _Angle;
        private Color _BlendColor = Color.White;

        public float Angle { get { return _Angle; } set { _Angle = value; Invalidate(); } }
        public Color BlendColor { get { return _BlendColor; } set { _BlendColor = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            // An empty rectangle is skipped because LinearGradientBrush cannot be built on a zero
            // width or height.
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0) return;
            StringFormat sf = new StringFormat();
            int a = (int)TextAlign;
            // ContentAlignment: 1,2,4 top, 16,32,64 middle, 256,512,1024 bottom; left, center, right.
            sf.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            // Example: MiddleRight is 64. 64 & 0x111 and 64 & 0x222 are both 0, so it aligns Far;
            // 64 is not below 16 but is below 256, so it is centred vertically.
            sf.LineAlignment = a < 16 ? StringAlignment.Near : a < 256 ? StringAlignment.Center : StringAlignment.Far;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, ForeColor, _BlendColor, _Angle))
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, sf);
        }
    }
}
