using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCL6115_EV2.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void SwitchToEnglish_ChangesTextsAndIsRestoredAtNextStart()
        {
            string folder;
            using (var ui = new Ui())
            {
                Assert.Equal("開始", ui.Get<Button>("bt_start").Text);
                ui.Call("language_A_Click", ui.Get<ToolStripMenuItem>("language_B"), System.EventArgs.Empty);
                Assert.Equal("START", ui.Get<Button>("bt_start").Text);
                Assert.Equal("FILE (&F)", ui.Get<ToolStripMenuItem>("loadDataLToolStripMenuItem").Text);
                Assert.Equal("Assign value", ui.Get<ComboBox>("cb_AddSub").Items[0]);
                Assert.StartsWith("B ", File.ReadAllText(Path.Combine(ui.Folder, "PCL6115_EV2.ini")));
                folder = ui.Folder;
            }
            using (var ui = new Ui(f => File.Copy(Path.Combine(folder, "PCL6115_EV2.ini"), Path.Combine(f, "PCL6115_EV2.ini"))))
            {
                Assert.Equal(1, ui.Get<int>("Lng"));
                Assert.True(ui.Get<ToolStripMenuItem>("language_B").Checked);
                Assert.Equal("START", ui.Get<Button>("bt_start").Text);
            }
        }

        [Fact]
        public void LanguageFile_AddsMenuItemWhoseTextsAreUsed()
        {
            using (var ui = new Ui(f =>
            {
                // A third language made from the shipped texts: every B line marked "[X]", and an
                // empty line after its header.
                var lines = File.ReadAllLines(Path.Combine(f, "menu_text.ini"))
                    .Select(l => l.StartsWith("B:") ? "B:[X]" + l.Substring(2) : l);
                Directory.CreateDirectory(Path.Combine(f, "lang"));
                File.WriteAllLines(Path.Combine(f, "lang", "x.lng"),
                    new[] { "[Language]", "A:言語X", "B:Language X", "X:Xish", "" }.Concat(lines));
            }))
            {
                var item = ui.Get<ToolStripMenuItem>("language_SEL").DropDownItems[2];
                Assert.Equal("言語X (&2)", item.Text);
                ui.Call("language_A_Click", item, System.EventArgs.Empty);
                Assert.Equal("Xish (&2)", item.Text);
                Assert.Equal("[X]START", ui.Get<Button>("bt_start").Text);
                Assert.Equal("[X]Copy (&C)", ui.Get<ToolStripMenuItem>("PopMenu_copy").Text);
                Assert.StartsWith("Xish ", File.ReadAllText(Path.Combine(ui.Folder, "PCL6115_EV2.ini")));
            }
        }
    }
}
