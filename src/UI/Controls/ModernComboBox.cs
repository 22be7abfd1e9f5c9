using System;
using System.Drawing;
using System.Windows.Forms;

namespace DALNETEC
{
    /// <summary>ComboBox with its own fill, a rounded border and a placeholder shown while nothing is selected.</summary>
    public class ModernComboBox : ComboBox
    {
        private Color borderColor = Color.LightGray;
        private int borderRadius = 6;
        private float borderThickness = 1.2F;

        // A label over the text area: the drop-down style's edit box is a window of its own that can't be drawn on
        private readonly Label placeholder = new Label { ForeColor = SystemColors.GrayText, TextAlign = ContentAlignment.MiddleLeft };

        public ModernComboBox()
        {
            placeholder.Click += (s, e) =>
            {
                Focus();
                if (DropDownStyle == ComboBoxStyle.DropDownList) DroppedDown = true;
            };
            Controls.Add(placeholder);
            ShowPlaceholder();
        }

        // The designer sets BackColor Transparent for the corners outside the border, which show what is behind anyway
        public override Color BackColor
        {
            get => base.BackColor;
            set { if (value.IsEmpty || value.A == 255) base.BackColor = value; }
        }

        public Color BackgroundFill
        {
            get => BackColor;
            set => BackColor = value;
        }

        public Color BorderColor
        {
            get => borderColor;
            set { borderColor = value; Invalidate(); }
        }

        public int BorderRadius
        {
            get => borderRadius;
            set { borderRadius = value; Invalidate(); ShowPlaceholder(); }
        }

        public float BorderThickness
        {
            get => borderThickness;
            set { borderThickness = value; Invalidate(); ShowPlaceholder(); }
        }

        /// <summary>Grey text shown while no item is selected and nothing is typed.</summary>
        public string PlaceholderText
        {
            get => placeholder.Text;
            set { placeholder.Text = value ?? ""; ShowPlaceholder(); }
        }

        private void ShowPlaceholder()
        {
            int inset = (int)borderThickness + 2;
            // hidden by width, not Visible: Mono stacks a child shown again under the edit box
            bool show = SelectedIndex < 0 && Text.Length == 0 && placeholder.Text.Length > 0;
            placeholder.SetBounds(inset, inset, show ? Width - SystemInformation.VerticalScrollBarWidth - 2 * inset : 0, Height - 2 * inset);
            placeholder.Font = Font;
            placeholder.BackColor = BackColor;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ShowPlaceholder();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ShowPlaceholder();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ShowPlaceholder();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ShowPlaceholder();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            ShowPlaceholder();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == ModernFrame.WM_PAINT)
                ModernFrame.DrawOver(this, borderColor, borderRadius, borderThickness);
        }
    }
}
