/*
 * Three Krypton-based input controls each add one button spec and get the same size, four-sided
 * border and padding set-up in their constructors. The numeric box and the clear text box attach a
 * balloon tooltip carrying TipMessage on resize, but only if the message is non-empty. The clear
 * text box also has a placeholder. When the box is left blank, EmptyTip is written into Text
 * itself in grey with a red border, and it is removed again on entry. The static
 * checkTextBoxIfEmpty treats a box as unfilled when its text is blank or equals that placeholder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace BelreTro {
    /// <summary>
    /// Numeric up-down with a help-icon button spec; hovering shows TipMessage once OnResize has
    /// attached it to ttpSettings.
    /// </summary>
    public class Krypton_NumericUpDown_Help : ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown {

        ButtonSpecAny btnHelp = new ButtonSpecAny();
        /// <summary>
        /// Tooltip created per control and not placed in a components container, so the Disposed
        /// handler added in the constructor is what disposes it.
        /// </summary>
        private System.Windows.Forms.ToolTip ttpSettings = new System.Windows.Forms.ToolTip();


        public Krypton_NumericUpDown_Help() {
            // Create the TextBox button
            btnHelp.Image = global::BelreTro.Properties.Resources.help;
            btnHelp.Style = PaletteButtonStyle.Standalone;
            btnHelp.Type = PaletteButtonSpecStyle.Close;
            btnHelp.UniqueName = "24778307B8B24E11848DD784B9E56558";

            // Add the button to the TextBox
            ButtonSpecs.AddRange(new ButtonSpecAny[] { btnHelp });

            // Default the extra size
            Size = new System.Drawing.Size(181, 26);

            // Give a rectangle border to the Textbox
            StateCommon.Border.DrawBorders = PaletteDrawBorders.Top |
            PaletteDrawBorders.Bottom
            | PaletteDrawBorders.Left
            | PaletteDrawBorders.Right
            | PaletteDrawBorders.None;

            // Give the TextBox some more internal padding to make it easier to click in
            StateCommon.Content.Padding = new Padding(4);
            this.Text = string.Empty;

            this.Name = "";
            this.Enter += new System.EventHandler(this.btnMajor_cd_Clear_Enter);
            this.Leave += new System.EventHandler(this.btnMajor_cd_Clear_Leave);
            // 控件释放时一并释放提示控件
            this.Disposed += delegate { ttpSettings.Dispose(); };

        }

        public void btnMajor_cd_Clear_Enter(object sender, EventArgs e) {
        }

        public void btnMajor_cd_Clear_Leave(object sender, EventArgs e) {
        }

        /// <summary>
        /// The tooltip settings and text are applied only when TipMessage is non-empty. The
        /// TipMessage setter only refreshes, so a message set after the last resize reaches the
        /// tooltip on the next resize, not when it is assigned.
        /// </summary>
        protected override void OnResize(System.EventArgs e) {
            base.OnResize(e);
            if (TipMessage.Length > 0) {
                btnHelp.Image = global::BelreTro.Properties.Resources.help;
                /*设置tip控件的属性*/
                //信息提示框首次出现的延迟时间.
                ttpSettings.InitialDelay = 200;
                //提示信息的可见时间，即信息提示框保留在窗体上的时间(以毫秒为单位)，默认为5000。
                ttpSettings.AutoPopDelay = 10000;
                //信息提示框再次出现所需的时间，以毫秒为单位，默认值为100。
                ttpSettings.ReshowDelay = 200;
                //控制无论所关联的父控件是否处于活动状态，是否显示工具提示。true 则工具提示无论所关联的父控件是否处于活动状态都显示，默认值为false。
                ttpSettings.ShowAlways = true;
                //工具提示的外观样式
                ttpSettings.IsBalloon = true;
                ttpSettings.SetToolTip(this, _TipMessage);
            }
            this.Invalidate();
        }

        public void btnMajor_cd_Clear_Click(object sender, EventArgs e) {
        }


        /// <summary>
        /// Starts as an empty string so the TipMessage.Length test in OnResize works before the
        /// property is ever set; assigning null makes that test throw on the next resize.
        /// </summary>
        private string _TipMessage = string.Empty;
        /// <summary>
        /// 鼠标上移时，提示消息。
        /// </summary>
        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("鼠标上移时，提示消息。")]
        public virtual string TipMessage {
            get { return _TipMessage; }

            // Refresh repaints at once but does not raise Resize, so the tooltip text is not
            // updated here.
            set {
                _TipMessage = value;
                this.Refresh();
            }
        }
    }

    /// <summary>
    /// Text box with a recycle-bin button that clears the text, plus an EmptyTip placeholder and a
    /// TipMessage tooltip. Once TipMessage is non-empty, a resize swaps the button to the help icon
    /// and the click handler stops clearing.
    /// </summary>
    public class Krypton_TextBox_Clear : ComponentFactory.Krypton.Toolkit.KryptonTextBox {

        ButtonSpecAny btnClear = new ButtonSpecAny();
        /// <summary>
        /// Holds TipMessage only; the fixed clear-content tooltip is a separate local instance
        /// created in the constructor.
        /// </summary>
        private System.Windows.Forms.ToolTip ttpSettings = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Backing field for EmptyTip; every handler calls Trim on it, so it must not be set to
        /// null.
        /// </summary>
        private string _EmptyTip = string.Empty;

        public Krypton_TextBox_Clear() {
            // Create the TextBox button
            btnClear.Image = global::BelreTro.Properties.Resources.bin_recycle;
            btnClear.Style = PaletteButtonStyle.Standalone;
            btnClear.Type = PaletteButtonSpecStyle.Close;
            btnClear.UniqueName = "24778307B8B24E11848DD784B9E56557";

            // Hook into the button click event
            btnClear.Click += new EventHandler(btnMajor_cd_Clear_Click);
            // Add the button to the TextBox
            ButtonSpecs.AddRange(new ButtonSpecAny[] { btnClear });

            // Default the extra size
            Size = new System.Drawing.Size(181, 26);

            // Give a rectangle border to the Textbox
            StateCommon.Border.DrawBorders = PaletteDrawBorders.Top |
            PaletteDrawBorders.Bottom
            | PaletteDrawBorders.Left
            | PaletteDrawBorders.Right
            | PaletteDrawBorders.None;

            // Give the TextBox some more internal padding to make it easier to click in
            StateCommon.Content.Padding = new Padding(4);
            this.Text = string.Empty;

            // Name starts empty. checkTextBoxIfEmpty shows its warning only when the last unfilled
            // box has a non-empty Name, so the warning stays silent until Name is assigned.
            this.Name = "";
            this.Enter += new System.EventHandler(this.btnMajor_cd_Clear_Enter);
            this.Leave += new System.EventHandler(this.btnMajor_cd_Clear_Leave);

            /*设置tip控件的属性*/
            ToolTip ttpClear = new System.Windows.Forms.ToolTip();
            //信息提示框首次出现的延迟时间.
            ttpClear.InitialDelay = 200;
            //提示信息的可见时间，即信息提示框保留在窗体上的时间(以毫秒为单位)，默认为5000。
            ttpClear.AutoPopDelay = 10000;
            //信息提示框再次出现所需的时间，以毫秒为单位，默认值为100。
            ttpClear.ReshowDelay = 200;
            //控制无论所关联的父控件是否处于活动状态，是否显示工具提示。true 则工具提示无论所关联的父控件是否处于活动状态都显示，默认值为false。
            ttpClear.ShowAlways = true;
            //工具提示的外观样式
            ttpClear.IsBalloon = true;
            ttpClear.SetToolTip(this, "清空内容");
            // 控件释放时一并释放这两个提示控件
            this.Disposed += delegate { ttpClear.Dispose(); ttpSettings.Dispose(); };
        }

        /// <summary>
        /// Same tooltip set-up as the numeric box, and it also replaces the bin icon with the help
        /// icon. From then on, TipMessage being non-empty makes the click handler do nothing.
        /// </summary>
        protected override void OnResize(System.EventArgs e) {
            base.OnResize(e);
            if (TipMessage.Length > 0) {
                btnClear.Image = global::BelreTro.Properties.Resources.help;
                /*设置tip控件的属性*/
                //信息提示框首次出现的延迟时间.
                ttpSettings.InitialDelay = 200;
                //提示信息的可见时间，即信息提示框保留在窗体上的时间(以毫秒为单位)，默认为5000。
                ttpSettings.AutoPopDelay = 10000;
                //信息提示框再次出现所需的时间，以毫秒为单位，默认值为100。
                ttpSettings.ReshowDelay = 200;
                //控制无论所关联的父控件是否处于活动状态，是否显示工具提示。true 则工具提示无论所关联的父控件是否处于活动状态都显示，默认值为false。
                ttpSettings.ShowAlways = true;
                //工具提示的外观样式
                ttpSettings.IsBalloon = true;
                ttpSettings.SetToolTip(this, _TipMessage);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Same decision as the Leave handler: a blank box gets the placeholder text with grey
        /// content and red border, and a filled one gets black content and a grey border. It never
        /// removes the placeholder.
        /// </summary>
        public void btnMajor_cd_Clear_Paint(object sender, EventArgs e) {
            // A whitespace-only EmptyTip counts as no placeholder, so text and colours are left
            // untouched.
            if (EmptyTip.Trim().Length > 0) {
                if (this.Text.Trim().Length == 0) {
                    this.Text = EmptyTip;
                    this.StateCommon.Content.Color1 = Color.Silver;
                    this.StateCommon.Border.Color1 = Color.Red;
                    this.StateCommon.Border.Color2 = Color.Red;
                } else {
                    this.StateCommon.Content.Color1 = Color.Black;
                    this.StateCommon.Border.Color1 = Color.Gray;
                    this.StateCommon.Border.Color2 = Color.Gray;
                }

            }
        }

        /// <summary>
        /// Removes the placeholder on entry. Only Text is trimmed before comparing, so for EmptyTip
        /// "Required" the text " Required " is cleared. The border colour is left as it is until
        /// Leave resets it.
        /// </summary>
        public void btnMajor_cd_Clear_Enter(object sender, EventArgs e) {
            if (EmptyTip.Trim().Length > 0) {
                if (this.Text.Trim() == EmptyTip) {
                    this.Text = string.Empty;
                    this.StateCommon.Content.Color1 = Color.Black;
                }
            }
        }

        /// <summary>
        /// Re-inserts the placeholder on exit. Because EmptyTip becomes the real Text, any reader
        /// of Text must compare it with EmptyTip, as checkTextBoxIfEmpty does. The red border marks
        /// a blank box and grey a filled one.
        /// </summary>
        public void btnMajor_cd_Clear_Leave(object sender, EventArgs e) {
            if (EmptyTip.Trim().Length > 0) {
                if (this.Text.Trim().Length == 0) {
                    this.Text = EmptyTip;
                    this.StateCommon.Content.Color1 = Color.Silver;
                    this.StateCommon.Border.Color1 = Color.Red;
                    this.StateCommon.Border.Color2 = Color.Red;
                } else {
                    this.StateCommon.Content.Color1 = Color.Black;
                    this.StateCommon.Border.Color1 = Color.Gray;
                    this.StateCommon.Border.Color2 = Color.Gray;
                }

            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnMajor_cd_Clear_Click(object sender, EventArgs e) {
            if (TipMessage.Length == 0) {
                this.Text = string.Empty;
                this.Focus();
            }
        }


        /// <summary>
        /// Scans the direct children of ctl, and the children of the first child of any
        /// KryptonGroup, for clear text boxes with an EmptyTip. Boxes whose text is blank or still
        /// equals the placeholder count as unfilled. Returns false if any are found. Focus ends on
        /// btn when given, otherwise on the last unfilled box.
        /// </summary>
        public static bool checkTextBoxIfEmpty(Control ctl, Control btn) {
            bool isValid = true;
            string message = "";
            Krypton_TextBox_Clear lastEmptyBox = null;
            foreach (Control cc in ctl.Controls) {

                // Matching is by runtime type name, so subclasses with another name are skipped,
                // and boxes nested deeper than one group level are not visited.
                if (cc.GetType().Name == "Krypton_TextBox_Clear") {
                    if (((Krypton_TextBox_Clear)cc).EmptyTip.Length > 0) {
                        if (cc.Text.Trim().Length == 0 || ((Krypton_TextBox_Clear)cc).EmptyTip == cc.Text.Trim()) {
                            // Only the first unfilled box's EmptyTip becomes the message. For
                            // unfilled boxes A then B, the message is A's tip, while focus and
                            // lastEmptyBox end on B.
                            if (message.Trim().Length == 0)
                                message = ((Krypton_TextBox_Clear)cc).EmptyTip;
                            isValid = false;
                            cc.Focus();
                            lastEmptyBox = (Krypton_TextBox_Clear)cc;
                        }
                    }
                }
                if (cc.GetType().Name == "KryptonGroup") {
                    // Requires the group to have at least one child control, since Controls[0] is
                    // read without a count check.
                    foreach (Control cc1 in cc.Controls[0].Controls) {
                        if (cc1.GetType().Name == "Krypton_TextBox_Clear") {
                            if (((Krypton_TextBox_Clear)cc1).EmptyTip.Length > 0) {
                                if (cc1.Text.Trim().Length == 0 || ((Krypton_TextBox_Clear)cc1).EmptyTip == cc1.Text.Trim()) {
                                    if (message.Trim().Length == 0)
                                        message = ((Krypton_TextBox_Clear)cc1).EmptyTip;
                                    isValid = false;
                                    cc1.Focus();
                                    lastEmptyBox = (Krypton_TextBox_Clear)cc1;
                                }
                            }
                        }
                    }
                }

            }

            // Focusing btn after the loop moves focus away from the boxes focused inside it.
            if (btn != null)
                btn.Focus();
            if (lastEmptyBox != null) {
                if (isValid == false) {
                    // The warning depends on the last unfilled box having a Name, even though the
                    // text shown comes from the first.
                    if (lastEmptyBox.Name.Length > 0) {
                        MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            // With no matching boxes at all the result stays true.
            return isValid;

        }

        private string _TipMessage = string.Empty;

        /// <summary>
        /// 当TextBox为空时，显示的提示内容。
        /// </summary>
        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("当TextBox为空时，显示的提示内容。")]
        public virtual string EmptyTip {
            get { return _EmptyTip; }

            // Refresh only repaints; the placeholder appears in Text the next time the box is
            // left.
            set {
                _EmptyTip = value;
                this.Refresh();
            }
        }


        /// <summary>
        /// 鼠标上移时，提示消息。
        /// </summary>
        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("鼠标上移时，提示消息。")]
        public virtual string TipMessage {
            get { return _TipMessage; }

            set {
                _TipMessage = value;
                this.Refresh();
            }
        }
    }


    /// <summary>
    /// Text box with a search-icon button spec wired to its own click handler, sharing the clear
    /// box's size, border and padding set-up.
    /// </summary>
    public class Krypton_TextBox_Search : ComponentFactory.Krypton.Toolkit.KryptonTextBox {

        ButtonSpecAny btnSearch = new ButtonSpecAny();
        private string _EmptyTip = string.Empty;

        public Krypton_TextBox_Search() {
            // Create the TextBox button
            btnSearch.Image = global::BelreTro.Properties.Resources.search_minus;
            btnSearch.Style = PaletteButtonStyle.Standalone;
            btnSearch.Type = PaletteButtonSpecStyle.Close;
            btnSearch.UniqueName = "24778307B8B24E11848DD784B9E56557";

            // Hook into the button click event
            btnSearch.Click += new EventHandler(btnMajor_cd_Clear_Click);
            // Add the button to the TextBox
            ButtonSpecs.AddRange(new ButtonSpecAny[] { btnSearch });

            // Default the extra size
            Size = new System.Drawing.Size(181, 26);

            // Give a rectangle border to the Textbox
            StateCommon.Border.DrawBorders = PaletteDrawBorders.Top |
            PaletteDrawBorders.Bottom
            | PaletteDrawBorders.Left
            | PaletteDrawBorders.Right
            | PaletteDrawBorders.None;

            // Give the TextBox some more internal padding to make it easier to click in
            StateCommon.Content.Padding = new Padding(4);
            this.Text = string.Empty;

            this.Name = "";
            this.Enter += new System.EventHandler(this.btnMajor_cd_Clear_Enter);
            this.Leave += new System.EventHandler(this.btnMajor_cd_Clear_Leave);
        }

        public void btnMajor_cd_Clear_Enter(object sender, EventArgs e) {
        }

        public void btnMajor_cd_Clear_Leave(object sender, EventArgs e) {
        }

        public void btnMajor_cd_Clear_Click(object sender, EventArgs e) {
        }

        /// <summary>
        /// 当TextBox为空时，显示的提示内容。
        /// </summary>
        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("当TextBox为空时，显示的提示内容。")]
        public virtual string EmptyTip {
            get { return _EmptyTip; }

            set {
                _EmptyTip = value;
                this.Refresh();
            }
        }
    }
}
