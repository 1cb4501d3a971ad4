using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCL6115_EV2.Tests
{
    public class PatternTests
    {
        static Ui PatternStep(Ui ui)
        {
            ui.Drop(2, 1);
            ui.Select(2);
            return ui;
        }

        static uint[] Registers(Ui ui)
        {
            var regs = ui.Get<uint[,]>("PCL_REG_D");
            int tag = ui.Get<int>("SelTag");
            return new[] { 0, 1, 2, 3, 4, 5, 6, 7, 14 }.Select(i => regs[tag, i]).ToArray();
        }

        [Fact]
        public void Pattern_LinearModeGivesTheControllerRegisters()
        {
            using (var ui = PatternStep(new Ui()))
            {
                ui.Get<ComboBox>("cb_PatMode").SelectedIndex = 2;
                Assert.Equal(new uint[] { 2304, 400, 1500, 1786, 0, 1199, 0, 65, 0x53 }, Registers(ui));
                Assert.Contains("PRUR = 0x06FA;     PRDR = 0x0000;     PRMG = 0x04AF;", ui.Messages());
                Assert.Equal("1926", ui.Get<Label>("l_PRMV").Text);
                Assert.Equal("189", ui.Get<Label>("l_UpPulse").Text);

                ui.Get<ComboBox>("cb_cw").SelectedIndex = 1;
                Assert.Equal(unchecked((uint)-2304), Registers(ui)[0]);
                ui.Get<CheckBox>("ck_org").Checked = true;
                Assert.False(ui.Get<TextBox>("t_PRMV").Visible);
                // A top speed from 327660 to 819149 pps is divided by 50, so PRMG is 1200 / 50 - 1.
                ui.Get<TextBox>("t_PRFH").Text = "400000";
                Assert.Equal(23u, Registers(ui)[5]);
                Assert.Equal("400000", ui.Get<Label>("l_PRFH").Text);

                ui.Get<TextBox>("t_PRFH").Text = "0";
                Assert.False(ui.Get<Button>("b_go").Enabled);
                Assert.Equal("Error = 未入力(0)の設定があります", ui.Get<Label>("l_ErrorC").Text);
            }
        }

        [Theory]
        [InlineData(0, 2304, 400, 1500, 200, 200, 0, 0u, 0u, 0u, 65u, 0x50u)]
        [InlineData(1, 2304, 400, 1500, 200, 200, 0, 0u, 0u, 0u, 65u, 0x51u)]
        [InlineData(3, 2304, 400, 1500, 200, 200, 0, 892u, 0u, 0u, 0x441u, 0x53u)]
        [InlineData(2, 2304, 400, 1500, 200, 100, 0, 1786u, 892u, 94u, 0x2041u, 0x53u)]
        [InlineData(2, 2304, 400, 9829801, 200, 200, 2, 0u, 0u, 0u, 0u, 0u)]
        [InlineData(2, 2304, 1500, 1500, 200, 200, 3, 0u, 0u, 0u, 0u, 0u)]
        [InlineData(2, 2304, 50, 1000000, 200, 200, 4, 0u, 0u, 0u, 0u, 0u)]
        [InlineData(2, 2304, 400, 1500, 10000, 200, 5, 0u, 0u, 0u, 0u, 0u)]
        [InlineData(2, 2304, 400, 1500, 200, 10000, 6, 0u, 0u, 0u, 0u, 0u)]
        [InlineData(2, 100, 400, 1500, 200, 200, 7, 0u, 0u, 0u, 0u, 0u)]
        public void CulcRegs_ModesAndErrors(int mode, int pulses, int fl, int fh, int up, int down,
            int error, uint prur, uint prdr, uint prdp, uint prmd, uint command)
        {
            using (var ui = PatternStep(new Ui()))
            {
                ui.Get<ComboBox>("cb_PatMode").SelectedIndex = mode;
                ui.Get<TextBox>("t_PRMV").Text = pulses.ToString();
                ui.Get<TextBox>("t_PRFL").Text = fl.ToString();
                ui.Get<TextBox>("t_PRFH").Text = fh.ToString();
                ui.Get<TextBox>("t_UpTime").Text = up.ToString();
                ui.Get<TextBox>("t_DwTime").Text = down.ToString();
                int errorType = ui.Get<int[]>("ErrorType")[ui.Get<int>("SelTag")];
                Assert.Equal(error == 0 ? 0 : error + 10, errorType);
                Assert.Equal(error == 0, ui.Get<Button>("b_go").Enabled);
                if (error == 0)
                {
                    Assert.Equal(new uint[] { (uint)pulses, 400, 1500, prur, prdr, 1199, prdp, prmd, command }, Registers(ui));
                }
            }
        }
    }
}
