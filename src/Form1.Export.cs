/*
 * Handles several menu, button and key events of the main window, and turns a flow of commands
 * into source text. A .ecf command file is read into the shared arrays COMM, ToolSel and PCL_REG_D
 * and listed in lv_Message. Generate_CSharp_Source reads those same arrays, together with UseReg,
 * LABEL_S, LABEL_J, Comnt and the rows of FlowChart, and weaves the generated statements into
 * template text taken from t_source. MakeSourceCode starts generation only when Flow_Start returns
 * 0. The version and counter windows are each kept as a single instance in hVer and hCnt, and all
 * messages come from mess_str and butt_str indexed by the language Lng.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FTD2XX_NET;

namespace PCL6115_EV2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads a command file and lists it. The layout read is: a string that is skipped, the
        /// command count k, the register-block count l, the marker "COMM", k rows of four 16-bit
        /// words, the marker "REG", then one block of NumberOfRegTypes 32-bit values for each PULSE
        /// command in order. A wrong "COMM" marker stops reading after the header, but a wrong
        /// "REG" marker is only reported and reading goes on.
        /// </summary>
        private void bt_test_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Executable Command File|*.ecf";

            // Nothing is reset or read unless a file is chosen and the dialog returns OK.
            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Int16 dt;
                int i, j, l, k;
                string st;

                // Every slot is reset to -1 first, so rows beyond k that are left from an earlier
                // load fail the generator's ToolSel[nn] >= 0 test and are skipped.
                for (i = 0; i < MAX_TAG; i++)
                {
                    ToolSel[i] = -1;
                }

                lv_Message.Items.Clear();

                // The stream is opened before the try, so a file that cannot be opened throws here
                // with nothing to close. A read failure inside the try leaves the handler after
                // the finally runs, so the listing below is skipped.
                FileStream fs = new FileStream(openFileDialog1.FileName,
                                                FileMode.Open);
                BinaryReader bw = new BinaryReader(fs);

                try
                {
                    st = bw.ReadString();
                    // k bounds the rows read into COMM and ToolSel, and l bounds the register
                    // blocks read further down.
                    k = bw.ReadInt32();
                    l = bw.ReadInt32();

                    st = bw.ReadString();
                    // Each marker, like the first string, is read in BinaryReader's
                    // length-prefixed string format, and it must match exactly, including case.
                    if (st != "COMM")
                    {
                        lv_Message.Items.Add(mess_str[Lng, 17] + " [COMM]");
                    }
                    else
                    {
                        if (k > 0)
                        {
                            for (i = 0; i < k; i++)
                            {
                                for (j = 0; j < 4; j++)
                                {
                                    dt = bw.ReadInt16();
                                    // Each word is read as signed and then cast to UInt16, which
                                    // keeps its bits, so a stored -1 becomes 0xFFFF.
                                    COMM[i, j] = (UInt16)dt;
                                }
                                // ToolSel keeps the high byte of the first word as the command
                                // type; for example, COMM[i, 0] = 0x0102 gives 1. The generator
                                // splits the same word into this type and a low-byte variant.
                                ToolSel[i] = (int)(COMM[i, 0] >> 8);
                            }
                        }

                        st = bw.ReadString();
                        if (st != "REG")
                        {
                            lv_Message.Items.Add(mess_str[Lng, 17] + " [REG]");
                        }

                        if (l > 0)
                        {
                            while (l != 0)
                            {
                                // Blocks exist only for PULSE commands, so only their rows of
                                // PCL_REG_D are filled, and l counts down once per block. A pass
                                // that takes no block ends the reading.
                                int left = l;
                                for (i = 0; i < k && l > 0; i++)
                                {
                                    if (ToolSel[i] == PULSE)
                                    {
                                        for (j = 0; j < NumberOfRegTypes; j++)
                                        {
                                            // Each block fills one row of PCL_REG_D in column
                                            // order 0 to NumberOfRegTypes - 1. The generator later
                                            // reads columns 0 to 7 and 14 of the same row.
                                            PCL_REG_D[i, j] = bw.ReadUInt32();
                                        }
                                        l--;
                                    }
                                }
                                if (l == left) break;
                            }
                        }
                    }
                }
                finally
                {
                    // The file is closed even when a read fails, as on a short file or a count past the
                    // arrays.
                    bw.Close();
                    fs.Close();

                    bw.Dispose();
                    fs.Dispose();
                }

                // Rows 0 to k - 1 are listed after the file is closed, each as its four words in
                // decimal. Register lines are added only when the whole first word equals PULSE.
                for (i = 0; i < k; i++)
                {
                    lv_Message.Items.Add(COMM[i, 0] + ", " + COMM[i, 1] + ", " + COMM[i, 2] + ", " + COMM[i, 3]);
                    if (COMM[i, 0] == PULSE)
                    {
                        // X8 and X4 pad the value to eight or four hex digits, so a value of 0x1F
                        // shows as 0000001F or 001F.
                        lv_Message.Items.Add("  PRMV = 0x" + PCL_REG_D[i, PRMV].ToString("X8") + "; PRFL = 0x" + PCL_REG_D[i, PRFL].ToString("X4") + ";     PRFH = 0x" + PCL_REG_D[i, PRFH].ToString("X4") + ";");
                        lv_Message.Items.Add("  PRUR = 0x" + PCL_REG_D[i, PRUR].ToString("X4") + ";     PRDR = 0x" + PCL_REG_D[i, PRDR].ToString("X4") + ";     PRMG = 0x" + PCL_REG_D[i, PRMG].ToString("X4") + ";");
                        // START holds the command byte that the generated code sends with
                        // Write_COM.
                        lv_Message.Items.Add("  PRDP = 0x" + PCL_REG_D[i, PRDP].ToString("X8") + "; PRMD = 0x" + PCL_REG_D[i, PRMD].ToString("X8") + "; COMM = 0x" + PCL_REG_D[i, START].ToString("X2") + ";");
                    }
                }
            }
        }

        //--------------------------------------------------------
        private void SetVersionForm()
        {
            // Fills the labels of hVer, so hVer must already exist; both callers create or check
            // it first.
            hVer.l_type.Text = "for PCL6115-EV";
            hVer.l_ver.Text = "Version = " + Ver;
            hVer.l_date.Text = date;
        }

        //--------------------------------------------------------
        private void versionVToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // Keeps a single version window. A new Form2 is made when none exists or the earlier
            // one was closed and disposed; otherwise the existing one is refreshed and brought to
            // the front. Setting Owner keeps the window above this form and closes it along with
            // this form.
            if ((hVer == null) || hVer.IsDisposed)
            {
                hVer = new Form2();
                hVer.Owner = this;

                SetVersionForm();
                hVer.Show();
            }
            else
            {
                SetVersionForm();
                hVer.Activate();
            }
        }

        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape leaves drag mode by setting DragMode back to 0 and restoring the default
            // cursor. Other keys, or a DragMode of 0 or below, change nothing.
            if (e.KeyChar == 0x1B)  // ESC
            {
                if (DragMode > 0)
                {
                    DragMode = 0;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        //-----------------------------------------------------------------------------
        // Generate C# Source
        //-----------------------------------------------------------------------------
        private int Generate_CSharp_Source(string SaveFileName, StringReader rs)
        {
            // Returns 0 on success and -1 after showing an error. b and a hold the high and low
            // bytes of a command's first word, c holds a selector byte, j the running step number,
            // and k records whether any register is used.
            int i, j, k;
            UInt16 c, b, a;
            int nn;
            string s;
            // These indents set the nesting of the emitted lines: 8 spaces for members, 12 for
            // labels and statements inside ClearReg, and 16 for step bodies.
            string blank16 = "                ";  // 16 (letter)
            string blank12 = "            ";      // 12 (letter)
            string blank8 = "        ";           // 8 (letter)
            
            DateTime DT = DateTime.Now;

            StreamWriter w = null;

            try
            {
                // The target file is overwritten, not appended to, because append is false.
                w = new StreamWriter(SaveFileName, false, Encoding.GetEncoding("UTF-8"));

                w.WriteLine("//////////////////////////////////////////////////////////////////////////////");
                w.WriteLine("//");
                w.WriteLine("//  Motion Patterns Builder  ( for PCL6115-EV )");
                w.WriteLine("//  Version = " + Ver + " (" + date + ")");
                w.WriteLine("//");
                w.WriteLine("//  Generate C# source file.");
                // DT.ToString() uses the current culture's date format, so the stamp looks
                // different from one machine to another.
                w.WriteLine("//  " + DT.ToString());
                w.WriteLine("//");
                w.WriteLine("//  EXAMPLE MOTION Co., Ltd.");
                w.WriteLine("//");
                w.WriteLine("//////////////////////////////////////////////////////////////////////////////");
                w.WriteLine("");

                // The template text is consumed in marker order. Everything up to "--C#" is
                // dropped, then text up to "--R", "--M" and "--C#-END" is copied around the
                // generated parts, so those markers must each appear once and in that order;
                // a missing one ends the text early and is reported as an error below.
                s = rs.ReadLine();
                while (s != "--C#" && s != null)
                {//--[C#] block
                    s = rs.ReadLine();
                }

                // The "--C#" line itself is not copied; copying starts with the line after it and
                // stops before "--R".
                s = rs.ReadLine();
                while (s != "--R" && s != null)
                {
                    w.WriteLine(s);
                    s = rs.ReadLine();
                }//-[C#] block end.

                i = 0;
                k = 0;
                // One private ushort field is declared for each used register, named from its
                // index in two uppercase hex digits, so index 10 gives REG_0A. The heading comment
                // is written once, before the first field, and k stays 0 when no register is used.
                while (i < MAX_REG)
                {
                    if (UseReg[i] == true)
                    {
                        if (k == 0)
                        {
                            k = 1;
                            w.WriteLine(blank8 + "// " + mess_str[Lng, 22]);
                        }
                        w.WriteLine(blank8 + "private ushort REG_" + i.ToString("X02") + ";");
                    }
                    i++;
                }
                

                w.WriteLine("");
                // ClearReg is written only when at least one field exists, and it zeroes the same
                // fields in the same order.
                if (k > 0)
                {
                    w.WriteLine(blank8 + "////////////////////////////////////////////////////////////////////");
                    w.WriteLine(blank8 + "/// <summary>");
                    w.WriteLine(blank8 + "/// Clear Register.");
                    w.WriteLine(blank8 + "/// </summary>");
                    w.WriteLine(blank8 + "private void ClearReg()");
                    w.WriteLine(blank8 + "{");
                    
                    i = 0;
                    while (i < MAX_REG)
                    {
                        if (UseReg[i] == true)
                        {
                            w.WriteLine(blank12 + "REG_" + i.ToString("X02") + " = 0;");
                        }
                        i++;
                    }

                    w.WriteLine(blank8 + "}");
                    w.WriteLine("");
                }


                s = rs.ReadLine();
                while (s != "--M" && s != null)
                {//--[C#] block
                    // A line reading exactly ">>RC" is a placeholder. It becomes a ClearReg() call
                    // when registers exist and is dropped otherwise; all other lines are copied
                    // unchanged.
                    if (s != ">>RC")
                    {
                        w.WriteLine(s);
                    }
                    else if (k > 0)
                    {
                        w.WriteLine(blank12 + "ClearReg();");
                        w.WriteLine("");
                    }
                    
                    s = rs.ReadLine();
                }//-[C#] block end.

                // Steps come from FlowChart rows 2 onward. The Tag of column 0 gives the command
                // index nn, and a null Tag converts to 0. Rows with a negative index or an unset
                // ToolSel entry are skipped and do not advance the step number j.
                i = 2;
                j = 0;
                while (i < FlowChart.RowCount)
                {
                    nn = Convert.ToInt32(FlowChart[0, i].Tag);
                    if ((nn >= 0) && (ToolSel[nn] >= 0))
                    {
                        // b selects the kind of step and a its variant. For example, a first word
                        // of 0x0203 gives b = 2 and a = 3, a jump taken when FlagOver is true.
                        b = (UInt16)((COMM[nn, 0] & 0xFF00) >> 8);
                        a = (UInt16)(COMM[nn, 0] & 0xFF);

                        w.WriteLine(blank16 + "// ------------------------------------------------------");
                        if (Comnt[nn] == "")
                        {
                            w.WriteLine(blank16 + "// " + j.ToString("d"));
                        }
                        else
                        {
                            w.WriteLine(blank16 + "// " + j.ToString("d") + " [ " + Comnt[nn] + " ]");
                        }
                        w.WriteLine(blank16 + "//");
                        // The start label is written at the shallower indent so that it can serve
                        // as a goto target.
                        if (LABEL_S[nn] != "")
                        {
                            w.WriteLine(blank12 + LABEL_S[nn] + ":");
                        }
                        // A b value with no case writes nothing beyond the step comment, yet j
                        // still advances.
                        switch (b) {
                          case 0:
			      // A pulse step writes the eight registers from columns 0 to 7 of its PCL_REG_D
			      // row, then the command byte from column 14. It sends them with SendUsb and then
			      // waits on the main status.
			      w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WPRMV, 0x" + PCL_REG_D[nn, 0].ToString("X08") + ");");
			      w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WPRFL, 0x" + PCL_REG_D[nn, 1].ToString("X08") + ");");
			      w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WPRFH, 0x" + PCL_REG_D[nn, 2].ToString("X08") + ");");
			      w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WPRUR, 0x" + PCL_REG_D[nn, 3].ToString("X08") + ");");
			      w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WPRDR, 0x" + PCL_REG_D[nn, 4].ToString("X08") + ");");
			      w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WPRMG, 0x" + PCL_REG_D[nn, 5].ToString("X08") + ");");
			      w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WPRDP, 0x" + PCL_REG_D[nn, 6].ToString("X08") + ");");
			      w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WPRMD, 0x" + PCL_REG_D[nn, 7].ToString("X08") + ");");
			      w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x" + PCL_REG_D[nn, 14].ToString("X02") + ");");
			      w.WriteLine(blank16 + "hPCL6115.SendUsb();");
			      w.WriteLine(blank16 + "// Wait until operation is completed. [ " + mess_str[Lng, 21] + " ]");
			      w.WriteLine(blank16 + "WaitMsts(0x0000000B, 0x00000008, 0); // MainStatus check");
			      w.WriteLine("");
                            break;
                          case 1:
                            // For register steps, variants 0, 3 and 4 pass COMM[nn, 2] as a
                            // decimal immediate, and variants 1 and 2 use it as a second register
                            // index. Any other variant writes only the blank line. ToString("")
                            // gives the default decimal text.
                            switch (a) {
                                case 0:
                                  w.WriteLine(blank16 + "RegCalculation(\"IN\", ref REG_" + COMM[nn, 1].ToString("X02") + ", " + COMM[nn, 2].ToString("") + ");");
                                  break;
                                case 1:
                                  w.WriteLine(blank16 + "RegCalculation(\"ADD\", ref REG_" + COMM[nn, 1].ToString("X02") + ", REG_" + COMM[nn, 2].ToString("X02") + ");");
                                  break;
                                case 2:
                                  w.WriteLine(blank16 + "RegCalculation(\"SUB\", ref REG_" + COMM[nn, 1].ToString("X02") + ", REG_" + COMM[nn, 2].ToString("X02") + ");");
                                  break;
                                case 3:
                                  w.WriteLine(blank16 + "RegCalculation(\"ADD\", ref REG_" + COMM[nn, 1].ToString("X02") + ", " + COMM[nn, 2].ToString("") + ");");
                                  break;
                                case 4:
                                  w.WriteLine(blank16 + "RegCalculation(\"SUB\", ref REG_" + COMM[nn, 1].ToString("X02") + ", " + COMM[nn, 2].ToString("") + ");");
                                  break;
                            }
                            w.WriteLine("");
                            break;
                          case 2:
			    // Each conditional variant (a > 0) first writes a stop check. The condition that
			    // follows begins with "else if", so it chains onto that check. Variant 0 writes
			    // only the unconditional goto.
			    if (a > 0) {
                                w.WriteLine(blank16 + "if(hPCL6115.PCL6115EV_stop == true)");
            			w.WriteLine(blank16 + "{");
            			w.WriteLine(blank16 + "   goto Forced_termination;");
	                    		w.WriteLine(blank16 + "}");
			    }
			    switch (a) {
                                case 0:
                                    w.WriteLine(blank16 + "goto " + LABEL_J[nn] + ";");
                                    break;
                                case 1:
                                    // This variant writes blank lines where the others write
                                    // braces, so the goto line alone becomes the body of the else
                                    // if.
                                    w.WriteLine(blank16 + "else if(FlagZero == true)");
				    w.WriteLine(blank16 + "");
                                    w.WriteLine(blank16 + "    goto " + LABEL_J[nn] + ";");
                                    w.WriteLine(blank16 + "");
                                    break;
                                case 2:
                                    w.WriteLine(blank16 + "else if(FlagZero == false)");
                                    w.WriteLine(blank16 + "{");
                                    w.WriteLine(blank16 + "    goto " + LABEL_J[nn] + ";");
                                    w.WriteLine(blank16 + "}");
                                    break;
                                case 3:
                                    w.WriteLine(blank16 + "else if(FlagOver == true)");
                                    w.WriteLine(blank16 + "{");
                                    w.WriteLine(blank16 + "    goto " + LABEL_J[nn] + ";");
                                    w.WriteLine(blank16 + "}");
                                    break;
                                case 4:
                                    // Variants 4 and 5 compare the register named from COMM[nn, 1]
                                    // with the decimal value in COMM[nn, 2]. For example, 0x05 and
                                    // 100 give REG_05 == 100.
                                    w.WriteLine(blank16 + "else if(REG_" + COMM[nn, 1].ToString("X02") + " == " + COMM[nn, 2].ToString("") + ")");
                                    w.WriteLine(blank16 + "{");
                                    w.WriteLine(blank16 + "   goto " + LABEL_J[nn] + ";");
                                    w.WriteLine(blank16 + "}");
                                    break;
                                case 5:
                                    w.WriteLine(blank16 + "else if(REG_" + COMM[nn, 1].ToString("X02") + " != " + COMM[nn, 2].ToString("") + ")");
                                    w.WriteLine(blank16 + "{");
                                    w.WriteLine(blank16 + "    goto " + LABEL_J[nn] + ";");
                                    w.WriteLine(blank16 + "}");
                                    break;
                            }
                            w.WriteLine("");
                            break;
                          case 3:
                            // COMM[nn, 1] is written as a decimal argument to WaitTime.
                            w.WriteLine(blank16 + "WaitTime(" + COMM[nn, 1].ToString("") + "); // " + mess_str[Lng, 20]);
                            w.WriteLine("");
                            break;
                          case 4:
                            switch (a)
                            {
                                case 0:
                                    // Only the low byte of COMM[nn, 1] selects the WRENV1 value. A
                                    // byte of 0 maps to 2, 1 maps to 0, 2 maps to 1, and 3 to 7
                                    // pass through unchanged. A byte above 7 writes no register.
                                    c = (UInt16)(COMM[nn, 1] & 0xFF);
                                    switch (c)
                                    {
                                        case 0:
                                            w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WRENV1, 0x00000002);");
                                            break;
                                        case 1:
                                            w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WRENV1, 0x00000000);");
                                            break;
                                        case 2:
                                            w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WRENV1, 0x00000001);");
                                            break;
                                        case 3:
                                            w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WRENV1, 0x00000003);");
                                            break;
                                        case 4:
                                            w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WRENV1, 0x00000004);");
                                            break;
                                        case 5:
                                            w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WRENV1, 0x00000005);");
                                            break;
                                        case 6:
                                            w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WRENV1, 0x00000006);");
                                            break;
                                        case 7:
                                            w.WriteLine(blank16 + "hPCL6115.Write_REG(hPCL6115.WRENV1, 0x00000007);");
                                            break;
                                    }
                                    break;
                                case 1:
                                    // Here the low byte of COMM[nn, 2] picks one of three pairs of
                                    // command bytes, and in the next variant the low byte of
                                    // COMM[nn, 3] picks one of four triples. Any other byte writes
                                    // no command.
                                    c = (UInt16)(COMM[nn, 2] & 0xFF);
                                    switch (c)
                                    {
                                        case 0:
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x13);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x14);");
                                            break;

                                        case 1:
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x13);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x1C);");
                                            break;

                                        case 2:
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x1B);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x14);");
                                            break;
                                    }
                                    break;
                                case 2:
                                    c = (UInt16)(COMM[nn, 3] & 0xFF);
                                    switch (c)
                                    {
                                        case 0:
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x15);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x16);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x17);");
                                            break;
                                        case 1:
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x15);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x1E);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x17);");
                                            break;
                                        case 2:
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x15);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x16);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x1F);");
                                            break;
                                        case 3:
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x1D);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x16);");
                                            w.WriteLine(blank16 + "hPCL6115.Write_COM((byte)0x17);");
                                            break;
                                    }
                                    break;
                            }
                            // SendUsb is written for every output step, even one whose selector
                            // matched no case.
                            w.WriteLine(blank16 + "hPCL6115.SendUsb();");
                            w.WriteLine("");
                            break;
                        }
                        j++;
                    }
                    i++;
                }

                // The rest of the template after "--M" is copied up to "--C#-END". Reaching the
                // end of the text without that marker throws, and the catch turns the throw into
                // the error result.
                s = rs.ReadLine();
                while (s != "--C#-END" && s != null)
                {//--[C#] block
                    w.WriteLine(s);
                    s = rs.ReadLine();
                }//-[C#] block end.
                if (s == null) throw new EndOfStreamException();

                w.Close();
                w.Dispose();
            }
            catch (System.Exception ex)
            {
                // Any failure, including a write error after the header, closes the file, reports
                // its name and returns -1.
                if (w != null) w.Close();
                System.Windows.Forms.MessageBox.Show(mess_str[Lng, 3] + " (" + SaveFileName + ")", "Error");
                return (-1);
            }
            return (0);
        }

        //-----------------------------------------------------------------------------
        // Generate C Language Source
        //-----------------------------------------------------------------------------
        private int Generate_CLanguage_Source(string SaveFileName, StringReader rs)
        {

            // Writes only the header block, encoded as Shift_JIS. It returns 0, or shows the same
            // error as the C# generator and returns -1.
            DateTime DT = DateTime.Now;

            StreamWriter w = null;

            try
            {
                w = new StreamWriter(SaveFileName, false, Encoding.GetEncoding("shift_jis"));

                w.WriteLine("//////////////////////////////////////////////////////////////////////////////");
                w.WriteLine("//");
                w.WriteLine("//  Motion Patterns Builder  ( for PCL6115-EV )");
                w.WriteLine("//  Version = " + Ver + " (" + date + ")");
                w.WriteLine("//");
                w.WriteLine("//  Generate C Language source file.");
                w.WriteLine("//  " + DT.ToString());
                w.WriteLine("//");
                w.WriteLine("//  EXAMPLE MOTION Co., Ltd.");
                w.WriteLine("//");
                w.WriteLine("//////////////////////////////////////////////////////////////////////////////");
    
                w.Close();
                w.Dispose();
            }
            catch (System.Exception ex)
            {
                if (w != null) w.Close();
                System.Windows.Forms.MessageBox.Show(mess_str[Lng, 3] + " (" + SaveFileName + ")", "Error");
                return (-1);
            }
            return (0);
        }

        //------------------------------------------------------------
        private void MakeSourceCode(int type)
        {
            int i;

            // Nothing is written unless Flow_Start returns 0; any other value shows mess_str[Lng,
            // 19].
            i = Flow_Start();
            if (i == 0)
            {
                // The template is the current text of t_source, read once from its start by the
                // chosen generator.
                StringReader rs = new StringReader(this.t_source.Text);
                // A type of 0 makes the C# file and any other value makes the C file. Both have
                // fixed names relative to the current directory and replace any earlier file of
                // that name.
                if (type == 0)
                {
                    Generate_CSharp_Source("samplePCL6115EV2S.cs", rs);
                }
                else
                {
                    Generate_CLanguage_Source("samplePCL6115EV2S.c", rs);
                }

                rs.Close();
                rs.Dispose();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(mess_str[Lng, 19], "Error");
            }
        }

        //-----------------------------------------------------------------------------
        private void cb_cw_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled stops typed characters from reaching the control,
            // so its text cannot be changed from the keyboard.
            e.Handled = true;
        }

        //---------------------------------------------------------
        private void stepExeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles step mode and adds " (s)" to the start button while it is on. The label is
            // rebuilt from butt_str[Lng, 0] each time, so the suffix never appears twice.
            if (stepExeToolStripMenuItem.Checked == false)
            {
                stepExeToolStripMenuItem.Checked = true;
                bt_start.Text = butt_str[Lng, 0] + " (s)";
            }
            else
            {
                stepExeToolStripMenuItem.Checked = false;
                bt_start.Text = butt_str[Lng, 0];
            }
        }

        //--------------------------------------------
        private void Counter_Read()
        {
            UInt32 dt = 0;

            // Reads only while CntRead_flag is nonzero. On FT_OK the 32-bit value is shown as a
            // signed number, so 0xFFFFFFFF shows as -1. A failed read leaves the box as it was and
            // keeps the status in ftStatus.
            if (CntRead_flag != 0)
            {
                ftStatus = hAPCL.Read_REG(ref dt, hAPCL.RRCUN1);
                if (ftStatus == FTDI.FT_STATUS.FT_OK)
                {
                    hCnt.tb_X.Text = string.Format("{0:D}", (Int32)dt);
                }
            }
        }

        private void counterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps a single counter window in the same way as the version window. Form3 receives
            // this form in its constructor, and Owner ties the window to this form.
            if ((hCnt == null) || hCnt.IsDisposed)
            {
                hCnt = new Form3(this);
                hCnt.Owner = this;

                hCnt.Show();
            }
            else
            {
                hCnt.Activate();
            }
        }
    }
}
