/*
 * Builds report band layouts. A ReportBand holds band-wide settings plus a RepLabelCollection of
 * ReportLabel items. Its helper methods create labels, set their position, size, font and frame
 * flags, and append them to that collection. LabelsBlok and LabelsRow parse compact label
 * descriptors and lay many labels out as two-column blocks or grid rows, returning the next
 * vertical position so calls can be chained down the band. RepLabelCollection rejects items whose
 * exact runtime type differs from the type its name string resolves to, and ReportLabel's Frame
 * setter copies a rectangle into its position fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;

namespace Altetro
{
    public class ReportBand
    {
        public Font Font = new Font(a.q.큤(), 12, FontStyle.Regular);
        public bool DrawTop, DrawBotton;
        public int Height = 25;
        public string Expresion = a.q.탁큽();
        public bool LabelMultiLine = true;
        public RepLabelCollection Labels; //(listu znakova) predpregledu moraju se dodati  etikete na iscrtavanje
        public DataView dataView;
        public Color BackColor = Color.Empty;

        public ReportBand()
        {
            // Labels is created here, so a new band starts with an empty collection and every
            // helper below can append to it without a null check.
            Labels = new RepLabelCollection();
        }

        /// <param name="srcLabels">="Label1;1;1;0"
        /// 0 -Text, 1-IsData, 2-font, 3-aligntoband</param>
        /// <param name="Blok">[0] - Left,[1] - Top, [2] - RowWidth, [3] - RowHeight, [4] - Moguci spacing medju etiketama izmedju redova</param>
        public int LabelsBlok(string[] srcLabels, int[] Blok, Font font1 = null, Font font2 = null)
        {
            // right tracks which column the next label goes to when Blok has more than five
            // entries; it starts in the left column and flips after every placed label.
            bool right = false;

            int top = Blok[1];
            int left = Blok[0];
            int w = Blok[2];
            int h = Blok[3];

            // The row step h is RowHeight plus the optional spacing in Blok[4], while each label's
            // own Height stays Blok[3], so the spacing becomes a gap between rows. Example: Blok
            // {10, 20, 100, 15, 5} places three labels at tops 20, 40 and 60 and returns 80.
            if (Blok.Length > 4)
                h = h + Blok[4];

            for (int i = 0; i < srcLabels.Length; i++)
            {
                // Entries equal to a.q.탏() are skipped entirely: they neither advance top nor flip
                // the column.
                if (srcLabels[i] != a.q.탏())
                {
                    // Each descriptor is split on the characters of a.q.킻킉(). Missing trailing
                    // fields default to 0, and a non-numeric or negative field makes
                    // Convert.ToUInt16 throw.
                    string[] tmp = srcLabels[i].Split(a.q.킻킉().ToCharArray());
                    string text = tmp[0];

                    int isData = 0;
                    if (tmp.Length > 1) isData = System.Convert.ToUInt16(tmp[1]);

                    int ftype = 0;
                    if (tmp.Length > 2) ftype = System.Convert.ToUInt16(tmp[2]);

                    int alingToband = 0;
                    if (tmp.Length > 3) alingToband = System.Convert.ToUInt16(tmp[3]);

                    int drawFrame = 0;
                    if (tmp.Length > 4) drawFrame = System.Convert.ToUInt16(tmp[4]);

                    // Each new label is read back at the index Add returns.
                    int added = Labels.Add(new ReportLabel(text, 0, isData));
                    ReportLabel rl = Labels[added];

                    rl.Top = top;
                    rl.Left = left;
                    rl.Width = w;
                    rl.Height = Blok[3];
                    // ftype 1 or 2 picks font1 or font2, which are null when the caller omitted
                    // them; any other value leaves the label's font unset.
                    if (ftype > 0)
                    {
                        if (ftype == 1) rl.Font = font1;
                        if (ftype == 2) rl.Font = font2;
                    }
                    if (alingToband > 0)
                        rl.AlignToBand = true;

                    if (drawFrame > 0)
                        rl.DrawFrame = true;

                    // In two-column mode a left-column label keeps left and w and leaves top
                    // unchanged. The right-column label that follows moves to left + w + Blok[5]
                    // with width Blok[6], and only then does top advance, so this mode expects at
                    // least seven entries. Example: Blok {10, 20, 100, 15, 5, 8, 60} puts label 0
                    // at (10, 20) and label 1 at (118, 20) with width 60, then top becomes 40.
                    if (Blok.Length > 5)
                    {
                        if (right == true)
                        {
                            rl.Left = left + w + Blok[5];
                            rl.Width = Blok[6];
                            top = top + h;
                        }

                        right = !right;
                    }
                    else
                        top = top + h;
                }
            }

            // This is the top for the next row. With an odd label count in two-column mode, the
            // last left-column label does not advance it, so the result equals that label's own
            // top.
            return top;
        }

        /// <param name="Labels">Text|isData|font|aligntoband</param>
        /// <param name="Blok">[0] - Left,[1] - Top, Blok[2] - RowHeight,[3-n] - RowWidths</param>
        public int LabelsRow(string[] Labels, int[] Blok, Font font1 = null, Font font2 = null)
        {
            // The parameter Labels hides the field of the same name, so the field is reached
            // through this.Labels. k walks the column widths from Blok[3] onward.
            int left = Blok[0];
            int top = Blok[1];
            int h = Blok[2];
            int k = 3;

            for (int i = 0; i < Labels.Length; i++)
            {
                // Entries equal to a.q.탁큽() create no label but still consume a column width,
                // leaving an empty cell in the grid.
                if (Labels[i] != a.q.탁큽())
                {
                    string[] tmp = Labels[i].Split(a.q.킻킉().ToCharArray());
                    string text = tmp[0];

                    int isData = 0;
                    if (tmp.Length > 1) isData = System.Convert.ToUInt16(tmp[1]);

                    int ftype = 0;
                    if (tmp.Length > 2) ftype = System.Convert.ToUInt16(tmp[2]);

                    ReportLabel rl = new ReportLabel(text, 0, isData);

                    rl.Top = top;
                    rl.Left = left;
                    rl.Width = Blok[k];
                    rl.Height = h;
                    if (ftype > 0)
                    {
                        if (ftype == 1) rl.Font = font1;
                        if (ftype == 2) rl.Font = font2;
                    }
                    this.Labels.Add(rl);
                }
                // After the last width, k wraps to 3, left returns to Blok[0] and top moves down
                // one row. Example: Blok {0, 10, 20, 50, 80} puts labels at (0, 10) width 50, (50,
                // 10) width 80, then (0, 30); three labels return 30 and four return 50.
                left = left + Blok[k];
                k++;
                if (k == Blok.Length)
                {
                    k = 3;
                    top += h;
                    left = Blok[0];
                }
            }

            return top;
        }

        public ReportLabel AddBandwLabel(string Text,int Top, Font font, int alignment)
        {
            // Left and Width keep the ReportLabel defaults of 0 and 100, and a null font leaves
            // the label's font unset. The label is returned so the caller can adjust it further.
            ReportLabel rl = new ReportLabel(Text, 0);

            rl.Top = Top;
            rl.Alignment = alignment;
            rl.AlignToBand = true;
            if (font != null)
                rl.Font = font;

            Labels.Add(rl);

            return rl;
        }

        public int AddBandwLabel(string Text, int Top, Font font, int alignment,bool drawFrame,int height)
        {
            ReportLabel rl = new ReportLabel(Text, 0);

            rl.Top = Top;
            if (font != null)
                rl.Font = font;
            rl.Alignment = alignment;
            rl.AlignToBand = true;
            rl.DrawFrame = drawFrame;
            rl.Height = height;

            Labels.Add(rl);

            // Returns the top just below this label, so successive calls stack labels: Top 40 with
            // height 20 returns 60.
            return Top + height;
        }

        public ReportLabel AddLabel(string Text, int Left, int Top, int Width, int Height)
        {
            // The label starts with alignment 0 and keeps the ReportLabel defaults for everything
            // not set here.
            ReportLabel rl = new ReportLabel(Text, 0);

            rl.Left = Left;
            rl.Top = Top;
            rl.Width = Width;
            rl.Height = Height;

            Labels.Add(rl);

            return rl;
        }

        /// <summary>
        /// A null font keeps the label's font as it was, unlike PotpisLine and the text overload of
        /// DrawFrame, which assign it even when null.
        /// </summary>
        public ReportLabel AddLabel(string Text, int Left, int Top, int Width, int Height, int alignment, Font font)
        {
            ReportLabel rl = new ReportLabel(Text, 0);

            rl.Left = Left;
            rl.Top = Top;
            rl.Width = Width;
            rl.Height = Height;
            rl.Alignment = alignment;
            if (font != null)
                rl.Font = font;
            Labels.Add(rl);

            return rl;
        }
        /// <summary>
        /// pravi potpisne linije u Reportu
        /// </summary>
        public void PotpisLine(string Text, int Left, int Top, int Width, int Height, Font Font, bool lineTop)
        {
            // Built with alignment 1, and vAlign is set to Align.Left (0), replacing the default
            // of 1. lineTop sets DrawTop, otherwise DrawBottom is set.
            ReportLabel rl = new ReportLabel(Text, 1);

            rl.Left = Left;
            rl.Top = Top;
            rl.Width = Width;
            rl.Height = Height;
            rl.vAlign = (int)ReportLabel.Align.Left;
            rl.Font = Font;
            if (lineTop)
                rl.DrawTop = true;
            else
                rl.DrawBottom = true;

            Labels.Add(rl);
        }
        /// <summary>
        /// crta frame kod null text ispisa,kao prazan label,osiguran nepostojanje teksta
        /// </summary>
        public void DrawFrame(int Left, int Top, int Width, int Height)
        {
            // The text comes from a.q.탁큽() and only DrawFrame is set, with alignment 0.
            ReportLabel rl = new ReportLabel(a.q.탁큽(), 0);

            rl.Left = Left;
            rl.Top = Top;
            rl.Width = Width;
            rl.Height = Height;
            rl.DrawFrame = true;

            Labels.Add(rl);
        }

        public void DrawFrame(string Text, int Left, int Top, int Width, int Height, Font font)
        {
            // Unlike the text-less overload, this one uses alignment 1 and assigns font directly.
            ReportLabel rl = new ReportLabel(Text, 1);

            rl.Left = Left;
            rl.Top = Top;
            rl.Width = Width;
            rl.Height = Height;
            rl.Font = font;
            rl.DrawFrame = true;

            Labels.Add(rl);
        }
    }
    /// <summary>
    /// Typed wrapper over CollectionBase: each accessor casts to or forwards to the inner List, and
    /// Add returns the position given by List.Add.
    /// </summary>
    public class RepLabelCollection : System.Collections.CollectionBase
    {
        public ReportLabel this[int index]
        {
            get { return (ReportLabel)List[index]; }
            set { List[index] = value; }
        }

        public int Add(ReportLabel value) { return (List.Add(value)); }

        public int IndexOf(ReportLabel value) { return (List.IndexOf(value)); }

        public void Insert(int index, ReportLabel value) { List.Insert(index, value); }

        public void Remove(ReportLabel value) { List.Remove(value); }

        public bool Contains(ReportLabel value) { return (List.Contains(value)); }

        protected override void OnInsert(int index, Object value)
        {  // perform your custom tests  
            // The test is exact type equality with the type named by a.q.큷킹(), so instances of
            // subclasses fail it and ArgumentException is thrown.
            if (value.GetType() != System.Type.GetType(a.q.큷킹()))
                throw new ArgumentException(a.q.큷탂(), a.q.큷탌());
        }

        protected override void OnRemove(int index, Object value)
        {  // perform your custom tests  
            if (value.GetType() != System.Type.GetType(a.q.큷킹()))
                throw new ArgumentException(a.q.큷탂(), a.q.큷탌());
        }

        protected override void OnSet(int index, Object oldValue, Object newValue)
        {  // perform your custom tests  
            // Replacement through the indexer setter is checked on the new value only, with its
            // own message and parameter strings.
            if (newValue.GetType() != System.Type.GetType(a.q.큷킹()))
                throw new ArgumentException(a.q.큷킀(), a.q.큷큭());
        }

        protected override void OnValidate(Object value)
        {
            // CollectionBase calls OnValidate before its insert, remove and set hooks, so each
            // change is type-checked here as well.
            if (value.GetType() != System.Type.GetType(a.q.큷킹()))
                throw new ArgumentException(a.q.큷탂());
        }
    }
    [System.Reflection.Obfuscation(Exclude=true)]
    public class ReportLabel
    {
        private String text = a.q.탁큽();
        public int Left;
        public int Top;
        /// <summary>
        /// Width and Height default to 100 and 25 until a helper or Frame sets them.
        /// </summary>
        public int Width = 100;
        public int Height = 25;
        public int vAlign = 1;       //Align;
        public int Alignment;
        public Color BackColor = Color.Empty;
        public int IsData;
        public string ZeroValue;
        public string Format;
        public bool MultiLine = true;
        public bool DrawFrame;
        public bool DrawTop;
        public bool DrawBottom;

        /// <summary>
        /// font starts null, so a label has no font of its own until one is assigned.
        /// </summary>
        private bool alignToBand = false;
        private Font font;
        /// <summary>
        /// frame only remembers the last rectangle given to Frame. Assigning Left, Top, Width or
        /// Height directly does not update it, so the getter can disagree with those fields.
        /// </summary>
        private Rectangle frame = new Rectangle();



        public ReportLabel(string caption, int alignment = 0)
        {
            Text = caption; Alignment = alignment;
        }

        /// <summary>
        /// Also stores IsData, which LabelsBlok and LabelsRow take from a descriptor's second
        /// field.
        /// </summary>
        public ReportLabel(string caption, int alignment, int IsData)
        {
            Text = caption; Alignment = alignment; this.IsData = IsData;
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        public bool AlignToBand
        {
            get
            {
                return alignToBand;
            }
            set
            {
                alignToBand= value;
            }
        }


        public System.Drawing.Rectangle Frame
        {
            get { return frame; }
            set
            {
                frame = value;
                Left = frame.X; Top = frame.Y; Width = frame.Width; Height = frame.Height;
            }
        }

        /// <summary>
        /// Values are Left = 0, Center = 1 and Right = 2, and are stored as ints in vAlign and
        /// Alignment.
        /// </summary>
        public enum Align { Left, Center, Right }
    }
}
