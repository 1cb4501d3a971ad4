using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCL6115_EV2.Tests
{
    public class EditTests
    {
        static int Tag(Ui ui, int row)
        {
            return Convert.ToInt32(ui.Get<DataGridView>("FlowChart")[0, row].Tag);
        }

        static ushort Comm(Ui ui, int row, int index)
        {
            return ui.Get<ushort[,]>("COMM")[Tag(ui, row), index];
        }

        [Fact]
        public void Compose_EachKindOfStepIsAddedAndEditedOnItsTab()
        {
            using (var ui = new Ui())
            {
                for (int tool = 0; tool < 5; tool++)
                {
                    ui.Drop(tool, 2 * tool + 1);
                }
                Assert.Equal(13, ui.Get<DataGridView>("FlowChart").Rows.Count);
                Assert.Equal(new[] { 0, 1, 3, 2, 4 }, new[] { 2, 4, 6, 8, 10 }.Select(r => ui.Get<int[]>("ToolSel")[Tag(ui, r)]));

                ui.Select(2);
                ui.Get<TextBox>("t_RegNum").Text = "5";
                ui.Get<ComboBox>("cb_AddSub").SelectedIndex = 3;
                ui.Get<TextBox>("t_subv").Text = "9";
                Assert.Equal(new ushort[] { 259, 5, 9 }, new[] { Comm(ui, 2, 0), Comm(ui, 2, 1), Comm(ui, 2, 2) });
                ui.Select(4);
                ui.Get<ComboBox>("cb_JumpSel").SelectedIndex = 4;
                ui.Get<TextBox>("tb_CompReg").Text = "2";
                ui.Get<TextBox>("tb_CompVal").Text = "7";
                Assert.Equal(new ushort[] { 516, 2, 7 }, new[] { Comm(ui, 4, 0), Comm(ui, 4, 1), Comm(ui, 4, 2) });
                ui.Select(8);
                ui.Get<TextBox>("t_time").Text = "250";
                Assert.Equal(250, Comm(ui, 8, 1));
                ui.Select(10);
                ui.Get<ComboBox>("cb_oth").SelectedIndex = 1;
                ui.Get<ComboBox>("cb_em").SelectedIndex = 2;
                Assert.Equal(new ushort[] { 1025, 2 }, new[] { Comm(ui, 10, 0), Comm(ui, 10, 2) });
                ui.Get<TextBox>("t_comnt").Text = "note";
                Assert.Equal("note", ui.Get<DataGridView>("FlowChart")[3, 10].Value);
                Assert.True(ui.Get<int>("ModifyF") > 0);

                // A new "assign value" step above the "REG + constant" one: its own box is enabled.
                ui.Drop(0, 1);
                ui.Select(4);
                ui.Select(2);
                Assert.True(ui.Get<Panel>("p_sub").Enabled);
                Assert.False(ui.Get<Panel>("p_cal").Enabled);
            }
        }

        [Fact]
        public void Label_UsedTwiceIsRefusedWithItsMessage()
        {
            using (var ui = new Ui())
            {
                ui.Drop(0, 1);
                ui.Drop(3, 3);
                ui.Select(2);
                ui.Label("A");
                // Leaving the box a second time keeps the label.
                ui.Call("t_label_Leave", null, EventArgs.Empty);
                Assert.Equal("A", ui.Get<string[]>("LABEL_S")[Tag(ui, 2)]);
                ui.Select(4);
                // A click on a column header leaves the label box working.
                ui.Call("FlowChart_CellMouseClick", null, Ui.CellEvent(1, -1, MouseButtons.Left));
                ui.Label("A");
                Assert.Equal("\" A \" は既に使われています。", ui.Get<Label>("l_LabelError").Text);
                Assert.Equal("", ui.Get<TextBox>("t_label").Text);
                Assert.Equal("", ui.Get<string[]>("LABEL_S")[Tag(ui, 4)]);
                Assert.Single(ui.Get<ComboBox>("c_jump_label").Items);
            }
        }

        [Fact]
        public void BranchTarget_PickedFromTheListForTwoBranches()
        {
            using (var ui = new Ui())
            {
                ui.Drop(0, 1);
                ui.Drop(1, 3);
                ui.Drop(1, 5);
                ui.Select(2);
                ui.Label("L1");
                var target = ui.Get<ComboBox>("c_jump_label");
                foreach (int row in new[] { 4, 6 })
                {
                    // A pick from the list, which under Mono moves the index without a TextChanged.
                    ui.Select(row);
                    target.SelectedIndex = -1;
                    target.SelectedIndex = 0;
                }
                Assert.Equal(new[] { "L1", "L1" }, new[] { 4, 6 }.Select(r => ui.Get<string[]>("LABEL_J")[Tag(ui, r)]));
                Assert.Equal("L1", target.Text);
            }
        }

        [Fact]
        public void WheelMovesTheSelectionAndEscCancelsADrag()
        {
            using (var ui = new Ui())
            {
                ui.Drop(0, 1);
                ui.Drop(3, 3);
                ui.Select(2);
                ui.Get<TextBox>("t_label").Text = "L1";
                ui.Call("FlowChart_MouseEnter", null, EventArgs.Empty);
                ui.Call("OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(4, ui.Get<int>("SelRow"));
                Assert.Equal(Tag(ui, 4), ui.Get<int>("SelTag"));
                // The label typed before the wheel moved on is in the branch target list.
                Assert.Equal(new object[] { "L1" }, ui.Get<ComboBox>("c_jump_label").Items.Cast<object>());

                ui.Call("FlowChart_CellMouseDown", null, Ui.CellEvent(1, 2, MouseButtons.Left));
                Ui.Pump(700);
                Assert.Equal(2, ui.Get<int>("DragMode"));
                ui.Call("Form1_KeyPress", null, new KeyPressEventArgs((char)27));
                Assert.Equal(0, ui.Get<int>("DragMode"));
            }
        }

        [Fact]
        public void CopyCutPasteAndMove()
        {
            using (var ui = new Ui())
            {
                var flow = ui.Get<DataGridView>("FlowChart");
                ui.Drop(0, 1);
                ui.Drop(3, 3);
                ui.Select(4);
                ui.Get<TextBox>("t_time").Text = "300";
                ui.Click("PopMenu_copy_Click");
                ui.Select(1, MouseButtons.Right);
                ui.Get<ContextMenuStrip>("contextMenuStrip1").Close();
                Assert.True(ui.Get<ToolStripMenuItem>("PopMenu_past").Enabled);
                ui.Click("PopMenu_past_Click");
                Assert.Equal(9, flow.Rows.Count);
                Assert.Equal(300, Comm(ui, 2, 1));
                Assert.Equal(768, Comm(ui, 2, 0));

                ui.Select(2);
                ui.Label("L1");
                ui.Select(2, MouseButtons.Right);
                ui.Get<ContextMenuStrip>("contextMenuStrip1").Close();
                ui.Click("PopMenu_del_Click");
                Assert.Equal(7, flow.Rows.Count);
                Assert.Empty(ui.Get<ComboBox>("c_jump_label").Items);
                ui.Select(5, MouseButtons.Right);
                ui.Get<ContextMenuStrip>("contextMenuStrip1").Close();
                ui.Click("PopMenu_past_Click");
                Assert.Equal(300, Comm(ui, 6, 1));
                Assert.Equal(new object[] { "L1" }, ui.Get<ComboBox>("c_jump_label").Items.Cast<object>());

                // Press and hold the REG block (row 2), drop it two rows further down.
                ui.Select(2);
                ui.Get<TextBox>("t_comnt").Text = "r";
                int reg = Tag(ui, 2);
                ui.Call("FlowChart_CellMouseDown", null, Ui.CellEvent(1, 2, MouseButtons.Left));
                Ui.Pump(700);
                ui.Call("FlowChart_CellMouseUp", null, Ui.CellEvent(1, 5, MouseButtons.Left));
                Assert.Equal(reg, Tag(ui, 4));
                Assert.Equal("r", flow[3, 4].Value);
                Assert.Equal(9, flow.Rows.Count);
            }
        }
    }
}
