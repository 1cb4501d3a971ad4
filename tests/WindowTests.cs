/*
 * Checks two extra windows. The version window opens once and is reused on a second click. The
 * counter window shows the board's counter after each Go, and closing it clears the form's
 * CntRead_flag.
 */
using System.Windows.Forms;
using Xunit;

namespace PCL6115_EV2.Tests
{
    public class WindowTests
    {
        [Fact]
        public void Version_ShowsTypeVersionAndDate()
        {
            using (var ui = new Ui())
            {
                ui.Click("versionVToolStripMenuItem_Click");
                var version = ui.Get<Form2>("hVer");
                Assert.True(version.Visible);
                Assert.Equal("for PCL6115-EV", version.l_type.Text);
                Assert.Equal("Version = 1.30", version.l_ver.Text);
                Assert.Equal("2020.04.13", version.l_date.Text);
                ui.Click("versionVToolStripMenuItem_Click");
                // The second menu click reuses the same Form2 rather than opening another.
                Assert.Same(version, ui.Get<Form2>("hVer"));
            }
        }

        [Fact]
        public void Counter_ShowsBoardCounterAfterEachGoUntilClosed()
        {
            using (var ui = new Ui())
            {
                ui.Click("counterToolStripMenuItem_Click");
                var counter = ui.Get<Form3>("hCnt");
                ui.Drop(2, 1);
                ui.Select(2);
                ui.Get<TextBox>("t_PRMV").Text = "1000";
                ui.Click("b_go_Click");
                Ui.Pump(400);
                Assert.Equal("1000", counter.tb_X.Text);

                // Index 1 reverses the direction, so moving 300 from 1000 leaves 700.
                ui.Get<ComboBox>("cb_cw").SelectedIndex = 1;
                ui.Get<TextBox>("t_PRMV").Text = "300";
                ui.Click("b_go_Click");
                Ui.Pump(400);
                Assert.Equal("700", counter.tb_X.Text);

                counter.Close();
                // Once the window is closed, CntRead_flag goes back to 0.
                Assert.Equal(0, ui.Form.CntRead_flag);
            }
        }
    }
}
