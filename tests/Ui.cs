using System;
using System.IO;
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

        public Ui(Action<string> prepare = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "pcl6115_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string bin = Path.GetDirectoryName(typeof(Form1).Assembly.Location);
            File.Copy(Path.Combine(bin, "menu_text.ini"), Path.Combine(Folder, "menu_text.ini"));
            if (prepare != null) prepare(Folder);
            Directory.SetCurrentDirectory(Folder);
            // A new process starts with no language files counted.
            typeof(Form1).GetField("LanguageCounts", Any).SetValue(null, 2);
            Form = new Form1();
            Form.Show();
            Pump();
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
            Directory.SetCurrentDirectory(home);
        }
    }
}
