/*
 * Builds a set of WinForms controls: a custom-painted rounded button with its preset subclasses, a
 * type-ahead combo box, an owner-drawn combo box, a balloon tooltip, a static rounded-rectangle
 * path builder and a picture box that binds its image as bytes. MyButton's mouse and focus
 * handlers set MState and ImageIndex and then invalidate, and OnPaint reads both to pick a
 * gradient and one of two images. FillImageList fills that image list, so a subclass calls it in
 * its constructor, because OnPaint indexes ButtonImg.Images on every paint. MyPictureBox keeps
 * Image and the JPEG bytes in RawData in step, and on a failed decode it stores a placeholder
 * picture instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Data;
using System.Management;
using FirebirdSql.Data.FirebirdClient;
using System.Drawing.Drawing2D;
using System.IO;
using Array = System.Array;

namespace Altetro
{
  /// <summary>
  /// Values of MyButton.ButtonSize: Mini (1) is the small button.
  /// </summary>
  public static class ButtonSize
  {
    /// <summary>
    /// MyButton.ButtonSize only reacts to the value 1; any other value just repaints.
    /// </summary>
    public const int Normal = 0, Mini = 1;
  }

  /// <summary>
  /// Implements IButtonControl, so a form can use it as its accept or cancel button, and a click
  /// copies DialogResult onto the owning form.
  /// </summary>
  [Description("Text")]
  public class MyButton : Control, IButtonControl
  {
    /// <summary>
    /// OnPaint maps Leave to colEn2, Enter to colOn2 and Down to colOn1 as the top colour of a
    /// gradient that fades to white.
    /// </summary>
    MouseState MState;
    RoundedRectangleF RRect;
    /// <summary>
    /// The constructor sets the blue palette, and ButtonColor = 1 replaces all four colours with
    /// the yellow one.
    /// </summary>
    Color BorderCol, colOn1, colOn2, colEn2;
    private DialogResult dialogResult;
    protected ImageList ButtonImg;
    protected int ImageIndex;
    Rectangle ImgRect;
    int title;
    /// <summary>
    /// Corner radius handed to RoundedRectangleF, so each corner arc is twice this wide (14 px at
    /// the default 7).
    /// </summary>
    int strength = 7;
    /// <summary>
    /// Only the enabled state checks this before drawing the border; the disabled state always
    /// draws it.
    /// </summary>
    bool blueScheme = true;
    int size;
    int ButtonBorderThickness = 2;
    bool isDefault = true;

    public MyButton()
    {
      // 18×18 matches ImgRect, so images are drawn at their own size.
      ButtonImg = new ImageList {ImageSize = new Size(18, 18)};
      Size = new Size(120, 30);
      ImgRect = new Rectangle(6, 6, 18, 18);
      Font =
        new Font((new Logic()).GetFontName(), 12.0f, FontStyle.Regular, GraphicsUnit.Point, ((Byte) (238)));

      BorderCol = Color.FromArgb(107, 189, 189);
      colOn2 = Color.FromArgb(100, 200, 255);
      colEn2 = Color.FromArgb(220, 250, 255);
      colOn1 = Color.FromArgb(160, 225, 255);

      // OnPaint rebuilds this path from the current Width and Height, so this first path only
      // holds until the first paint.
      RRect = new RoundedRectangleF(Width, Height, strength, 0, 0);
      // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer send all drawing through OnPaint
      // into a buffer. SupportsTransparentBackColor must be set before the next line, because
      // WinForms rejects a transparent BackColor without it.
      SetStyle(ControlStyles.UserPaint |
        ControlStyles.ResizeRedraw |
        ControlStyles.SupportsTransparentBackColor |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.OptimizedDoubleBuffer, true);
      BackColor = Color.Transparent;
      ForeColor = Color.Black;

      MState = MouseState.Leave;
    }

    /// <summary>
    /// Only 1 changes the palette, and no branch restores blue, so after 1 the colours stay yellow
    /// whatever is set next.
    /// </summary>
    public int ButtonColor
    {
      get { return title; }
      set
      {
        title = value;
        if (title == 1)
        {
          BorderCol = Color.FromArgb(255, 200, 100);
          colOn2 = Color.FromArgb(255, 235, 0);
          colEn2 = Color.FromArgb(255, 250, 205);
          colOn1 = Color.FromArgb(255, 232, 102);
        }
        Invalidate();
      }
    }

    /// <summary>
    /// Value 1 gives radius 6, a 100×25 button and the image at (4,4). Other values leave size,
    /// radius and image position as they are.
    /// </summary>
    public int ButtonSize
    {
      get { return size; }
      set
      {
        size = value;
        if (size == 1)
        {
          strength = 6;
          Size = new Size(100, 25);
          ImgRect = new Rectangle(4, 4, 18, 18);
        }

        Invalidate();
      }
    }

    /// <summary>
    /// Name + "ON1" becomes index 0, the resting image, and Name + "ON2" becomes index 1, the
    /// pressed image, matching the ImageIndex values set on mouse up and down; for example "Prn"
    /// loads PrnON1 and PrnON2.
    /// </summary>
    protected void FillImageList(string Name)
    {
      ButtonImg.Images.Add(Udf.GetImageFromResx(Name + "ON1"));
      ButtonImg.Images.Add(Udf.GetImageFromResx(Name + "ON2"));
    }
    protected override void OnPaint(PaintEventArgs e)
    {
      e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

      RRect = new RoundedRectangleF(Width, Height, strength, 0, 0);

      e.Graphics.FillRectangle(Brushes.Transparent, ClientRectangle);
      var rect = new Rectangle(0, 0, Width, Height);
      // Same size as the client area, but shifted 10 px right, so centred text moves right to
      // clear the image: on a 120 px button the text centre lands at 70 instead of 60.
      var rect2 = new Rectangle(ClientRectangle.X + 10, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);

      if (Enabled)
      {
        if (MState == MouseState.Leave)
        {
          // An angle of 90° runs the gradient from the colour at the top down to white at the
          // bottom.
          using (LinearGradientBrush lgbBtn = new LinearGradientBrush(rect, colEn2, Color.White, 90f))
          {
            e.Graphics.FillPath(lgbBtn, RRect.Path);
          }
        }
        else if (MState == MouseState.Enter)
        {
          using (LinearGradientBrush lgbBtn = new LinearGradientBrush(rect, colOn2, Color.White, 90f))
          {
            e.Graphics.FillPath(lgbBtn, RRect.Path);
          }
        }
        else if (MState == MouseState.Down)
        {
          using (LinearGradientBrush lgbBtn = new LinearGradientBrush(rect, colOn1, Color.White, 90f))
          {
            e.Graphics.FillPath(lgbBtn, RRect.Path);
          }
        }
        if (blueScheme)
        {
          using (Pen pen = new Pen(BorderCol, ButtonBorderThickness))
          {
            // The border uses a new path with the same geometry as RRect, disposed right after
            // drawing.
            using (GraphicsPath roundRect = new RoundedRectangleF(Width, Height, strength, 0, 0).Path)
            {
              e.Graphics.DrawPath(pen, roundRect);
            }
          }
        }
      }

      else
      {
        // When disabled, MState is ignored and a grey gradient with a border is drawn.
        Color colDis = Color.FromArgb(210, 210, 210);
        using (LinearGradientBrush lgbBtn = new LinearGradientBrush(rect, colDis, Color.White, 90f))
        {
          e.Graphics.FillPath(lgbBtn, RRect.Path);
          e.Graphics.DrawPath(new Pen(BorderCol, ButtonBorderThickness), RRect.Path);
        }
      }


      // Drawn after the background and before the text, so the text sits on top of the image.
      e.Graphics.DrawImage(ButtonImg.Images[ImageIndex], ImgRect);

      var stringFormat = new StringFormat();
      stringFormat.LineAlignment = StringAlignment.Center;
      stringFormat.Alignment = StringAlignment.Center;
      // The using disposes the StringFormat created just above.
      using (StringFormat SF = stringFormat)
      using (Brush drawBrush = new SolidBrush(ForeColor))
      {
        e.Graphics.DrawString(Text, Font, drawBrush, rect2, SF);
      }
      base.OnPaint(e);
    }
    /// <summary>
    /// Right-button clicks stop here, so MouseClick handlers never see them.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right) return;
      base.OnMouseClick(e);
    }
    protected override void OnClick(EventArgs e)
    {
      // ToString on an EventArgs subclass returns its type name, so this detects a mouse-driven
      // click. Space-key clicks (KeyPressEventArgs) and PerformClick (EventArgs.Empty) skip the
      // focus call.
      if (e.ToString() == ("System.Windows.Forms.MouseEventArgs"))
      {
        if (((MouseEventArgs) e).Button == MouseButtons.Right) return;
        Focus();
      }
      var par = FindForm();
      // This runs before Click handlers. Left at its default of None it does not close a modal
      // form, and ExitBtn's Cancel does.
      if (par != null) par.DialogResult = dialogResult;
      base.OnClick(e);
    }
    protected override void OnEnabledChanged(EventArgs e)
    {
      Invalidate();
      base.OnEnabledChanged(e);
    }
    protected override void OnResize(EventArgs e)
    {
      Invalidate();
      base.OnResize(e);
    }
    protected override void OnMouseEnter(EventArgs e)
    {
      MState = MouseState.Enter;
      base.OnMouseEnter(e);
      Invalidate();
    }
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      // Space goes through OnClick with the KeyPressEventArgs, so the form's DialogResult is set
      // just as for a left click.
      if (e.KeyChar == (char) Keys.Space) OnClick(e);
      base.OnKeyPress(e);
    }
    protected override void OnMouseLeave(EventArgs e)
    {
      // While the button has focus it keeps the hover look after the pointer leaves; OnLeave
      // resets it when focus moves on.
      if (Focused) return;
      MState = MouseState.Leave;
      base.OnMouseLeave(e);
      Invalidate();
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
      // Capture is dropped at once, so this control does not keep the mouse while the button is
      // down.
      Capture = false;
      MState = MouseState.Down;
      base.OnMouseDown(e);
      ImageIndex = 1;
      Invalidate();
    }
    protected override void OnMouseUp(MouseEventArgs e)
    {
      // A press becomes hover again unless the pointer has already left, in which case
      // OnMouseLeave has set Leave.
      if (MState != MouseState.Leave) MState = MouseState.Enter;
      base.OnMouseUp(e);
      ImageIndex = 0;
      Invalidate();
    }
    protected override void OnEnter(EventArgs e)
    {
      if (MState != MouseState.Enter) MState = MouseState.Enter;
      base.OnEnter(e);
      Invalidate();
    }
    protected override void OnLeave(EventArgs e)
    {
      if (MState != MouseState.Leave) MState = MouseState.Leave;
      base.OnLeave(e);
      Invalidate();
    }
    public override Color ForeColor
    {
      get { return base.ForeColor; }
      set
      {
        base.ForeColor = value;
        Invalidate();
      }
    }
    public DialogResult DialogResult
    {
      get { return dialogResult; }
      set
      {
        // A value outside the DialogResult enum is ignored and the previous value stays.
        if (Enum.IsDefined(typeof(DialogResult), value))
        {
          dialogResult = value;
        }
      }
    }
    public void NotifyDefault(bool value)
    {
      if (isDefault != value)
      {
        isDefault = value;
      }
    }
    /// <summary>
    /// Runs only when CanSelect is true. It goes through OnClick without changing focus, yet still
    /// sets the form's DialogResult.
    /// </summary>
    public void PerformClick()
    {
      if (CanSelect)
      {
        OnClick(EventArgs.Empty);
      }
    }
  }

  /// <summary>
  /// Builds a closed path from four corner arcs of diameter 2 × radius. The right and bottom arcs
  /// sit 1 px in so the outline stays inside the control. For 120×30 with radius 7: diameter 14,
  /// right arcs at x = 105, bottom arcs at y = 15.
  /// </summary>
  public class RoundedRectangleF
  {
    private readonly GraphicsPath Rounded;
    private readonly float X;
    private readonly float Y;
    private readonly float Width;
    private readonly float Height;
    private readonly float Diameter;

    public RoundedRectangleF(float width, float height, float radius, float x = 0, float y = 0)
    {
      X = x;
      Y = y;
      Width = width;
      Height = height;
      Diameter = 2 * radius;
      Rounded = new GraphicsPath();
      var TopLeftArc = new RectangleF(x, y, Diameter, Diameter);
      var TopRightArc = new RectangleF(width - Diameter - 1, y, Diameter, Diameter);
      var BottomLeftArc = new RectangleF(x, height - Diameter - 1, Diameter, Diameter);
      var BottomRightArc = new RectangleF(width - Diameter - 1, height - Diameter - 1, Diameter, Diameter);

      // Arcs are added clockwise from the left side. GraphicsPath joins consecutive arcs with
      // straight edges, and CloseAllFigures adds the left edge back to the start.
      Rounded.AddArc(TopLeftArc, 180, 90);
      Rounded.AddArc(TopRightArc, 270, 90);
      Rounded.AddArc(BottomRightArc, 0, 90);
      Rounded.AddArc(BottomLeftArc, 90, 90);
      Rounded.CloseAllFigures();
    }
    public GraphicsPath Path
    {
      get { return Rounded; }
    }
  }

  /// <summary>
  /// Has two modes: Mod 0 prints with the btnPrn images and Mod 1 previews with the btnPrv images.
  /// A right click toggles between them unless Simplex is set.
  /// </summary>
  public class PrintBtn : MyButton
  {
    private int mod;
    private ImageList btnPrn;
    private ImageList btnPrv;
    public MyToolTip toolTip1;
    private bool simplex = false;
    private string printText = "Print";
    private string previType = "Preview";

    public PrintBtn()
    {
      Text = "Print";
      FillImageList("Prn");
      // Keeps a reference to the list the base filled, so Mod can switch back to it after using
      // btnPrv.
      btnPrn = ButtonImg;
      btnPrv = new ImageList {ImageSize = new Size(18, 18)};
      StartPrevImg();

      toolTip1 = new MyToolTip();
      toolTip1.SetToolTip(this, "Smart print.. desni klik za instant Print.");

      MouseUp += PrintBtn_MouseUp;
    }

    /// <summary>
    /// Raised from base.OnMouseUp inside MyButton.OnMouseUp, which then sets ImageIndex to 0
    /// anyway.
    /// </summary>
    void PrintBtn_MouseUp(Object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right && !simplex)
      {
        // Flips 0 to 1, and any positive value (1, or say 5) to 0.
        Mod = (Mod > 0 ? 0 : 1);
        return;
      }
      else ImageIndex = 0;
    }

    [Category("Configurations")]
    [Description("Postavljanje tastera na default 0 = Print ili 1 = Prew.")]
    public int Mod
    {
      get { return mod; }
      set
      {
        // While Simplex is true every write is dropped, so the mode stays as it was when Simplex
        // was set.
        if (simplex) return;
        // Text is copied from PrintText or PreviewText only here, so changing those later shows up
        // only at the next Mod assignment.
        mod = value;
        if (mod == 0)
        {
          Text = printText;
          ButtonImg = btnPrn;
          ImageIndex = 0;
          BackColor = SystemColors.Control;
        }
        else
        {
          Text = previType;
          ImageIndex = 0;
          ButtonImg = btnPrv;
          BackColor = Color.WhiteSmoke;
        }
      }
    }

    [Category("Configurations")]
    [Description("Definira dali je taster samo Print (true) ili ima i Preview.")]
    public bool Simplex
    {
      get { return simplex; }
      set
      {
        simplex = value;
        if (simplex) toolTip1.SetToolTip(this, "");
        else toolTip1.SetToolTip(this, "Smart print.. desni klik za instant Print.");
      }
    }
    /// <summary>
    /// The preview list shares PrnON1 as its resting image (index 0) and uses PrvON2 when pressed
    /// (index 1).
    /// </summary>
    private void StartPrevImg()
    {
      btnPrv.Images.Add(Udf.GetBitmapFromResx("PrnON1", 0, 0));
      btnPrv.Images.Add(Udf.GetBitmapFromResx("PrvON2", 0, 0));
    }

    [Category("Configurations")]
    [Description("Natpis na tasteru kada je u Print modu.")]
    public string PrintText
    {
      get { return printText; }
      set { printText = value; }
    }

    [Category("Configurations")]
    [Description("Natpis na tasteru kada je u Prview modu.")]
    public string PreviewText
    {
      get { return previType; }
      set { previType = value; }
    }
  }

  /// <summary>
  /// Cancel makes a click close a modal owner form with DialogResult.Cancel; the images come from
  /// the keys PrvONON1 and PrvONON2.
  /// </summary>
  public class ExitBtn : MyButton
  {
    public ExitBtn()
    {
      Text = "Exit";
      FillImageList("PrvON");
      DialogResult = DialogResult.Cancel;
    }
  }

  /// <summary>
  /// No DialogResult is set, so a click puts None on the form and leaves it open.
  /// </summary>
  public class SaveBtn : MyButton
  {
    public SaveBtn()
    {
      Text = "Save";
      FillImageList("OKON");
    }
  }

  public class ProcesBtn : MyButton
  {
    public ProcesBtn()
    {
      FillImageList("OKON");
      Text = "Proces";
    }
  }

  /// <summary>
  /// A plain Button with a background image, not a MyButton, so none of the custom painting
  /// applies.
  /// </summary>
  public class FindBtn : Button
  {
    public FindBtn()
    {
      Size = new Size(31, 28);
      BackgroundImage = Udf.GetImageFromResx("find24");
    }
  }
  [ToolboxBitmap(typeof(ComboBox))]
  public class ComboFindItem : ComboBox
  {
    /// <summary>
    /// Holds the last completed text; when typing matches no item it is restored, and it is null
    /// until the first match.
    /// </summary>
    private string lastTxt;
    private int startIt = 1;

    public ComboFindItem()
    {
      KeyUp += ComboFindItem_KeyUp;
    }

    [Description("Početni item za traženje")]
    [Category("Appearance")]
    [DefaultValue(1)]
    public int StartIt
    {
      get { return startIt; }
      set { startIt = value; }
    }
    private void ComboFindItem_KeyUp(object sender, KeyEventArgs e)
    {
      // Only a letter key (A-Z) runs the search; Backspace, the arrows and the rest leave the text
      // as the key left it.
      if ((int) e.KeyCode < 65 || (int) e.KeyCode > 90) return;
      string txt = Text;
      // Items before StartIt are skipped; an item is compared by the text the box shows for it.
      for (int i = startIt; i < Items.Count; i++)
      {
        string currentItem = GetItemText(Items[i]);
        // This is a case-insensitive prefix test: typed "ba" plus "nana" from "Banana" gives
        // "BANANA" on both sides.
        if (txt.Length <= currentItem.Length &&
            (string.Concat(txt, currentItem.Substring(txt.Length)).ToUpper() == currentItem.ToUpper()))
        {
          // The item's own casing replaces the typed text, and the completed tail is selected so
          // the next letter overwrites it: "ba" leaves "Banana" with start 2 and length 4.
          SelectedIndex = i;
          Text = currentItem;
          SelectionStart = txt.Length;
          SelectionLength = Text.Length - txt.Length;
          lastTxt = Text;
          return;
        }
      }
      // With no match, the last letter is rejected: for lastTxt "Banana" and typed "bax", the
      // start is 2 and the length 6 - 3 + 1 = 4.
      SelectedIndex = startIt < Items.Count ? startIt : -1;
      Text = lastTxt;
      SelectionStart = Math.Max(txt.Length - 1, 0);
      // Before any match lastTxt is null, and a typed text longer than lastTxt gives a negative
      // length; both throw and end with length 0.
      try { SelectionLength = lastTxt.Length - txt.Length + 1; }
      catch { SelectionLength = 0; }
    }
  }

  /// <summary>
  /// Each item takes a variable height. The DataSource must be a DataView with the id in column 0
  /// and the text in column 1, since both handlers cast to it.
  /// </summary>
  [ToolboxBitmap(typeof(ComboBox))]
  public class LargeComboBox : ComboBox
  {
    public LargeComboBox()
    {
      FormattingEnabled = true;
      DrawMode = DrawMode.OwnerDrawVariable;
      DrawItem += new DrawItemEventHandler(ComboBox1_DrawItem);
      MeasureItem += new MeasureItemEventHandler(ComboBox1_MeasureItem);
    }

    private void ComboBox1_MeasureItem(object sender, MeasureItemEventArgs e)
    {
      var dataView = (DataView) ((ComboBox) sender).DataSource;
      string iDs = dataView[e.Index][0].ToString();
      string txt = dataView[e.Index][1].ToString();

      SizeF sizeF;
      sizeF = new SizeF();
      sizeF = e.Graphics.MeasureString(txt, Font);
      // The id is estimated at 7 px per character. For id "1234" ipath is 14, so on a 300 px box
      // fwidth is 261.
      int ipath = iDs.Length * 7 - 14;
      int fwidth = Width - ipath - 25;

      // The line count is truncated: 500 px of text over 261 px gives 1 line, so at 18 px a line
      // the height is 34. Text narrower than fwidth gives 0 lines and a height of 16.
      e.ItemHeight = (int) (sizeF.Width / fwidth) * (int) sizeF.Height + 16;
    }

    private void ComboBox1_DrawItem(object sender, DrawItemEventArgs e)
    {
      var dataView = (DataView) ((ComboBox) sender).DataSource;

      string iDs = dataView[e.Index][0].ToString();
      string txt = dataView[e.Index][1].ToString();

      e.DrawBackground();
      // The text starts after the id column: 7 px per id character plus 14, so 42 px for "1234".
      int ipath = iDs.Length * 7 + 20 - 6;
      e.Graphics.DrawString(iDs, e.Font, Brushes.Black, new RectangleF(
                                                          e.Bounds.X + 5, e.Bounds.Y + (e.Bounds.Height / 2) - 8,
                                                          iDs.Length * 7 + 20 - 6, e.Bounds.Height));
      // DrawString wraps the text inside this rectangle, which is what the wrapped height from
      // MeasureItem allows for.
      e.Graphics.DrawString(txt, e.Font, Brushes.Black, new RectangleF(e.Bounds.X + ipath, e.Bounds.Y,
                                                                        e.Bounds.Width - 25, e.Bounds.Height));
      e.DrawFocusRectangle();
    }
  }

  public class MyToolTip : ToolTip
  {
    public MyToolTip()
    {
      UseAnimation = true;
      AutoPopDelay = 6000;
      // Setting AutomaticDelay resets the other delays: AutoPopDelay becomes 60000, InitialDelay
      // 6000 and ReshowDelay 1200. The next two lines then bring InitialDelay and ReshowDelay down
      // to 10, while AutoPopDelay stays 60000.
      AutomaticDelay = 6000;
      InitialDelay = 10;
      ReshowDelay = 10;
      IsBalloon = true;
      OwnerDraw = false;
    }

    /// <summary>
    /// Applies the same settings as the parameterless constructor.
    /// </summary>
    public MyToolTip(IContainer Cont)
    {
      UseAnimation = true;
      AutoPopDelay = 6000;
      AutomaticDelay = 6000;
      InitialDelay = 10;
      ReshowDelay = 10;
      IsBalloon = true;
      OwnerDraw = false;
    }
  }

  /// <summary>
  /// Used only as a holder for the static Create overloads.
  /// </summary>
  public abstract class RoundedRectangle
  {
    #region Corners

    /// <summary>
    /// Flag values, so corners combine with |, and Create tests each one with &amp;.
    /// </summary>
    public enum RectangleCorners
    {
      None = 0,
      TopLeft = 1,
      TopRight = 2,
      BottomLeft = 4,
      BottomRight = 8,
      All = TopLeft | TopRight | BottomLeft | BottomRight,
    };

    #endregion

    #region Create
    /// <summary>
    /// Creates the outline of a rounded rectangle.
    /// </summary>
    /// <param name="x">X-coordinate.</param>
    /// <param name="y">Y-coordinate.</param>
    /// <param name="width">Rectangle width.</param>
    /// <param name="height">Rectangle height.</param>
    /// <param name="corners">The corners that are to be rounded.</param>
    /// <returns>The graphics path of the rounded rectangle.</returns>
    public static GraphicsPath Create(
     int x, int y,
     int width, int height,
     int radius, RectangleCorners corners)
    {
      // For x=0, y=0, w=100, h=40, r=5: xw=100, yh=40, xwr=95, yhr=35, xr=5, yr=5, r2=10, xwr2=90,
      // yhr2=30.
      int xw = x + width;
      int yh = y + height;
      int xwr = xw - radius;
      int yhr = yh - radius;
      int xr = x + radius;
      int yr = y + radius;
      int r2 = radius * 2;
      int xwr2 = xw - r2;
      int yhr2 = yh - r2;

      GraphicsPath p = new GraphicsPath();
      p.StartFigure();

      //Top Left Corner
      if ((RectangleCorners.TopLeft & corners) == RectangleCorners.TopLeft)
        p.AddArc(x, y, r2, r2, 180, 90);
      else
      {
        // A square corner is drawn as two lines through the corner point, ending where the next
        // edge begins, so the outline stays continuous clockwise.
        p.AddLine(x, yr, x, y);
        p.AddLine(x, y, xr, y);
      }

      //Top Edge
      p.AddLine(xr, y, xwr, y);

      //Top Right Corner
      if ((RectangleCorners.TopRight & corners) == RectangleCorners.TopRight)
        p.AddArc(xwr2, y, r2, r2, 270, 90);
      else
      {
        p.AddLine(xwr, y, xw, y);
        p.AddLine(xw, y, xw, yr);
      }

      //Right Edge
      p.AddLine(xw, yr, xw, yhr);

      //Bottom Right Corner
      if ((RectangleCorners.BottomRight & corners) == RectangleCorners.BottomRight)
        p.AddArc(xwr2, yhr2, r2, r2, 0, 90);
      else
      {
        p.AddLine(xw, yhr, xw, yh);
        p.AddLine(xw, yh, xwr, yh);
      }

      //Bottom Edge
      p.AddLine(xwr, yh, xr, yh);

      //Bottom Left Corner
      if ((RectangleCorners.BottomLeft & corners) == RectangleCorners.BottomLeft)
        p.AddArc(x, yhr2, r2, r2, 90, 90);
      else
      {
        p.AddLine(xr, yh, x, yh);
        p.AddLine(x, yh, x, yhr);
      }

      //Left Edge
      p.AddLine(x, yhr, x, yr);

      // Joins the end of the left edge back to the figure's first point.
      p.CloseFigure();
      return p;
    }
    /// <summary>
    /// Creates the outline of a rounded rectangle.
    /// </summary>
    /// <param name="rect">Rectangle</param>
    /// <param name="radius">Corner radius.</param>
    /// <param name="corners">The corners that are to be rounded.</param>
    /// <returns>The graphics path of the rounded rectangle.</returns>
    public static GraphicsPath Create(
     Rectangle rect,
     int radius, RectangleCorners c)
    {
      return Create(rect.X, rect.Y,
       rect.Width, rect.Height,
       radius, c);
    }

    /// <summary>
    /// Creates the outline of a rounded rectangle.
    /// </summary>
    /// <param name="x">X-coordinate.</param>
    /// <param name="y">Y-coordinate.</param>
    /// <param name="width">Rectangle width.</param>
    /// <param name="height">Rectangle height.</param>
    /// <param name="radius">Corner radius.</param>
    /// <returns>The graphics path of the rounded rectangle.</returns>
    public static GraphicsPath Create(
     int x, int y,
     int width, int height,
     int radius)
    {
      return Create(x, y,
       width, height,
       radius, RectangleCorners.All);
    }

    /// <summary>
    /// Creates the outline of a rounded rectangle.
    /// </summary>
    /// <param name="rect">Rectangle</param>
    /// <param name="radius">Corner radius.</param>
    /// <returns>The graphics path of the rounded rectangle.</returns>
    public static GraphicsPath Create(
     Rectangle rect,
     int radius)
    {
      return Create(rect.X, rect.Y,
       rect.Width, rect.Height,
       radius);
    }

    /// <summary>
    /// Creates the outline of a rounded rectangle.
    /// </summary>
    /// <param name="x">X-coordinate.</param>
    /// <param name="y">Y-coordinate.</param>
    /// <param name="width">Rectangle width.</param>
    /// <param name="height">Rectange height.</param>
    /// <returns>The graphics path of the rounded rectangle.</returns>
    public static GraphicsPath Create(
     int x, int y,
     int width, int height)
    {
      // With no radius given, the radius is 5 and all four corners are rounded.
      return Create(x, y, width, height, 5);
    }

    /// <summary>
    /// Creates the outline of a rounded rectangle.
    /// </summary>
    /// <param name="rect">Rectangle</param>
    /// <returns>The graphics path of the rounded rectangle.</returns>
    public static GraphicsPath Create(
     Rectangle rect)
    {
      return Create(rect.X, rect.Y,
       rect.Width, rect.Height);
    }
    #endregion
  }

  /// <summary>
  /// The context menu loads a picture from a file or clears it. RawData carries the picture as JPEG
  /// bytes for data binding.
  /// </summary>
  public class MyPictureBox : PictureBox
  {
    private byte[] rawData;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem fileIms;
    private ToolStripMenuItem generalDelete;
    public MyPictureBox()
    {
      Begin();
      // Begin must run first, because it creates the menu assigned here.
      ContextMenuStrip = contextMenuStrip1;
    }
    private void Begin()
    {
      contextMenuStrip1 = new ContextMenuStrip();
      fileIms = new ToolStripMenuItem();
      generalDelete = new ToolStripMenuItem();

      // contextMenuStrip1
      contextMenuStrip1.Items.AddRange(new ToolStripItem[] { fileIms, generalDelete });
      contextMenuStrip1.Name = "contextMenuStrip1";
      contextMenuStrip1.Size = new Size(183, 48);

      // fileIms
      fileIms.Name = "fileIms";
      fileIms.Size = new Size(182, 22);
      fileIms.Text = "Ubaci (Derk)";
      fileIms.Click += SlikaAdd_Click;

      // generalDelete
      generalDelete.Name = "generalDelete";
      generalDelete.Size = new Size(182, 22);
      generalDelete.Text = "Obriši (CTRL+N)";
      generalDelete.Click += SlikaDelete_Click;
    }
    protected virtual void SlikaAdd_Click(object sender, System.EventArgs e)
    {
      var openFileDialog1 = new OpenFileDialog {Filter = @"Jpeg files (.jpg)|*.jpg|All files (.*)|*.*"};
      // The dialog result is not checked; a cancel leaves FileName empty, and the length test
      // skips loading.
      openFileDialog1.ShowDialog();
      if (openFileDialog1.FileName.Length > 0)
      {
        var bitmap = new Bitmap(openFileDialog1.FileName);
        // Scaling happens only when both sides exceed the control width, and the result is a
        // Width×Width square: on a 150 px control an 800×600 photo becomes 150×150, while an
        // 800×100 one is kept as is.
        if (bitmap.Width > Width && bitmap.Height > Width)
        {
          bitmap = new Bitmap(bitmap, new Size(Width, Width));
        }
        Image = bitmap;
        // The setter decodes these bytes again and replaces Image with the JPEG version.
        RawData = ConvertImageToArray(bitmap);
      }
    }
    protected virtual void SlikaDelete_Click(object sender, System.EventArgs e)
    {
      Image = null;
      RawData = null;
    }
    private byte[] ConvertImageToArray(Bitmap image)
    {
      var stream = new MemoryStream();
      // The image is saved as JPEG whatever the source format was.
      image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
      return stream.ToArray();
    }

    /// <summary>
    /// Blob byte[] property za binding na tablu
    /// </summary>
    [DefaultValue(1)]
    [Description("Blob byte[] property za binding na tablu")]
    [Category("Appearance")]
    public byte[] RawData
    {
      get { return rawData; }
      set
      {
        // Null clears only the bytes; SlikaDelete_Click clears Image itself first.
        rawData = value;
        if (rawData != null)
        {
          MemoryStream ms = new MemoryStream(rawData);
          try
          {
            // If the bytes fail to decode, a control-sized placeholder is shown with centred text,
            // and rawData is replaced by that placeholder's JPEG bytes.
            Image = (Bitmap)System.Drawing.Image.FromStream(ms);
          }
          catch
          {
            var blackPic = new Bitmap(Width, Height);
            Graphics imagRback = Graphics.FromImage(blackPic);
            string text = "No image viable";
            float width = imagRback.MeasureString(text, Font).Width;
            float height = imagRback.MeasureString(text, Font).Height;
            // Centred: on a 200×100 control with a 120×20 text, x = 40 and y = 40.
            float x = (blackPic.Width - width) / 2;
            float y = (blackPic.Height - height) / 2;
            imagRback.DrawString(text, Font, Brushes.Black, x, y);
            Image = blackPic;
            rawData = ConvertImageToArray(blackPic);
          }
        }
        else
        {
          rawData = null;
        }
      }
    }
  }
}
