using System;
using System.Windows.Forms;
using Xunit;

namespace PCL6115_EV2.Tests
{
    public class CheckTests
    {
        [Fact]
        public void Check_ListsEachKindOfErrorAndDoubleClickSelectsItsRow()
        {
            using (var ui = new Ui())
            {
                // A: REG; copy of A; branch with no target; B: branch to B; branch to Z; pattern, top speed 0.
                ui.Drop(0, 1);
                ui.Select(2);
                ui.Label("A");
                ui.Click("PopMenu_copy_Click");
                ui.Select(3, MouseButtons.Right);
                ui.Get<ContextMenuStrip>("contextMenuStrip1").Close();
                ui.Click("PopMenu_past_Click");
                ui.Drop(1, 5);
                ui.Drop(1, 7);
                ui.Select(8);
                ui.Label("B");
                ui.Get<ComboBox>("c_jump_label").Text = "B";
                ui.Drop(1, 9);
                ui.Select(10);
                // No label Z exists, so this branch gives the not-found error.
                ui.Get<ComboBox>("c_jump_label").Text = "Z";
                ui.Drop(2, 11);
                ui.Select(12);
                // A top speed of 0 makes the pattern fail the check.
                ui.Get<TextBox>("t_PRFH").Text = "0";

                ui.Click("checkCToolStripMenuItem_Click");
                var lines = ui.Messages();
                Assert.Contains("0004 : ラベルが重複しています", lines);
                Assert.Contains("0006 : 分岐先ラベルがありません", lines);
                Assert.Contains("0008 : 自分のラベルへ分岐しています", lines);
                Assert.Contains("000A : 分岐先ラベルが見つかりません", lines);
                Assert.Contains("000C : パターン作成の設定エラー", lines);
                // Five errors, one for each kind set up above.
                Assert.Contains("Error = 5", lines);

                var list = ui.Get<ListView>("lv_Message");
                // Assumes Messages() returns the list's items in order, so this index picks the
                // same row.
                list.Items[lines.IndexOf("0008 : 自分のラベルへ分岐しています")].Selected = true;
                ui.Click("lv_Message_DoubleClick");
                // The double-click jumps to the row of message 0008 and shows its label.
                Assert.Equal(8, ui.Get<int>("SelRow"));
                Assert.Equal("B", ui.Get<TextBox>("t_label").Text);
            }
        }
    }
}
