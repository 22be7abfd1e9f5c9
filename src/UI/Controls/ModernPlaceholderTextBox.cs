using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETEC
{
    /// <summary>
    /// PlaceholderTextBox (its placeholder shown while empty) with its own fill and text colours and a rounded border.
    /// </summary>
    public class ModernPlaceholderTextBox : PlaceholderTextBox
    {
        private Color foregroundColor = SystemColors.WindowText;
        private Color borderColor = Color.LightGray;
        private int borderRadius = 6;
        private float borderThickness = 1.2F;

        public ModernPlaceholderTextBox()
        {
            BorderStyle = BorderStyle.None;
            AutoSize = false;
        }

        /// <summary>The text; set empty, the placeholder shows.</summary>
        public string TextValue
        {
            get => Text;
            set
            {
                Text = value;
                ShowPlaceholder();
            }
        }

        // The designer sets BackColor Transparent for the corners outside the border, which show what is behind anyway
        public override Color BackColor
        {
            get => base.BackColor;
            set { if (value.IsEmpty || value.A == 255) base.BackColor = value; }
        }

        public Color BackgroundColor
        {
            get => BackColor;
            set => BackColor = value;
        }

        /// <summary>Colour of typed text (the placeholder keeps PlaceholderColor).</summary>
        public Color ForegroundColor
        {
            get => foregroundColor;
            set
            {
                foregroundColor = value;
                if (ForeColor != PlaceholderColor) ForeColor = value;
            }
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

        // PlaceholderTextBox switches between the placeholder colour and the default text colour: keep ours for text
        protected override void OnForeColorChanged(EventArgs e)
        {
            if (ForeColor != PlaceholderColor && ForeColor != foregroundColor)
                ForeColor = foregroundColor;
            else
                base.OnForeColorChanged(e);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == ModernFrame.WM_PAINT)
                ModernFrame.DrawOver(this, borderColor, borderRadius, borderThickness);
        }
    }
}
