/*
 * Drives the main form through the Ui helper: flowcharts are built by dropping Tool Box rows onto
 * separator rows and filling in each block's tab. They are then run with Start, step mode, forced
 * stop or the tab's Go button. Each test checks the message list, the board counter, the REG array
 * or the written tmp.ecf. Every test gets its own form in a fresh folder. Start returns only after
 * its run ends, so stop clicks are queued beforehand with Ui.After.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCL6115_EV2.Tests
{
    public class RunTests
    {
        /// <summary>
        /// REG0 = 3; L1: pattern CW 1000; REG0 = REG0 - 1; IF not zero to L1; WAIT 200 ms; other.
        /// </summary>
        static void LoopFlow(Ui ui)
        {
            // Each drop goes on separator 2*tool+1, just below the block dropped before it, so the
            // six blocks sit on rows 2 to 12 and the Select calls below reach them in order.
            for (int tool = 0; tool < 6; tool++)
            {
                ui.Drop(new[] { 0, 2, 0, 1, 3, 4 }[tool], 2 * tool + 1);
            }
            // Row 2 is the REG step, and t_SubVal gives the 3 it loads.
            ui.Select(2);
            ui.Get<TextBox>("t_SubVal").Text = "3";
            ui.Select(4);
            ui.Get<TextBox>("t_PRMV").Text = "1000";
            // The label is set while the pattern block is selected, so the jump at row 8 returns
            // to the pattern.
            ui.Label("L1");
            ui.Select(6);
            // With t_subv at 1, each pass lowers REG0 by one.
            ui.Get<ComboBox>("cb_AddSub").SelectedIndex = 4;
            ui.Get<TextBox>("t_subv").Text = "1";
            ui.Select(8);
            // The jump goes back to L1 while REG0 is not zero.
            ui.Get<ComboBox>("cb_JumpSel").SelectedIndex = 2;
            ui.Get<ComboBox>("c_jump_label").Text = "L1";
            ui.Select(10);
            ui.Get<TextBox>("t_time").Text = "200";
        }

        [Fact]
        public void Start_RunsTheLoopOnTheBoard()
        {
            using (var ui = new Ui())
            {
                LoopFlow(ui);
                ui.Click("bt_start_Click");
                var lines = ui.Messages();
                Assert.Contains(" START !!", lines);
                Assert.Contains(" STOP !!", lines);
                // REG0 counts 3, 2, 1, 0, so the 1000-pulse pattern runs three times: 3 × 1000 =
                // 3000.
                Assert.Equal(3000, Ui.Counter());
                Assert.Equal(0, ui.Get<ushort[]>("REG")[0]);
                Assert.True(File.Exists(Path.Combine(ui.Folder, "tmp.ecf")));
            }
        }

        [Fact]
        public void Start_WritesTheCommandFileInRunOrderAndGoWorksAfterwards()
        {
            using (var ui = new Ui())
            {
                // The pattern is dropped first, a wait after it, then a REG step above both; the
                // wait is deleted again and a second pattern, run after the selected one, added.
                ui.Drop(2, 1);
                ui.Drop(3, 3);
                ui.Drop(0, 1);
                // After the three drops the REG step is on row 2, the pattern on row 4 and the
                // wait on row 6. Once row 6 is deleted, the drop on separator 5 puts the second
                // pattern on row 6.
                ui.Select(6);
                ui.Click("PopMenu_del_Click");
                ui.Drop(2, 5);
                ui.Select(6);
                ui.Get<TextBox>("t_PRMV").Text = "2000";
                ui.Select(4);
                ui.Get<TextBox>("t_PRMV").Text = "1000";
                ui.Click("bt_start_Click");
                using (var file = new BinaryReader(File.OpenRead(Path.Combine(ui.Folder, "tmp.ecf"))))
                {
                    // The leading string is read past unchecked, and only the counts and sections
                    // after it are compared.
                    file.ReadString();
                    Assert.Equal(new uint[] { 3, 2 }, new[] { file.ReadUInt32(), file.ReadUInt32() });
                    Assert.Equal("COMM", file.ReadString());
                    var words = Enumerable.Range(0, 12).Select(i => file.ReadUInt16()).ToArray();
                    Assert.Equal(new ushort[] { 256, 0, 0 }, new[] { words[0], words[4], words[8] });
                    Assert.Equal("REG", file.ReadString());
                    Assert.Equal(new uint[] { 1000, 400, 1500 }, new[] { file.ReadUInt32(), file.ReadUInt32(), file.ReadUInt32() });
                }

                // The open tab edits and moves the selected step, not the pattern that ran last.
                var boxes = ui.Answer(DialogResult.OK);
                ui.Get<TextBox>("t_PRMV").Text = "3000";
                ui.Click("b_go_Click");
                Ui.Pump(400);
                // The Go showed no message box.
                Assert.Empty(boxes);
                // The run counted 1000 + 2000, and the Go with the edited row 4 tab adds 3000, so
                // the total is 6000.
                Assert.Equal(6000, Ui.Counter());
            }
        }

        [Fact]
        public void StepMode_RunsOneStepPerStartAndStopEndsTheRun()
        {
            using (var ui = new Ui())
            {
                LoopFlow(ui);
                ui.Click("stepExeToolStripMenuItem_Click");
                // Both timers fire while the Start below is still running: the first advances one
                // step and the second ends the run.
                Ui.After(300, () => ui.Click("bt_start_Click"));
                Ui.After(600, () => ui.Click("bt_stop_Click"));
                ui.Click("bt_start_Click");
                // REG0 holds 3 and the counter is 0, so the REG step ran but no pattern pulse was
                // counted before Stop.
                Assert.Equal(3, ui.Get<ushort[]>("REG")[0]);
                Assert.Equal(0, Ui.Counter());
                Assert.Contains(" STOP !!", ui.Messages());
                // Start is usable again once Stop has ended the run.
                Assert.True(ui.Get<Button>("bt_start").Enabled);
            }
        }

        [Fact]
        public void ForcedStop_EndsALongWait()
        {
            using (var ui = new Ui())
            {
                ui.Drop(3, 1);
                ui.Select(2);
                ui.Get<TextBox>("t_time").Text = "60000";
                // The 60000 ms wait has to end at the forced stop 300 ms in, and the 10-second
                // bound is far below the full wait.
                Ui.After(300, () => ui.Click("bt_FStop_Click"));
                int start = Environment.TickCount;
                ui.Click("bt_start_Click");
                Assert.True(Environment.TickCount - start < 10000);
                Assert.Contains(" STOP !!", ui.Messages());
            }
        }

        [Fact]
        public void FlowWithAnError_DoesNotRun()
        {
            using (var ui = new Ui())
            {
                // A lone IF step with no jump label is rejected by the check, so no run starts.
                ui.Drop(1, 1);
                ui.Click("bt_start_Click");
                Assert.DoesNotContain(" START !!", ui.Messages());
                Assert.Contains("0002 : 分岐先ラベルがありません", ui.Messages());
            }
        }

        [Fact]
        public void Go_SendsThePatternAndAGoWhileRunningStops()
        {
            using (var ui = new Ui())
            {
                ui.Drop(2, 1);
                ui.Select(2);
                var go = ui.Get<Button>("b_go");
                ui.Click("b_go_Click");
                // Go returns at once and shows 停止 while the pattern runs, then 実行 again once it
                // ends.
                Assert.Equal("停止", go.Text);
                Ui.Pump(400);
                Assert.Equal("実行", go.Text);
                Assert.Equal(2304, Ui.Counter());
                uint top = 0;
                new accessPCL().Read_REG(ref top, 0xC2);
                Assert.Equal(1500u, top);

                // The second click comes while the pattern is running and stops it, so the counter
                // stays at 2304.
                ui.Click("b_go_Click");
                ui.Click("b_go_Click");
                Ui.Pump(400);
                Assert.Equal(2304, Ui.Counter());
                Assert.Equal("実行", go.Text);

                // Clearing t_PRFH to 0 disables Go.
                ui.Get<TextBox>("t_PRFH").Text = "0";
                Assert.False(go.Enabled);
            }
        }

        [Fact]
        public void RegisterBranches_FollowEqualAndNotEqual()
        {
            using (var ui = new Ui())
            {
                // REG0 = 7; IF REG0 = 7 to A; REG1 = 1; A: IF REG0 != 7 to B; REG2 = 1; B: REG3 = 1
                bool[] branch = { false, true, false, true, false, false };
                string[] labels = { "", "", "", "A", "", "B" };
                for (int i = 0; i < 6; i++)
                {
                    ui.Drop(branch[i] ? 1 : 0, 2 * i + 1);
                }
                for (int i = 0; i < 6; i++)
                {
                    ui.Select(2 * i + 2);
                    if (branch[i])
                    {
                        // Index 4 jumps when REG0 equals 7 and index 5 when it does not, matching
                        // the flow above.
                        ui.Get<ComboBox>("cb_JumpSel").SelectedIndex = i == 1 ? 4 : 5;
                        ui.Get<TextBox>("tb_CompVal").Text = "7";
                        ui.Get<ComboBox>("c_jump_label").Text = i == 1 ? "A" : "B";
                    }
                    else
                    {
                        ui.Get<TextBox>("t_RegNum").Text = new[] { 0, 0, 1, 0, 2, 3 }[i].ToString();
                        ui.Get<TextBox>("t_SubVal").Text = i == 0 ? "7" : "1";
                    }
                    ui.Label(labels[i]);
                }
                ui.Click("bt_start_Click");
                var reg = ui.Get<ushort[]>("REG");
                // REG0 = 7 makes the first IF jump to A past REG1 = 1. The second IF does not
                // jump, so REG2 and REG3 are set, giving 7, 0, 1, 1.
                Assert.Equal(new ushort[] { 7, 0, 1, 1 }, reg.Take(4).ToArray());
            }
        }

        [Fact]
        public void Flags_AfterOverflowUnderflowAndZero()
        {
            using (var ui = new Ui())
            {
                // 65536 is above the 16-bit range and sets R_OVER, as -1 does below it. A result
                // of 0 clears R_OVER and sets R_ZERO, and 65535 sets neither flag.
                ui.Call("OverCheck", 65536);
                Assert.True(ui.Get<bool>("R_OVER"));
                Assert.False(ui.Get<bool>("R_ZERO"));
                ui.Call("UnderCheck", -1);
                Assert.True(ui.Get<bool>("R_OVER"));
                ui.Call("UnderCheck", 0);
                Assert.False(ui.Get<bool>("R_OVER"));
                Assert.True(ui.Get<bool>("R_ZERO"));
                ui.Call("OverCheck", 65535);
                Assert.False(ui.Get<bool>("R_OVER"));
                Assert.False(ui.Get<bool>("R_ZERO"));
            }
        }
    }
}
