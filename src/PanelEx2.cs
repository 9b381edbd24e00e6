/*
 * A dashed-border panel the user can move around its parent. The mouse handlers registered in
 * InitializeComponent share the dragging flag and mouseOffset, and both the mouse-up and resize
 * handlers restyle all four sides through setBorderStyle. The border properties follow the same
 * per-side, invalidate-on-set pattern as PanelEx.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace BelreTro {
    /// <summary>
    /// Panel with dashed per-side borders that can be dragged around its parent. Pressing the mouse
    /// starts a drag from the press point, and releasing it ends the drag; a resize centres the
    /// first child label.
    /// </summary>
    public class PanelEx2 : System.Windows.Forms.Panel {
        /// <summary>
        /// Negated press point; adding it to the pointer's screen position gives the screen
        /// position of the panel's top-left corner.
        /// </summary>
        public Point mouseOffset;
        /// <summary>
        /// Shared by the mouse handlers and panel_Resize; it picks the resize border width.
        /// </summary>
        public bool dragging = false;
        private System.ComponentModel.IContainer components = null;

        public PanelEx2()
            : base() {
            InitializeComponent();
            // Double buffering reduces flicker while the panel is repainted during moves.
            this.DoubleBuffered = true;
        }
        public PanelEx2(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Arguments run left, top, right, bottom, widths then colours. Each assignment goes
        /// through a setter that invalidates.
        /// </summary>
        public void setBorderStyle(int leftW,int topW,int rightW,int bottomW,Color leftClr,Color topClr,Color rightClr,Color bottomClr) {
            this.BorderSize_Left = leftW;
            this.BorderSize_Top = topW;
            this.BorderSize_Right = rightW;
            this.BorderSize_Bottom = bottomW;
            this.BorderColor_Left = leftClr;
            this.BorderColor_Top = topClr;
            this.BorderColor_Right = rightClr;
            this.BorderColor_Bottom = bottomClr;

        }
        /// <summary>
        /// Any mouse button starts a drag. A press at (10,5) stores offset (-10,-5).
        /// </summary>
        public void panel_MouseDown(object sender, MouseEventArgs e) {
            mouseOffset = new Point(-e.X, -e.Y);
            dragging = true;
        }

        public void panel1_MouseUp(object sender, MouseEventArgs e) {
            // Releasing the mouse ends the drag and leaves a 1-pixel red dashed border on every side.
            dragging = false;
            setBorderStyle(1,1,1,1, Color.Red, Color.Red, Color.Red, Color.Red);
        }

        /// <summary>
        /// Moves the sender, not necessarily this panel, so the sender needs a parent. With offset
        /// (-10,-5) and the pointer at screen (300,200), the top-left lands at screen (290,195),
        /// which is then converted to the parent's client coordinates.
        /// </summary>
        public void panel1_MouseMove(object sender, MouseEventArgs e) {
            if (dragging) {
                Point newloc = System.Windows.Forms.Control.MousePosition;
                newloc.Offset(mouseOffset.X, mouseOffset.Y);
                ((Control)sender).Location = ((Control)sender).Parent.PointToClient(newloc);
            }
        }

        /// <summary>
        /// The first child must be a Label or the cast throws; a panel with no children is left
        /// alone. Integer division centres it: width 120 with a 40-wide label gives Left 40.
        /// </summary>
        public void panel_Resize(object sender, EventArgs e) {
            PanelEx2 p = (PanelEx2)sender;
            if (p.Controls.Count == 0)
                return;
            Label label = (Label)p.Controls[0];
            label.Left = (p.Width - label.Width) / 2;
            label.Top = (p.Height - label.Height) / 2;
            // Width 0 hides the border during a drag; 2 is used otherwise.
            if (dragging) {
                p.setBorderStyle(0, 0, 0, 0,Color.Red,Color.Red,Color.Red,Color.Red );
            } else {
                p.setBorderStyle(2,2,2,2,Color.Red, Color.Red, Color.Red, Color.Red);
            }
        }



        private System.Drawing.Color mBack;

        #region 自定义属性
        /// <summary>
        /// 顶部
        /// </summary>
        private Color _Top_BorderColor = Color.Black;
        [Browsable(true)]
        [Description("边框颜色--Top"), Category("自定义分组")]
        public Color BorderColor_Top {
            get { return _Top_BorderColor; }
            set {
                _Top_BorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 右
        /// </summary>
        private Color _Right_BorderColor = Color.Black;
        [Browsable(true)]
        [Description("边框颜色--Right"), Category("自定义分组")]
        public Color BorderColor_Right {
            get { return _Right_BorderColor; }
            set {
                _Right_BorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 底部
        /// </summary>
        private Color _Bottom_BorderColor = Color.Black;
        [Browsable(true)]
        [Description("边框颜色--Bottom"), Category("自定义分组")]
        public Color BorderColor_Bottom {
            get { return _Bottom_BorderColor; }
            set {
                _Bottom_BorderColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 左
        /// </summary>
        private Color _Left_BorderColor = Color.Black;
        [Browsable(true)]
        [Description("边框颜色--Left"), Category("自定义分组")]
        public Color BorderColor_Left {
            get { return _Left_BorderColor; }
            set {
                _Left_BorderColor = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// 顶部边框粗细
        /// </summary>
        private int _Top_BorderSize = 0;
        [Browsable(true)]
        [Description("边框粗细——TOP"), Category("自定义分组")]
        public int BorderSize_Top {
            get { return _Top_BorderSize; }
            set {
                _Top_BorderSize = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 右边边框粗细
        /// </summary>
        private int _Right_BorderSize = 0;
        [Browsable(true)]
        [Description("边框粗细——Right"), Category("自定义分组")]
        public int BorderSize_Right {
            get { return _Right_BorderSize; }
            set {
                _Right_BorderSize = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 底部边框粗细
        /// </summary>
        private int _Bottom_BorderSize = 0;
        [Browsable(true)]
        [Description("边框粗细——Bottom"), Category("自定义分组")]
        public int BorderSize_Bottom {
            get { return _Bottom_BorderSize; }
            set {
                _Bottom_BorderSize = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 左边边框粗细
        /// </summary>
        private int _Left_BorderSize = 0;
        [Browsable(true)]
        [Description("边框粗细——Left"), Category("自定义分组")]
        public int BorderSize_Left {
            get { return _Left_BorderSize; }
            set {
                _Left_BorderSize = value;
                this.Invalidate();
            }
        }
        #endregion

        public Color Back {
            get {
                return this.mBack;
            }
            set {
                this.mBack = value;
                this.Refresh();
            }

        }
        private int mMatrixRound = 8;

        public int MatrixRound {
            get {
                return this.mMatrixRound;
            }
            set {

                this.mMatrixRound = value;
                this.Refresh();
            }
        }



        /// <summary>
        /// Same clockwise rounded-rectangle path as in PanelEx, with corner arcs in a
        /// radius-by-radius box.
        /// </summary>
        private GraphicsPath CreateRound(Rectangle rect, int radius) {
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            gp.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270F, 90F);

            gp.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            gp.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0F, 90F);

            gp.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            gp.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90F, 90F);

            gp.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);
            gp.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180F, 90F);
            return gp;
        }


        /// <summary>
        /// Draws the four sides dashed, each with its own colour and width.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, _Left_BorderColor, _Left_BorderSize, ButtonBorderStyle.Dashed, _Top_BorderColor, _Top_BorderSize, ButtonBorderStyle.Dashed, _Right_BorderColor, _Right_BorderSize, ButtonBorderStyle.Dashed, _Bottom_BorderColor, _Bottom_BorderSize, ButtonBorderStyle.Dashed);

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both constructors call this, so every instance gets the drag and resize handlers.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            this.Resize += new System.EventHandler(this.panel_Resize);
        }
    }
}
