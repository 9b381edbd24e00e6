/*
 * Tests the input controls on a shown form. It covers the numeric box's balloon help, the text
 * box's clear button, tip message and empty prompt, the checkTextBoxIfEmpty validation and the
 * search button. Tip text is read from each control's ttpSettings field, and message box texts are
 * gathered by Ui.MessagesDuring.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

namespace BelreTro.Tests {
    public class KryptonTests {
        [Fact]
        public void NumericUpDownHelpTakesTipMessageAsBalloonAtTheNextResize() {
            Krypton_NumericUpDown_Help box = new Krypton_NumericUpDown_Help();
            using (Ui.Show(box)) {
                box.TipMessage = "输入数量";
                // Setting TipMessage alone is expected to leave the tip empty. The tip only
                // appears after the next resize, which widening the box by 10 causes.
                Assert.Equal("", Ui.ToolTipOf(box).GetToolTip(box));

                box.Width += 10;
                Assert.Equal("输入数量", Ui.ToolTipOf(box).GetToolTip(box));
                Assert.True(Ui.ToolTipOf(box).IsBalloon);
            }
            // After the using block disposes the form, the tooltip is expected to report no text
            // for the box.
            Assert.Equal("", Ui.ToolTipOf(box).GetToolTip(box));
        }

        [Fact]
        public void ClearButtonEmptiesTheBoxAndPutsTheCaretBack() {
            Krypton_TextBox_Clear box = new Krypton_TextBox_Clear { Text = "张三" };
            TextBox other = new TextBox { Top = 50 };
            using (Ui.Show(box, other)) {
                // Focus is moved away first, so ContainsFocus afterwards shows that the clear
                // click itself put the caret back.
                other.Focus();
                Ui.ButtonOf(box).PerformClick();

                Assert.Equal("", box.Text);
                Assert.True(box.ContainsFocus);
            }
        }

        [Fact]
        public void TipMessageTurnsTheClearButtonIntoHelp() {
            Krypton_TextBox_Clear box = new Krypton_TextBox_Clear { Text = "张三" };
            using (Ui.Show(box)) {
                // The clear image is kept to compare by reference. After TipMessage and a resize,
                // the button is expected to carry a different image and to show the tip instead of
                // clearing, so the text stays.
                Image clearImage = Ui.ButtonOf(box).Image;
                box.TipMessage = "请输入姓名";
                box.Width += 10;
                Ui.ButtonOf(box).PerformClick();

                Assert.NotSame(clearImage, Ui.ButtonOf(box).Image);
                Assert.Equal("请输入姓名", Ui.ToolTipOf(box).GetToolTip(box));
                Assert.Equal("张三", box.Text);
            }
            Assert.Equal("", Ui.ToolTipOf(box).GetToolTip(box));
        }

        [Fact]
        public void EmptyTipShowsThePromptWhenLeftEmptyAndGoesOnEnter() {
            Krypton_TextBox_Clear box = new Krypton_TextBox_Clear { EmptyTip = "请输入姓名" };
            TextBox other = new TextBox { Top = 50 };
            using (Ui.Show(box, other)) {
                // Entering and then leaving the empty box is what shows the prompt: silver text
                // and a red border. Entering again removes it and gives black text. Leaving with
                // real text keeps that text and turns the border gray.
                box.Focus();
                other.Focus();
                Assert.Equal("请输入姓名", box.Text);
                Assert.Equal(Color.Silver, box.StateCommon.Content.Color1);
                Assert.Equal(Color.Red, box.StateCommon.Border.Color1);

                box.Focus();
                Assert.Equal("", box.Text);
                Assert.Equal(Color.Black, box.StateCommon.Content.Color1);

                box.Text = "张三";
                other.Focus();
                Assert.Equal("张三", box.Text);
                Assert.Equal(Color.Gray, box.StateCommon.Border.Color1);
            }
        }

        [Fact]
        public void CheckTextBoxIfEmptyShowsTheFirstPromptAndMovesTheFocus() {
            Krypton_TextBox_Clear name = new Krypton_TextBox_Clear { Name = "txtName", EmptyTip = "请输入姓名" };
            Krypton_TextBox_Clear phone = new Krypton_TextBox_Clear { Name = "txtPhone", EmptyTip = "请输入电话", Top = 30 };
            Button save = new Button { Top = 60 };
            using (Form form = Ui.Show(name, phone, save)) {
                bool valid = true;
                // Only the first empty box's prompt is expected as a message. Afterwards the
                // active control is expected to be phone, not name.
                Assert.Equal(new[] { "请输入姓名" }, Ui.MessagesDuring(() => valid = Krypton_TextBox_Clear.checkTextBoxIfEmpty(form, null)));
                Assert.False(valid);
                Assert.Same(phone, form.ActiveControl);

                name.Text = "张三";
                phone.Text = "123";
                // With both boxes filled the check returns true and focuses the control passed as
                // its second argument.
                Assert.True(Krypton_TextBox_Clear.checkTextBoxIfEmpty(form, save));
                Assert.True(save.Focused);
            }
        }

        [Fact]
        public void CheckTextBoxIfEmptyCountsThePromptAsEmptyInsideAGroup() {
            Krypton_TextBox_Clear name = new Krypton_TextBox_Clear { Name = "txtName", EmptyTip = "请输入姓名" };
            KryptonGroup group = new KryptonGroup();
            group.Controls[0].Controls.Add(name);
            using (Form form = Ui.Show(new TextBox(), group)) {
                // Text equal to the prompt counts as empty. The box inside the group's inner panel
                // is still found and made active.
                name.Text = "请输入姓名";
                bool valid = true;
                Assert.Equal(new[] { "请输入姓名" }, Ui.MessagesDuring(() => valid = Krypton_TextBox_Clear.checkTextBoxIfEmpty(form, null)));
                Assert.False(valid);
                Assert.Same(name, form.ActiveControl);
            }
        }

        [Fact]
        public void CheckTextBoxIfEmptyIgnoresBoxesWithoutEmptyTipAndNamesNoUnnamedOne() {
            Krypton_TextBox_Clear optional = new Krypton_TextBox_Clear { Name = "txtNote" };
            Krypton_TextBox_Clear unnamed = new Krypton_TextBox_Clear { EmptyTip = "请输入电话", Top = 30 };
            using (Form form = Ui.Show(optional)) {
                // A box without EmptyTip is skipped, so an empty optional box passes. An unnamed
                // box with EmptyTip then fails the check without any message.
                Assert.True(Krypton_TextBox_Clear.checkTextBoxIfEmpty(form, null));

                form.Controls.Add(unnamed);
                bool valid = true;
                Assert.Empty(Ui.MessagesDuring(() => valid = Krypton_TextBox_Clear.checkTextBoxIfEmpty(form, null)));
                Assert.False(valid);
            }
        }

        [Fact]
        public void SearchBoxShowsItsTextWithASearchButton() {
            Krypton_TextBox_Search box = new Krypton_TextBox_Search { Text = "关键字" };
            using (Ui.Show(box)) {
                // Clicking the search button is expected to leave the text unchanged.
                Ui.ButtonOf(box).PerformClick();

                Assert.Equal("关键字", box.Text);
                Assert.NotNull(Ui.ButtonOf(box).Image);
            }
        }
    }
}
