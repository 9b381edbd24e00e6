/*
 * Tests dragging LabelEx inside its picture bounds. A mouse move after mouse down shifts the label
 * by the offset between the two points and records the result in waterMark_X and waterMark_Y. A
 * label past a picture edge warns and snaps back to that edge.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace BelreTro.Tests {
    public class LabelExTests {
        /// <summary>
        /// A 40x20 watermark over a picture whose edges are x 10..210 and y 10..160.
        /// </summary>
        static LabelEx Watermark(int x, int y) {
            return new LabelEx {
                Text = "水印", AutoSize = false, Size = new Size(40, 20), Location = new Point(x, y),
                picture_Left_X = 10, picture_Right_X = 210, picture_Top_Y = 10, picture_Bottom_Y = 160
            };
        }

        [Fact]
        public void DragMovesTheLabelByTheMouseAndKeepsItsPosition() {
            LabelEx label = Watermark(50, 50);
            using (Ui.Show(label)) {
                Ui.Raise(label, "MouseDown", Ui.Mouse(10, 5));
                Ui.Raise(label, "MouseMove", Ui.Mouse(14, 9));

                // Down at (10,5) and a move to (14,9) give an offset of (4,4), so the label goes
                // from (50,50) to (54,54).
                Assert.Equal(new Point(54, 54), label.Location);
                Assert.Equal(54, label.waterMark_X);
                Assert.Equal(54, label.waterMark_Y);
            }
        }

        /// <summary>
        /// Each case starts the 40x20 label past one edge. The crossed side lands on that edge and
        /// the other coordinate keeps its start value. Right: 210 - 40 = 170. Bottom: 160 - 20 =
        /// 140.
        /// </summary>
        [Theory]
        [InlineData(5, 50, "超出左边界", 10, 50)]
        [InlineData(180, 50, "超出右边界", 170, 50)]
        [InlineData(50, 5, "超出上边界", 50, 10)]
        [InlineData(50, 150, "超出下边界", 50, 140)]
        public void LabelPastAnEdgeWarnsAndSnapsBackToIt(int x, int y, string warning, int snappedX, int snappedY) {
            LabelEx label = Watermark(x, y);
            using (Ui.Show(label)) {
                Ui.Raise(label, "MouseDown", Ui.Mouse(0, 0));

                Assert.Equal(new[] { warning }, Ui.MessagesDuring(() => Ui.Raise(label, "MouseMove", Ui.Mouse(30, 30))));
                Assert.Equal(new Point(snappedX, snappedY), label.Location);
                Assert.Equal(new Point(snappedX, snappedY), new Point(label.waterMark_X, label.waterMark_Y));
            }
        }
    }
}
