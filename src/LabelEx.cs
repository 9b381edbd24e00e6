/*
 * A label the user drags with the left mouse button across an image area. The image's edges are
 * held in the picture_* fields, and the label's resulting position is recorded in waterMark_X and
 * waterMark_Y. MouseDown stores the press point. Each MouseMove then either moves the label by the
 * pointer's travel or, if the label already lies past an edge, warns and snaps it back onto that
 * edge.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelreTro {
    public class LabelEx : System.Windows.Forms.Label {
        public int waterMark_X = 0;
        public int waterMark_Y = 0;
        public int 边界x = 0;
        public int 边界y = 0;
        /// <summary>
        /// 图片左侧
        /// </summary>
        public int picture_Left_X = 0;
        /// <summary>
        /// 图片右侧
        /// </summary>
        public int picture_Right_X = 0;
        /// <summary>
        /// 图片顶部
        /// </summary>
        public int picture_Top_Y = 0;
        /// <summary>
        /// 图片底部
        /// </summary>
        public int picture_Bottom_Y = 0;
        /// <summary>
        /// 图片宽度
        /// </summary>
        public int picture_Width = 0;
        /// <summary>
        /// 图片高度
        /// </summary>
        public int picture_Height = 0;

        /// <summary>
        /// 图片宽度
        /// </summary>
        public int picture_Width_Rectangle = 0;
        /// <summary>
        /// 图片高度
        /// </summary>
        public int picture_Height_Rectangle = 0;
        /// <summary>
        /// 比例
        /// </summary>
        public float ratio = 1.0f;
        private System.ComponentModel.IContainer components = null;
        public LabelEx() : base() {
            InitializeComponent();
        }
        /// <summary>
        /// Adds the label to the given container so it is disposed with it.
        /// </summary>
        public LabelEx(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// Press point in the label's own coordinates, set only for left-button presses.
        /// </summary>
        int mouseX;
        int mouseY;
        private void label1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                mouseX = e.X;
                mouseY = e.Y;
            }
        }

        /// <summary>
        /// Edges are tested on the current location before moving, in the order left, right, top,
        /// bottom, with one correction per event. Otherwise the label moves by the pointer's
        /// travel: X=50, mouseX=10, e.X=15 gives X=55. Either way the final location is copied into
        /// waterMark_X and waterMark_Y.
        /// </summary>
        private void label1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                // 判断文字是否在 image范围内，否则无法绘图
                if (this.Location.X < picture_Left_X) {
                    MessageBox.Show("超出左边界", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Location = new Point(picture_Left_X, this.Location.Y);
                } else if ((this.Location.X + this.Width) > picture_Right_X) {
                    MessageBox.Show("超出右边界", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Location = new Point((picture_Right_X - this.Width), this.Location.Y);
                } else if (this.Location.Y < picture_Top_Y) {
                    MessageBox.Show("超出上边界", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Location = new Point(this.Location.X, picture_Top_Y);
                } else if ((this.Location.Y + this.Height) > picture_Bottom_Y) {
                    MessageBox.Show("超出下边界", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Location = new Point(this.Location.X, picture_Bottom_Y - this.Height);
                } else {
                    this.Location = new Point(this.Location.X + e.X - mouseX, this.Location.Y + e.Y - mouseY);
                }
                //边界
                waterMark_X = this.Location.X;
                waterMark_Y = this.Location.Y;

            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // label1
            // 
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            this.ResumeLayout(false);

        }
    }
}
