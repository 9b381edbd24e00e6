/*
 * Helpers the tests share. Show puts controls on a visible 400x300 form. Raise calls a control's
 * protected On method by reflection, as a user's input would. MessagesDuring closes any message
 * box an action opens. Tests run one at a time, as the assembly attribute sets, because they share
 * the cursor and the open forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelreTro.Tests {
    /// <summary>
    /// Puts controls on a shown form and raises the events that a user's mouse raises.
    /// </summary>
    static class Ui {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form Show(params Control[] controls) {
            Form form = new Form { ClientSize = new Size(400, 300) };
            form.Controls.AddRange(controls);
            form.Show();
            // Pumps pending messages so the form is laid out and its controls have handles before
            // a test acts.
            Application.DoEvents();
            return form;
        }

        public static void Raise(Control control, string name, EventArgs e) {
            // The method is taken from Control, but Invoke still dispatches virtually. Subclass
            // overrides run, and so do handlers attached to the event.
            typeof(Control).GetMethod("On" + name, Hidden).Invoke(control, new object[] { e });
        }

        public static MouseEventArgs Mouse(int x, int y) {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        /// <summary>
        /// Runs act, closing each message box that it opens, and returns their texts.
        /// </summary>
        public static List<string> MessagesDuring(Action act) {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks through the message loop, which a modal message box
            // keeps running. Each tick reads the box's msgbox_text field and closes it, letting
            // act return.
            using (Timer timer = new Timer { Interval = 50 }) {
                timer.Tick += (sender, e) => {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) {
                        texts.Add((string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                act();
            }
            return texts;
        }

        public static ToolTip ToolTipOf(Control control) {
            // Reads the private ttpSettings field declared on the control's own type.
            return (ToolTip)control.GetType().GetField("ttpSettings", Hidden).GetValue(control);
        }

        public static Button ButtonOf(Control control) {
            // Single throws unless the control has exactly one direct child button.
            return control.Controls.OfType<Button>().Single();
        }

        public static Bitmap Snapshot(Control control) {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }
    }
}
