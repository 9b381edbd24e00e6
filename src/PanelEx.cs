/*
 * Panel that paints a solid border whose colour and width are set separately for each side. They
 * can be set through eight designer-visible properties or the two SetAll helpers. Every border
 * setter invalidates the control, and OnPaint draws all four sides in one ControlPaint.DrawBorder
 * call over the client rectangle.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace BelreTro {
    public class PanelEx : System.Windows.Forms.Panel {
        private System.ComponentModel.IContainer components = null;

        public PanelEx()
            : base() {
            InitializeComponent();
        }
        /// <summary>
        /// Adds the panel to the given container so it is disposed with it.
        /// </summary>
        public PanelEx(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// 设置边框颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetAllBorderColor(Color color) {
            this.BorderColor_Top = this.BorderColor_Right = this.BorderColor_Left = this.BorderColor_Bottom = color;
            this.Invalidate();

        }
        /// <summary>
        /// 设置边框粗细
        /// </summary>
        /// <param name="w"></param>
        public void SetAllBorderWidth(int w) {
            // Same chaining as SetAllBorderColor, with one width applied to all four sides.
            this.BorderSize_Top = this.BorderSize_Left = this.BorderSize_Right = this.BorderSize_Bottom = w;
            this.Invalidate();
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

        /// <summary>
        /// Unlike the border setters, Refresh repaints immediately instead of queuing a paint.
        /// </summary>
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
        /// Builds a closed rounded-rectangle path clockwise from the top edge. Each corner arc is
        /// drawn in a radius-by-radius box, so radius 8 gives a 4-pixel corner curve. The top and
        /// left edges sit one pixel outside rect.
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
        /// Only the border is painted. Sides are passed in left, top, right, bottom order, each
        /// with its own colour and width, and each grows inward from the client edge.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, _Left_BorderColor, _Left_BorderSize, ButtonBorderStyle.Solid, _Top_BorderColor, _Top_BorderSize, ButtonBorderStyle.Solid, _Right_BorderColor, _Right_BorderSize, ButtonBorderStyle.Solid, _Bottom_BorderColor, _Bottom_BorderSize, ButtonBorderStyle.Solid);

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose later releases.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
