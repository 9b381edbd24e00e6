/*
 * Builds one window that shows each BelreTro control together. A bordered picture panel holds a
 * watermark label whose drag limits are the panel's own size. Beside it are a draggable panel,
 * clearable text boxes with empty prompts or tips, a numeric box with a help tip and a search box.
 * A Check button runs checkTextBoxIfEmpty over the whole form and writes the result to the title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelreTro;
using ComponentFactory.Krypton.Toolkit;

namespace Example {
    /// <summary>
    /// 示例：一个窗体，放上 BelreTro 的每个控件。
    /// </summary>
    static class Program {
        [STAThread]
        static void Main() {
            Form form = new Form { Text = "BelreTro", ClientSize = new Size(460, 420) };

            // 图片区域，水印只能在其中拖动
            PanelEx picture = new PanelEx { Location = new Point(20, 20), Size = new Size(240, 160) };
            picture.SetAllBorderColor(Color.SteelBlue);
            picture.SetAllBorderWidth(2);
            // The watermark's limits are in the picture panel's own coordinates: 0 to its width
            // and height, here 240 by 160.
            picture.Controls.Add(new LabelEx {
                Text = "水印", AutoSize = true, Location = new Point(20, 20),
                picture_Left_X = 0, picture_Top_Y = 0, picture_Right_X = picture.Width, picture_Bottom_Y = picture.Height
            });

            PanelEx2 drag = new PanelEx2 { Location = new Point(280, 20) };
            drag.Controls.Add(new Label { Text = "拖动我", AutoSize = true });
            // Size is set after the label is added so that the resize centres that label, as
            // PanelExTests expects.
            drag.Size = new Size(160, 80);

            KryptonGroup group = new KryptonGroup { Location = new Point(20, 270), Size = new Size(220, 46) };
            // Controls[0] is the group's inner panel. The test inside a group expects
            // checkTextBoxIfEmpty to find a box placed there.
            group.Controls[0].Controls.Add(new Krypton_TextBox_Clear { Name = "txtPhone", EmptyTip = "请输入电话", Location = new Point(10, 10) });

            Button check = new Button { Text = "检查", Location = new Point(280, 200) };
            // The title becomes True or False. When every prompted box is filled, the test expects
            // focus to move to the button passed in, here check.
            check.Click += (sender, e) => form.Text = Krypton_TextBox_Clear.checkTextBoxIfEmpty(form, check).ToString();

            // The box with only a TipMessage has no EmptyTip, so the Check button's validation
            // skips it.
            form.Controls.AddRange(new Control[] {
                picture, drag, group, check,
                new Krypton_NumericUpDown_Help { TipMessage = "输入数量", Location = new Point(20, 200), Width = 200 },
                new Krypton_TextBox_Clear { Name = "txtName", EmptyTip = "请输入姓名", Location = new Point(20, 236) },
                new Krypton_TextBox_Clear { TipMessage = "这里填写备注", Location = new Point(20, 330), Width = 200 },
                new Krypton_TextBox_Search { Location = new Point(20, 370) }
            });
            Application.Run(form);
        }
    }
}
