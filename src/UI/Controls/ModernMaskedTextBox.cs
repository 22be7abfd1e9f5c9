/*
 * MaskedTextBox that turns off its native border and auto-sizing, then draws a rounded frame over
 * itself after every paint message. The frame uses the colour, radius and thickness held in three
 * fields. The border setters only store a value and invalidate, and the frame is redrawn when
 * WndProc passes WM_PAINT to ModernFrame.DrawOver. BackColor ignores colours that are not fully
 * opaque.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DALNETEC
{
    /// <summary>MaskedTextBox with its own fill and text colours and a rounded border.</summary>
    public class ModernMaskedTextBox : MaskedTextBox
    {
        private Color borderColor = Color.LightGray;
        private int borderRadius = 6;
        private float borderThickness = 1.2F;

        public ModernMaskedTextBox()
        {
            BorderStyle = BorderStyle.None;
            // With AutoSize off, the height can be set freely instead of following the font.
            AutoSize = false;
        }

        public string TextValue
        {
            get => Text;
            set => Text = value;
        }

        // The designer sets BackColor Transparent for the corners outside the border, which show what is behind anyway
        public override Color BackColor
        {
            get => base.BackColor;
            // Any colour with alpha below 255 is dropped rather than adjusted, so the previous
            // fill stays. Color.Empty still passes and resets the fill to its default.
            set { if (value.IsEmpty || value.A == 255) base.BackColor = value; }
        }

        public Color BackgroundColor
        {
            get => BackColor;
            set => BackColor = value;
        }

        public Color ForegroundColor
        {
            get => ForeColor;
            set => ForeColor = value;
        }

        public Color BorderColor
        {
            get => borderColor;
            set { borderColor = value; Invalidate(); }
        }

        public int BorderRadius
        {
            get => borderRadius;
            set { borderRadius = value; Invalidate(); }
        }

        public float BorderThickness
        {
            get => borderThickness;
            set { borderThickness = value; Invalidate(); }
        }

        protected override void WndProc(ref Message m)
        {
            // The base paints first so the frame is drawn on top of the box's own painting.
            // Drawing the frame before would let the base painting cover it.
            base.WndProc(ref m);
            if (m.Msg == ModernFrame.WM_PAINT)
                ModernFrame.DrawOver(this, borderColor, borderRadius, borderThickness);
        }
    }
}
