/*
 * Unit tests for the utility library: a key=value parameter string, a file log with escaping and
 * size trimming, a blocking queue, a drop-down list editor, serial port listing, and an action
 * bound to a tool strip button. The editor and action tests create controls, so they run inside
 * Ui.Run on the single STA thread that owns every window; the other tests run on the test thread
 * directly.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Ixnovio.Utils;
using Xunit;

namespace Tests
{
    public class UtilsTests
    {
        [Fact]
        public void CSParamValuesParsesAndPrints()
        {
            // The input mixes a repeated key, a value containing '=', a key with no '=', and an
            // empty key. The asserts expect the last "a" to win, everything after the first '=' to
            // be the value, and both "c" and "" to read as null.
            CSParamValues values = new CSParamValues("a=1;b=x=y;c;=5;a=2");
            Assert.Equal("2", values["a"]);
            Assert.Equal("x=y", values["b"]);
            Assert.Null(values["c"]);
            Assert.Null(values[""]);
            values["d"] = "4";
            // Keys keep their first-seen order (a before b, then the new d), c and the empty key
            // are dropped, and every pair ends with ';'.
            Assert.Equal("a=2;b=x=y;d=4;", values.ToString());
            Assert.Throws<ArgumentNullException>(() => new CSParamValues(null));
        }

        [Fact]
        public void ESLogWritesEscapedEntriesAndTrimsToWholeOnes()
        {
            string file = Path.GetTempFileName();
            ESLog log = new ESLog { LogFileName = file };
            log.AddError("a<b>|c\\d");
            log.AddNotification("ok");
            // With logging disabled, the next AddError must not reach the file, so only two lines
            // are expected.
            log.Enabled = false;
            log.AddError("skipped");
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("<ERROR|", lines[0]);
            // Each of <, >, | and backslash is expected to gain a leading backslash, so a<b>|c\d
            // is written as a\<b\>\|c\\d before the closing '>'.
            Assert.EndsWith("|a\\<b\\>\\|c\\\\d>", lines[0]);
            Assert.StartsWith("<NOTFY|", lines[1]);
            Assert.Throws<ArgumentOutOfRangeException>(() => log.TruncLevel = 101);
            Assert.Throws<ESLog.ESLogException>(() => new ESLog { LogFileName = "" }.AddError("x"));

            file = Path.GetTempFileName();
            // MaxSize 1 lets the file hold at most 1024 characters plus 64 of slack. It must still
            // begin with a whole "<NOTFY|" entry and keep the newest entry while dropping the
            // oldest.
            log = new ESLog { LogFileName = file, MaxSize = 1, TruncLevel = 50 };
            for (int i = 0; i < 40; i++)
                log.AddNotification("entry " + i + " <x>");
            string text = File.ReadAllText(file);
            Assert.True(text.Length <= 1024 + 64);
            Assert.StartsWith("<NOTFY|", text);
            Assert.Contains("entry 39 \\<x\\>", text);
            Assert.DoesNotContain("entry 0 ", text);
        }

        [Fact]
        public void WaitQueueBlocksUntilEnqueued()
        {
            WaitQueue queue = new WaitQueue();
            Assert.False(queue.Wait(20));
            // Wait(20) has already timed out on the empty queue, and this writer enqueues after 50
            // ms, well inside the 2000 ms wait.
            Thread writer = new Thread(() => { Thread.Sleep(50); queue.Enqueue("x"); });
            writer.Start();
            Assert.True(queue.Wait(2000));
            Assert.Equal("x", queue.Dequeue());
            Assert.False(queue.Wait(0));
            // An array enqueues its elements separately: after 1 is dequeued, Wait still succeeds
            // because 2 remains, while an empty array adds nothing.
            queue.Enqueue(new object[] { 1, 2 });
            Assert.True(queue.Wait(0));
            Assert.Equal(1, queue.Dequeue());
            Assert.True(queue.Wait(0));
            queue.Clear();
            Assert.False(queue.Wait(0));
            queue.Enqueue(new object[0]);
            Assert.False(queue.Wait(0));
            Assert.Throws<ArgumentNullException>(() => queue.Enqueue((object[])null));
        }

        class ColorEditor : DropDownListEditor
        {
            protected override object[] GetItems() { return new object[] { "red", "green", "blue" }; }
        }

        /// <summary>
        /// The fake service is returned for every service type. It checks that the list opened with
        /// the current value selected ("green" is index 1), then selects Pick as a user would.
        /// </summary>
        class PickingService : IWindowsFormsEditorService, IServiceProvider
        {
            public int Pick;
            public bool Closed;
            public object GetService(Type t) { return this; }
            public void CloseDropDown() { Closed = true; }
            public void DropDownControl(Control control)
            {
                ListBox list = (ListBox)control;
                Assert.Equal(1, list.SelectedIndex);
                list.SelectedIndex = Pick;
            }
            public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }
        }

        [Fact]
        public void DropDownListEditorReturnsPickedItem()
        {
            Ui.Run(() =>
            {
                ColorEditor editor = new ColorEditor();
                Assert.Equal(System.Drawing.Design.UITypeEditorEditStyle.DropDown, editor.GetEditStyle(null));
                Assert.Equal("blue", editor.EditValue(null, new PickingService { Pick = 2 }, "green"));
                // A selection of -1 (nothing picked) is expected to produce null rather than the
                // old value.
                Assert.Null(editor.EditValue(null, new PickingService { Pick = -1 }, "green"));
            });
        }

        [Fact]
        public void SerialPortUtilsListsPortsAndSpeeds()
        {
            string[] ports = SerialPortUtils.GetExistingPorts();
            // The port names must already be free of duplicates and in ordinal order.
            Assert.Equal(ports.Distinct().OrderBy(p => p, StringComparer.Ordinal), ports);
            Assert.Contains(9600, SerialPortUtils.StdComPortSpeeds());
            Assert.Contains(115200, SerialPortUtils.StdComPortSpeeds());
        }

        [Fact]
        public void ESActionDrivesItemsAndExecutes()
        {
            Ui.Run(() =>
            {
                ESAction action = new ESAction();
                ToolStrip strip = new ToolStrip();
                ToolStripButton button = new ToolStripButton();
                strip.Items.Add(button);
                action.Associate(button, button);
                bool allowed = true;
                int executed = 0;
                action.Update += (s, e) => { e.Enabled = allowed; e.Checked = true; };
                action.Execute += (s, e) => executed++;

                button.PerformClick();
                Assert.Equal(1, executed);
                Assert.True(action.Enabled);
                Assert.True(button.Enabled);
                Assert.True(button.Checked);

                allowed = false;
                // Raising Idle reruns the Update handler, so the button turns disabled.
                // PerformExecute is still expected to run the handler.
                Application.RaiseIdle(EventArgs.Empty);
                Assert.False(button.Enabled);
                action.PerformExecute();
                Assert.Equal(2, executed);
            });
        }
    }
}
