using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCL6115_EV2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCL6115_EV2.Tests
{
    /// <summary>
    /// Starts Form1 as Main does, in a working folder of its own, and reaches its handlers and
    /// fields the way the designer wires them.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public readonly Form1 Form;
        public readonly string Folder;
        readonly string home = Directory.GetCurrentDirectory();
        Timer answering;

        public Ui(Action<string> prepare = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "pcl6115_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string bin = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            File.Copy(Path.Combine(bin, "menu_text.ini"), Path.Combine(Folder, "menu_text.ini"));
            if (prepare != null) prepare(Folder);
            Directory.SetCurrentDirectory(Folder);
            // A new process starts with no language files counted, and a new board.
            typeof(Form1).GetField("LanguageCounts", Any).SetValue(null, 2);
            typeof(Form1).Assembly.GetType("PCL6115_EV2.clsFTDI").GetField("ftHandle").SetValue(null, new FTD2XX_NET.FTDI());
            // The pointer is kept off the window, so no real mouse event reaches the handlers.
            Cursor.Position = System.Drawing.Point.Empty;
            Form = new Form1();
            Form.Show();
            Pump();
        }

        /// <summary>
        /// Answers every message box that the program shows from now on, and keeps its text; a
        /// file dialog is accepted with the file name set on it beforehand.
        /// </summary>
        public List<string> Answer(DialogResult result)
        {
            var texts = new List<string>();
            if (answering != null)
            {
                answering.Dispose();
            }
            var timer = answering = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        f.DialogResult = result;
                    }
                    else if (f.GetType().Name == "DialogForm" && f.Visible)
                    {
                        foreach (Control c in All(f))
                        {
                            if (c is Button && (c.Text == "Save" || c.Text == "Open"))
                            {
                                ((Button)c).PerformClick();
                                break;
                            }
                        }
                    }
                }
            };
            timer.Start();
            return texts;
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        /// <summary>Drags Tool Box row tool and drops it on separator row.</summary>
        public void Drop(int tool, int separator)
        {
            Set("MousePT", tool);
            Call("dg_cur_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Call("FlowChart_CellMouseUp", null, CellEvent(1, separator, MouseButtons.Left));
            Pump(250);
        }

        /// <summary>Clicks a block row (on its comment cell) and so opens its tab.</summary>
        public void Select(int row, MouseButtons button = MouseButtons.Left)
        {
            var e = CellEvent(3, row, button);
            Call("FlowChart_CellMouseDown", null, e);
            Call("FlowChart_CellMouseClick", null, e);
            Call("FlowChart_CellMouseUp", null, e);
        }

        /// <summary>Runs action once, ms from now, from the message loop of a running handler.</summary>
        public static void After(int ms, Action action)
        {
            var timer = new Timer { Interval = ms };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                action();
            };
            timer.Start();
        }

        public List<string> Messages()
        {
            var list = new List<string>();
            foreach (ListViewItem item in Get<ListView>("lv_Message").Items)
            {
                list.Add(item.Text);
            }
            return list;
        }

        /// <summary>The board's counter, read through the program's own accessPCL.</summary>
        public static int Counter()
        {
            uint value = 0;
            new accessPCL().Read_REG(ref value, 0xE3);
            return (int)value;
        }

        /// <summary>Types a label for the selected block and leaves the box.</summary>
        public void Label(string text)
        {
            Get<TextBox>("t_label").Text = text;
            Call("t_label_Leave", null, EventArgs.Empty);
        }

        public static DataGridViewCellMouseEventArgs CellEvent(int column, int row, MouseButtons button)
        {
            return new DataGridViewCellMouseEventArgs(column, row, 0, 0, new MouseEventArgs(button, 1, 0, 0, 0));
        }

        public static void Pump(int ms = 50)
        {
            int end = Environment.TickCount + ms;
            do
            {
                Application.DoEvents();
            } while (Environment.TickCount < end);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, Any).Invoke(Form, args);
        }

        public void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, Any).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form1).GetField(name, Any).SetValue(Form, value);
        }

        public void Dispose()
        {
            Set("ModifyF", 0);
            Form.Close();
            Form.Dispose();
            if (answering != null)
            {
                answering.Dispose();
            }
            Directory.SetCurrentDirectory(home);
        }
    }
}
