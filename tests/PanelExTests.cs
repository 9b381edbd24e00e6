/*
 * Tests the two bordered panels. Each panel is drawn into a bitmap and single pixels are read to
 * check border colour and width. Further tests cover how PanelEx2 follows the mouse while dragged
 * and how it centres its child label and sets its border on resize.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelreTro.Tests {
    public class PanelExTests {
        [Fact]
        public void PanelExPaintsEachSideInItsOwnColourAndWidth() {
            PanelEx panel = new PanelEx { Size = new Size(100, 60), BackColor = Color.White };
            using (Ui.Show(panel)) {
                panel.SetAllBorderWidth(3);
                panel.SetAllBorderColor(Color.Blue);
                panel.BorderColor_Left = Color.Red;
                panel.BorderSize_Bottom = 1;

                Bitmap shot = Ui.Snapshot(panel);
                // The left border is 3 wide, so column 2 is red. The top is 3 wide, so rows 0 to 2
                // are blue and row 3 is white. The bottom was cut to 1, so only row 59 is blue.
                Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(2, 30).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(50, 2).ToArgb());
                Assert.Equal(Color.White.ToArgb(), shot.GetPixel(50, 3).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(50, 59).ToArgb());
                Assert.Equal(Color.White.ToArgb(), shot.GetPixel(50, 58).ToArgb());
            }
        }

        [Fact]
        public void PanelEx2DrawsDashedSidesAndNothingWhereTheWidthIsZero() {
            PanelEx2 panel = new PanelEx2 { Size = new Size(100, 60), BackColor = Color.White };
            using (Ui.Show(panel)) {
                // The side given width 0 and red is the one read at column 0, which stays white.
                // The top row is expected to hold both blue and white, as a dashed line does.
                panel.setBorderStyle(0, 2, 2, 2, Color.Red, Color.Blue, Color.Blue, Color.Blue);

                Bitmap shot = Ui.Snapshot(panel);
                int[] top = Enumerable.Range(5, 90).Select(x => shot.GetPixel(x, 0).ToArgb()).ToArray();
                Assert.Contains(Color.Blue.ToArgb(), top);
                Assert.Contains(Color.White.ToArgb(), top);
                Assert.All(Enumerable.Range(5, 50), y => Assert.Equal(Color.White.ToArgb(), shot.GetPixel(0, y).ToArgb()));
            }
        }
        [Fact]
        public void PanelEx2FollowsTheMouseAndKeepsARedBorderOnRelease() {
            PanelEx2 panel = new PanelEx2 { Location = new Point(50, 40), Size = new Size(100, 60) };
            using (Form form = Ui.Show(panel)) {
                // Down at (20,10) inside the panel, then the cursor at form point (130,90). The
                // panel is expected at (130-20, 90-10) = (110,80), the cursor less the grab
                // offset.
                Ui.Raise(panel, "MouseDown", Ui.Mouse(20, 10));
                Cursor.Position = form.PointToScreen(new Point(130, 90));
                Ui.Raise(panel, "MouseMove", Ui.Mouse(80, 50));
                Assert.Equal(new Point(110, 80), panel.Location);

                // After mouse up, further moves no longer drag. The red border of width 1 is
                // expected to stay.
                Ui.Raise(panel, "MouseUp", Ui.Mouse(80, 50));
                Cursor.Position = form.PointToScreen(new Point(200, 200));
                Ui.Raise(panel, "MouseMove", Ui.Mouse(150, 160));
                Assert.Equal(new Point(110, 80), panel.Location);
                Assert.Equal(1, panel.BorderSize_Left);
                Assert.Equal(Color.Red, panel.BorderColor_Bottom);
            }
        }

        [Fact]
        public void PanelEx2CentresItsLabelOnResizeWithNoBorderWhileDragging() {
            PanelEx2 panel = new PanelEx2();
            Label label = new Label { AutoSize = false, Size = new Size(80, 20) };
            panel.Controls.Add(label);
            PanelEx2 empty = new PanelEx2 { Top = 150 };
            using (Ui.Show(panel, empty)) {
                // An 80x20 label in a 240x120 panel is centred at ((240-80)/2, (120-20)/2) =
                // (80,50), with a red top border of width 2.
                panel.Size = new Size(240, 120);
                Assert.Equal(new Point(80, 50), label.Location);
                Assert.Equal(2, panel.BorderSize_Top);
                Assert.Equal(Color.Red, panel.BorderColor_Top);

                // While dragging is set, a resize is expected to drop the border to width 0. A
                // panel with no child gets width 0 and black.
                panel.dragging = true;
                panel.Width = 260;
                Assert.Equal(0, panel.BorderSize_Top);

                empty.Size = new Size(240, 120);
                Assert.Equal(0, empty.BorderSize_Top);
                Assert.Equal(Color.Black, empty.BorderColor_Top);
            }
        }
    }
}
