// Stand-in for Component Factory's Krypton Toolkit, which no package registry here serves.
// Written from what BelreTro's controls call, not from the toolkit's own code: only those members,
// each doing its work with plain Windows Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit {
    public enum PaletteButtonStyle { Standalone }

    public enum PaletteButtonSpecStyle { Close }

    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }

    /// <summary>
    /// A small button shown inside the right edge of the control it is added to.
    /// </summary>
    public class ButtonSpecAny {
        internal readonly Button Button = new Button();

        public ButtonSpecAny() {
            Button.Dock = DockStyle.Right;
            Button.Width = 22;
            Button.TabStop = false;
            Button.FlatStyle = FlatStyle.Flat;
            Button.FlatAppearance.BorderSize = 0;
            Button.Click += (sender, e) => Click?.Invoke(this, e);
        }

        public Image Image {
            get { return Button.Image; }
            set { Button.Image = value; }
        }

        public PaletteButtonStyle Style { get; set; }

        public PaletteButtonSpecStyle Type { get; set; }

        public string UniqueName { get; set; }

        public event EventHandler Click;
    }

    public class ButtonSpecCollection {
        private readonly Control owner;

        internal ButtonSpecCollection(Control owner) {
            this.owner = owner;
        }

        /// <summary>
        /// Added after the hosted box, each button docks before it and takes the right edge.
        /// </summary>
        public void AddRange(ButtonSpecAny[] specs) {
            foreach (ButtonSpecAny spec in specs) {
                owner.Controls.Add(spec.Button);
            }
        }
    }

    /// <summary>
    /// The border that the control paints on the sides DrawBorders names, in Color1.
    /// </summary>
    public class PaletteBorder {
        private readonly Control owner;
        private PaletteDrawBorders drawBorders = PaletteDrawBorders.None;
        private Color color1 = SystemColors.ControlDark;

        internal PaletteBorder(Control owner) {
            this.owner = owner;
        }

        public PaletteDrawBorders DrawBorders {
            get { return drawBorders; }
            set { drawBorders = value; owner.Invalidate(); }
        }

        public Color Color1 {
            get { return color1; }
            set { color1 = value; owner.Invalidate(); }
        }

        public Color Color2 { get; set; }
    }

    /// <summary>
    /// Padding is the space between the control's edge and its hosted box; Color1 is the hosted
    /// box's text colour.
    /// </summary>
    public class PaletteContent {
        private readonly Control owner;
        private readonly Control hosted;

        internal PaletteContent(Control owner, Control hosted) {
            this.owner = owner;
            this.hosted = hosted;
        }

        public Padding Padding {
            get { return owner.Padding; }
            set { owner.Padding = value; }
        }

        public Color Color1 {
            get { return hosted.ForeColor; }
            set { hosted.ForeColor = value; }
        }
    }

    public class PaletteState {
        internal PaletteState(Control owner, Control hosted) {
            Border = new PaletteBorder(owner);
            Content = new PaletteContent(owner, hosted);
        }

        public PaletteBorder Border { get; }

        public PaletteContent Content { get; }
    }

    /// <summary>
    /// A control that hosts a T filling it, with ButtonSpecs on its right and a painted border.
    /// Text is the hosted box's text, and focus given to the control goes on to the hosted box.
    /// </summary>
    public class KryptonInputControl<T> : UserControl where T : Control, new() {
        private readonly T hosted = new T();

        public KryptonInputControl() {
            hosted.Dock = DockStyle.Fill;
            Controls.Add(hosted);
            ButtonSpecs = new ButtonSpecCollection(this);
            StateCommon = new PaletteState(this, hosted);
        }

        public ButtonSpecCollection ButtonSpecs { get; }

        public PaletteState StateCommon { get; }

        public override string Text {
            get { return hosted.Text; }
            set { hosted.Text = value; }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            PaletteDrawBorders sides = StateCommon.Border.DrawBorders;
            int right = Width - 1, bottom = Height - 1;
            using (Pen pen = new Pen(StateCommon.Border.Color1)) {
                if ((sides & PaletteDrawBorders.Top) != 0) e.Graphics.DrawLine(pen, 0, 0, right, 0);
                if ((sides & PaletteDrawBorders.Bottom) != 0) e.Graphics.DrawLine(pen, 0, bottom, right, bottom);
                if ((sides & PaletteDrawBorders.Left) != 0) e.Graphics.DrawLine(pen, 0, 0, 0, bottom);
                if ((sides & PaletteDrawBorders.Right) != 0) e.Graphics.DrawLine(pen, right, 0, right, bottom);
            }
        }
    }

    public class KryptonTextBox : KryptonInputControl<TextBox> {
    }

    public class KryptonNumericUpDown : KryptonInputControl<NumericUpDown> {
    }

    /// <summary>
    /// A group whose first child, Controls[0], is the panel that holds the group's controls.
    /// </summary>
    public class KryptonGroup : Panel {
        public KryptonGroup() {
            Controls.Add(new Panel { Dock = DockStyle.Fill });
        }
    }
}
