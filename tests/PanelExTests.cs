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
                panel.setBorderStyle(0, 2, 2, 2, Color.Red, Color.Blue, Color.Blue, Color.Blue);

                Bitmap shot = Ui.Snapshot(panel);
                int[] top = Enumerable.Range(5, 90).Select(x => shot.GetPixel(x, 0).ToArgb()).ToArray();
                Assert.Contains(Color.Blue.ToArgb(), top);
                Assert.Contains(Color.White.ToArgb(), top);
                Assert.All(Enumerable.Range(5, 50), y => Assert.Equal(Color.White.ToArgb(), shot.GetPixel(0, y).ToArgb()));
            }
        }
    }
}
