using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;

namespace PCL6115_EV2.Tests
{
    public class ExportTests
    {
        [Fact]
        public void ExportCSharp_WritesASampleThatCompiles()
        {
            using (var ui = new Ui())
            {
                // L1: REG0 = 3; REG1 + REG0; REG1 - REG0; REG0 + 2; REG0 - 1; then each branch kind
                // to L1 (IF REG9 == 4 among them), a wait, a pattern step and each other-control choice.
                var steps = new Action[16];
                for (int i = 0; i < 5; i++)
                {
                    int op = i;
                    steps[i] = () =>
                    {
                        ui.Get<ComboBox>("cb_AddSub").SelectedIndex = op;
                        ui.Get<TextBox>("t_RegNum").Text = op == 1 || op == 2 ? "1" : "0";
                        ui.Get<TextBox>("t_SubVal").Text = new[] { "3", "0", "0", "2", "1" }[op];
                    };
                }
                for (int i = 0; i < 6; i++)
                {
                    int kind = i;
                    steps[5 + i] = () =>
                    {
                        ui.Get<ComboBox>("cb_JumpSel").SelectedIndex = kind;
                        // REG9 is compared by a branch alone and must still be declared.
                        ui.Get<TextBox>("tb_CompReg").Text = kind == 4 ? "9" : "0";
                        ui.Get<TextBox>("tb_CompVal").Text = "4";
                        ui.Get<ComboBox>("c_jump_label").Text = "L1";
                    };
                }
                steps[11] = () => ui.Get<TextBox>("t_time").Text = "100";
                steps[12] = () => ui.Get<TextBox>("t_PRMV").Text = "1000";
                for (int i = 0; i < 3; i++)
                {
                    int choice = i;
                    steps[13 + i] = () => ui.Get<ComboBox>("cb_oth").SelectedIndex = choice;
                }
                int[] tools = { 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 3, 2, 4, 4, 4 };
                for (int i = 0; i < steps.Length; i++)
                {
                    ui.Drop(tools[i], 2 * i + 1);
                    ui.Select(2 * i + 2);
                    steps[i]();
                }
                ui.Select(2);
                ui.Label("L1");

                ui.Click("csharpToolStripMenuItem_Click");
                string file = Path.Combine(ui.Folder, "samplePCL6115EV2S.cs");
                string source = File.ReadAllText(file);
                Assert.Contains("RegCalculation(\"SUB\", ref REG_01, REG_00);", source);
                Assert.Contains("else if(REG_00 != 4)", source);
                Assert.Contains("WaitTime(100);", source);
                Assert.Contains("hPCL6115.Write_REG(hPCL6115.WPRMV, 0x000003E8);", source);
                Assert.Contains("hPCL6115.Write_COM((byte)0x15);", source);

                string bin = AppDomain.CurrentDomain.BaseDirectory;
                var options = new CompilerParameters(new[] { "System.dll",
                    Path.Combine(bin, "PCL6115_EV2.exe"), Path.Combine(bin, "FTD2XX_NET.dll") });
                options.OutputAssembly = Path.Combine(ui.Folder, "sample.dll");
                var result = new CSharpCodeProvider().CompileAssemblyFromFile(options, file);
                Assert.Empty(result.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
            }
        }

        [Fact]
        public void ExportCSharp_RefusesAFlowWithAnError()
        {
            using (var ui = new Ui())
            {
                ui.Drop(1, 1);
                var boxes = ui.Answer(DialogResult.OK);
                ui.Click("csharpToolStripMenuItem_Click");
                Assert.Equal(new[] { "フローにエラーがあります。" }, boxes);
                Assert.False(File.Exists(Path.Combine(ui.Folder, "samplePCL6115EV2S.cs")));

                // With the branch gone the flow is fine, but a template without its "--M" line
                // is reported instead of being read on forever.
                ui.Select(2);
                ui.Click("PopMenu_del_Click");
                var template = ui.Get<TextBox>("t_source");
                template.Text = string.Join("\r\n", template.Lines.Where(line => line != "--M"));
                ui.Click("csharpToolStripMenuItem_Click");
                Assert.Equal(2, boxes.Count);
                Assert.EndsWith("(samplePCL6115EV2S.cs)", boxes[1]);
            }
        }
    }
}
