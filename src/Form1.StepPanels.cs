/*
 * Handles the property panels for the steps of a flow chart. Each edit writes into arrays indexed
 * by SelTag (COMM, PCL_SET_D, LABEL_J, PMODE, org_ope, pulse_cw) and redraws that step's caption
 * in the chart. Pattern inputs go into PCL_SET_D, and CulcRegs turns them into the register values
 * in PCL_REG_D, fills the derived readouts and error text, and enables b_go only when no error was
 * found. ProFlag is raised around programmatic changes so the change handlers return instead of
 * writing back or recomputing, and many user edits add ModifyA to ModifyF. Step labels live in
 * c_jump_label's item list, which LabelErrorCheck keeps free of duplicates, and the rest of the
 * file handles hover, wheel selection, cut, copy, paste and run requests on the chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using FTD2XX_NET;
using Microsoft.Win32.SafeHandles;

namespace PCL6115_EV2 {
    partial class Form1 {
        /// <summary>
        /// A selected index below 4 disables panel5, and any higher index enables it.
        /// </summary>
        private void cb_JumpSel_SelectedIndexChanged(object sender, EventArgs e) {
            if (cb_JumpSel.SelectedIndex < 4)
                panel5.Enabled = false;
            else if (cb_JumpSel.SelectedIndex == 4)
                panel5.Enabled = true;
            else
                panel5.Enabled = true;
            // The index is stored in COMM[SelTag, 0] as 512 plus its low four bits, so index 5 is
            // kept as 517.
            COMM[SelTag, 0] = (ushort)(512 + (cb_JumpSel.SelectedIndex & 0x0F));
            ChangeJmpText();
        }

        private void tb_CompReg_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // "tb_CompReg.Text = "xxx";"による再入の場合とりあえずreturn
                return;
            // An emptied box is reset to "0" before parsing, because Convert.ToInt32 rejects an
            // empty string. That assignment runs this handler once more with "0" before the outer
            // call goes on.
            if (tb_CompReg.Text == "")
                tb_CompReg.Text = "0";
            int ttmp1 = System.Convert.ToInt32(tb_CompReg.Text);
            // SetRegNums receives both the parsed number and the text box, and its return value is
            // what the step keeps in COMM[SelTag, 1].
            COMM[SelTag, 1] = SetRegNums(ttmp1, tb_CompReg);
            ChangeJmpText();
        }

        /// <summary>
        /// The up and down buttons parse the current text, step it by one and pass it through the
        /// same SetRegNums call as typed input, so both paths store the value the same way.
        /// </summary>
        private void bt_up3_Click(object sender, EventArgs e) {
            int ttmp1 = System.Convert.ToInt32(tb_CompReg.Text);
            ttmp1++;
            COMM[SelTag, 1] = SetRegNums(ttmp1, tb_CompReg);
            ChangeJmpText();
        }

        private void bt_down3_Click(object sender, EventArgs e) {
            int ttmp1 = System.Convert.ToInt32(tb_CompReg.Text);
            ttmp1--;
            COMM[SelTag, 1] = SetRegNums(ttmp1, tb_CompReg);
            ChangeJmpText();
        }

        private void tb_CompVal_TextChanged(object sender, EventArgs e) {
            if (tb_CompVal.Text == "")
                tb_CompVal.Text = "0";
            // The cast keeps only the low 16 bits, so a typed 70000 is stored as 4464.
            COMM[SelTag, 2] = (ushort)System.Convert.ToInt32(tb_CompVal.Text);
            ChangeJmpText();
        }

        /// <summary>
        /// c_jump_label_TextChanged draws the jump-target caption through here, and
        /// PopMenu_past_Click calls DrawText with the same arguments.
        /// </summary>
        private void BranchTextDraw(string str) {
            DrawText(str, 0, Brushes.Black, iml_jmp, 2, 20, 15, 100);
        }

        private void c_jump_label_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // 再入に関してはとりあえずreturn
                return;
            // LABEL_J keeps the target label for each step, so a pasted jump step can redraw it.
            LABEL_J[SelTag] = c_jump_label.Text;
            BranchTextDraw(c_jump_label.Text);
        }

        // Under Mono a pick from the list raises no TextChanged when that label was picked before,
        // and Text can still hold the old text, so the picked item is taken here.
        private void c_jump_label_SelectedIndexChanged(object sender, EventArgs e) {
            if (c_jump_label.SelectedIndex < 0)
                return;
            c_jump_label.Text = c_jump_label.SelectedItem.ToString();
            c_jump_label_TextChanged(sender, e);
        }

        private void WaitTextDraw() {
            string str;
            int width;
            // Gets the wait type back by removing the 768 base that cb_Sel_SelectedIndexChanged
            // adds. Type 0 shows COMM[SelTag, 1] in decimal, types 1 to 4 show COMM[SelTag, 2] as
            // four hex digits (0x1A3 gives "01A3 h"), and any other value shows "ERROR". Each text
            // comes with its own width for DrawText.
            int mcom = COMM[SelTag, 0] - 768;
            switch (mcom) {
            case 0:
                str = "WAIT " + COMM[SelTag, 1].ToString() + "ms";
                width = 64;
                break;
            case 1:
                str = "STATUS = " + COMM[SelTag, 2].ToString("X4") + " h";
                width = 58;
                break;
            case 2:
                str = "RIST = " + COMM[SelTag, 2].ToString("X4") + " h";
                width = 68;
                break;
            case 3:
                str = "General-PORT = " + COMM[SelTag, 2].ToString("X4") + " h";
                width = 40;
                break;
            case 4:
                str = "Shared-PORT = " + COMM[SelTag, 2].ToString("X4") + " h";
                width = 42;
                break;
            default:
                str = "ERROR";
                width = 80;
                break;
            }
            DrawText(str, 0, Brushes.Black, iml_flow, 1, width, 15, 30);
        }
        /// <summary>
        /// Every wait edit redraws the caption through here and then adds ModifyA to ModifyF.
        /// </summary>
        private void ChangeWaitText() {
            WaitTextDraw();
            ModifyF += ModifyA;
        }

        private void cb_Sel_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 enables panel7 and disables panel8, and every other index does the reverse.
            // The index is then stored with base 768, which WaitTextDraw subtracts again.
            if (cb_Sel.SelectedIndex == 0) {
                panel7.Enabled = true;
                panel8.Enabled = false;
            } else {
                panel7.Enabled = false;
                panel8.Enabled = true;
            }
            COMM[SelTag, 0] = (ushort)(768 + (cb_Sel.SelectedIndex & 0x0F));
            ChangeWaitText();
        }

        private void t_time_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // tb_MaskVal2.Text = "xxx";を呼ぶので、これによる再入の場合とりあえずreturn
                return;
            if (t_time.Text == "")
                t_time.Text = "0";
            COMM[SelTag, 1] = (ushort)System.Convert.ToInt32(t_time.Text);
            ChangeWaitText();
            // The time is echoed in hex into tb_MaskVal2 with ProFlag raised, so that box's
            // handler returns at once. A typed 255 shows there as "FF".
            ProFlag = true;
            tb_MaskVal2.Text = COMM[SelTag, 1].ToString("X");
            ProFlag = false;
        }

        /// <summary>
        /// This is the hex counterpart of t_time. It parses base 16 into the same COMM[SelTag, 1]
        /// and writes the decimal form back under ProFlag, and unlike t_time it does not redraw the
        /// caption.
        /// </summary>
        private void tb_MaskVal2_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // t_time.Text = "xxx";を呼ぶので、これによる再入の場合とりあえずreturn
                return;
            if (tb_MaskVal2.Text == "")
                tb_MaskVal2.Text = "0";
            // Base-16 parsing accepts either letter case, so "ff" and "FF" both store 255.
            COMM[SelTag, 1] = (ushort)System.Convert.ToInt32(tb_MaskVal2.Text, 16);
            ProFlag = true;
            t_time.Text = COMM[SelTag, 1].ToString();
            ProFlag = false;
        }

        private void tb_CompVal2_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // 再入に関してはとりあえずreturn
                return;
            if (tb_CompVal2.Text == "")
                tb_CompVal2.Text = "0";
            // The value is parsed as hex, so "1F" stores 31. WaitTextDraw shows this field for
            // wait types 1 to 4.
            COMM[SelTag, 2] = (ushort)System.Convert.ToInt32(tb_CompVal2.Text, 16);
            ChangeWaitText();
        }

        private void PatternCreationTextDraw() {
            string capt_pro = null;
            string capt_act = null;

            // pulse_cw 0 gives "CW" and any other value "CCW". org_ope picks the operation text,
            // and PMODE + 2 goes to DrawText_PC with both strings.
            if (pulse_cw[SelTag] == 0)
                capt_pro = "CW";
            else
                capt_pro = "CCW";

            if (org_ope[SelTag] == false)
                capt_act = "Positioning operation";
            else
                capt_act = "Origin return operation";


            DrawText_PC(capt_pro, capt_act, PMODE[SelTag] + 2, Brushes.Black, iml_flow, 1, 70, 8, 22);
        }

        private void ChangePatternCreationText() {
            PatternCreationTextDraw();
        }

        /// <summary>
        /// Shows the up/down pulse readouts and enables the up/down time inputs. cb_PatMode turns
        /// these on only for modes 2 and above.
        /// </summary>
        private void SetPATTextView(bool setv) {
            l_UpPulse.Visible = setv;
            label20.Visible = setv;
            l_DwPulse.Visible = setv;
            label22.Visible = setv;
            t_UpTime.Enabled = setv;
            label5.Enabled = setv;
            l_UpTime.Enabled = setv;
            label12.Enabled = setv;
            t_DwTime.Enabled = setv;
            label6.Enabled = setv;
            l_DwTime.Enabled = setv;
            label14.Enabled = setv;
        }

        /// <summary>
        /// Shows or hides the PRFH input and readout. cb_PatMode hides them only in mode 0.
        /// </summary>
        private void SetPATTextView2(bool setv) {
            t_PRFH.Visible = setv;
            label2.Visible = setv;
            l_PRFH.Visible = setv;
            label7.Visible = setv;
        }

        /// <summary>
        /// Shows or hides the PRFL input and readout. cb_PatMode hides them only in mode 1.
        /// </summary>
        private void SetPATTextView3(bool setv) {
            t_PRFL.Visible = setv;
            label3.Visible = setv;
            l_PRFL.Visible = setv;
            label10.Visible = setv;
        }

        // レジスタの表示
        private void DispRegs(int stag) {
            // Writes to the log only when ModifyA is nonzero and ProFlag is clear, as it is after
            // a user's edit (CulcRegs returns at once while ProFlag is set).
            if (ModifyA == 0 || ProFlag)
                return;
            // Writes a separator line, three lines of PCL_REG_D values and a blank line. PRMV,
            // PRDP and PRMD are printed as eight hex digits, the others as four, and the COMM slot
            // as two, and EnsureVisible scrolls the log to the last entry.
            lv_Message.Items.Add("-----------------------------------------------------");
            lv_Message.Items.Add("PRMV = 0x" + PCL_REG_D[stag, 0].ToString("X8") + "; PRFL = 0x" + PCL_REG_D[SelTag, 1].ToString("X4") + ";     PRFH = 0x" +
                PCL_REG_D[SelTag, 2].ToString("X4") + ";");
            lv_Message.Items.Add("PRUR = 0x" + PCL_REG_D[SelTag, 3].ToString("X4") + ";     PRDR = 0x" + PCL_REG_D[SelTag, 4].ToString("X4") + ";     PRMG = 0x" +
                PCL_REG_D[SelTag, 5].ToString("X4") + ";");
            lv_Message.Items.Add("PRDP = 0x" + PCL_REG_D[SelTag, 6].ToString("X8") + "; PRMD = 0x" + PCL_REG_D[SelTag, 7].ToString("X8") + "; COMM = 0x" +
                PCL_REG_D[SelTag, 14].ToString("X2") + ";");
            lv_Message.Items.Add("");
            lv_Message.EnsureVisible(lv_Message.Items.Count - 1);
        }

        // エラーの表示
        private void SetMessErr(int ErrorFlag) {//パターン作成変更後に呼ばれる
            // ErrorFlag:  0 -> エラーなし
            if (ErrorFlag > 0 && ErrorFlag < 8)
                l_ErrorC.Text = "Error = " + pepr_str[Lng, ErrorFlag - 1];
            else
                l_ErrorC.Text = "";
            // Codes 1 to 7 pick a message from row Lng of pepr_str. A code of 8 or more still
            // shows the panel but with empty text, and 0 hides the panel.
            if (ErrorFlag > 0)
                p_ErrorC.Visible = true;
            else
                p_ErrorC.Visible = false;
        }

        // レジスタ値計算ルーチン
        private void CulcRegs() {//パターン作成のテキスト変更後に呼ばれる
            // Returns while ProFlag is set, so SetProperty loading a step (run under ProFlag in
            // OnMouseWheel) neither recomputes nor logs.
            if (ProFlag)
                return;
            uint PU, PW;
            long tm;
            double term, tempw;
            uint prph, prmg;
            int ErrFlag;

            // Inputs come from PCL_SET_D: slot 0 from t_PRMV, 1 from t_PRFL, 2 from t_PRFH, 3 from
            // t_UpTime and 4 from t_DwTime. PCL_REG_D is written only when every check passes, so
            // a failed check leaves the previous register values in place.
            uint tPRFH = PCL_SET_D[SelTag, 2];
            uint tPRFL = PCL_SET_D[SelTag, 1];
            uint tPRUR = PCL_SET_D[SelTag, 3];
            uint tPRDR = PCL_SET_D[SelTag, 4];
            uint tPRMV = PCL_SET_D[SelTag, 0];
            uint PRDP, PRMD0, PRFS, PRMD4, PRUR, PRDR;
            //PRMD0
            if (org_ope[SelTag] == false) {
                // In positioning, PMODE 3 uses a fixed mode word and the other modes use c_prmd.
                // In origin return the word depends only on the direction, and later steps may
                // still set or clear bit 0x2000.
                if (PMODE[SelTag] == 3) PRMD0 = 0x441;
                else PRMD0 = c_prmd;
            } else {
                if (pulse_cw[SelTag] == 0) PRMD0 = 0x010;
                else PRMD0 = 0x018;
            }

            // The checks run in order and the first match wins. Any zero input gives 1, a
            // frequency above 9829800 gives 2 (PRFH when PMODE is above 0, PRFL in mode 0), and
            // PRFH not above PRFL with PMODE above 1 gives 3.
            ErrFlag = 0;
            if ((tPRFH == 0) || (tPRFL == 0) || (tPRUR == 0) || (tPRDR == 0) || (tPRMV == 0)) {//「None-Null-Err」
                ErrFlag = 1;
            } else if (tPRFH > 9829800 && (PMODE[SelTag] > 0)) {//「Max-Freg-Err」
                ErrFlag = 2;
            } else if (tPRFL > 9829800 && (PMODE[SelTag] == 0)) {//「Max-Freg-Err」
                ErrFlag = 2;
            } else if (tPRFH <= tPRFL && (PMODE[SelTag] > 1)) {//「Fh<=Fl-Dr=0x" 
                ErrFlag = 3;
            } else {
                // Picks a divider prph and a value prmg from the PRFH band. In every band but the
                // first, (prmg + 1) * prph is 1200; for example 0x00EF + 1 = 240 and 240 * 5 =
                // 1200. Each band's upper bound divided by its prph is 16383, and 9829800 / 600 is
                // also 16383.
                if (tPRFH < 16383) {// 16383未満 
                    prmg = c_prmg;
                    prph = 1;
                } else if (tPRFH < 32766) {// 32766未満 
                    prmg = 0x0257;
                    prph = 2;
                } else if (tPRFH < 81915) {// 81915未満 
                    prmg = 0x00EF;
                    prph = 5;
                } else if (tPRFH < 163830) {// 163830未満 
                    prmg = 0x0077;
                    prph = 10;
                } else if (tPRFH < 327660) {// 327660未満 
                    prmg = 0x003B;
                    prph = 20;
                } else if (tPRFH < 819150) {// 819150未満 
                    prmg = 0x0017;
                    prph = 50;
                } else if (tPRFH < 1638300) {// 1638300未満 
                    prmg = 0x000B;
                    prph = 100;
                } else if (tPRFH < 3276600) {// 3276600未満 
                    prmg = 0x0005;
                    prph = 200;
                } else if (tPRFH < 6553200) {// 6553200未満 
                    prmg = 0x0002;
                    prph = 400;
                } else {                         // 6553200以上 
                    prmg = 0x0001;
                    prph = 600;
                }
                // In positioning, a PRFL below prph would divide down to 0, so it is rejected as
                // error 4. Origin return skips this check.
                if ((tPRFL < prph) && (org_ope[SelTag] == false)) {
                    ErrFlag = 4;
                } else {
                    uint Fls, Fsh;
                    // Integer division drops the remainder. With PRFH 20000 and PRFL 1000 the band
                    // gives prph 2, so Fsh = 10000 and Fls = 500.
                    Fls = tPRFL / prph; // PRFLの値を(Prph分)間引く
                    Fsh = tPRFH / prph; // PRFHの値を(Prph分)間引く

                    // The rates come from the time inputs scaled over the divided speed
                    // difference, minus 1, and S-curve mode uses half the factor of mode 2.
                    // Continuing the example in mode 2 with up time 100: 100 * 9830.4 / 9500 - 1 =
                    // 102.48, which truncates to PRUR 102.
                    if (PMODE[SelTag] == 2) {// 台形加速駆動
                        term = ((tPRUR * 9830.4) / ((double)Fsh - (double)Fls) - 1.0);  // 加速時間を間引いて
                        tempw = ((tPRDR * 9830.4) / ((double)Fsh - (double)Fls) - 1.0); // 減速時間を間引いて
                    } else if (PMODE[SelTag] == 3) {// Ｓ字加速加減速駆動
                        term = ((tPRUR * 4915.2) / ((double)Fsh - (double)Fls) - 1.0);  // 加速時間を間引いて
                        tempw = ((tPRDR * 4915.2) / ((double)Fsh - (double)Fls) - 1.0); // 減速時間を間引いて
                    } else {// その他（実際は直線加速時のみだと思う）
                        term = 0.0;
                        tempw = 0.0;
                    }
                    PRUR = (uint)term;  // 加速パルス整数切捨で取りだす
                    PRDR = (uint)tempw; // 減速パルス整数切捨で取りだす

                    // A rate that needs more than 16 bits gives error 5 for the up rate or error 6
                    // for the down rate.
                    if (PRUR > 65535) {//「Top-Time変更不可」
                        ErrFlag = 5;
                    } else if (PRDR > 65535) {//「Top-Time変更不可」
                        ErrFlag = 6;
                    } else {
                        // With Fsh at most 16383 after the PRFH frequency check, Fsh * Fsh fits a
                        // uint. The example gives 100000000 - 250000 = 99750000.
                        PRFS = Fsh * Fsh - Fls * Fls;   // 総パルス量算出

                        // These are the pulses spent ramping up (PU) and down (PW). In the
                        // example, 99750000 * 103 / (600 * 16384) = 1045.15, so PU = 1045. Modes
                        // other than 2 and 3 get 0.
                        if (PMODE[SelTag] == 2) {//「4096/(PRMG+1)」は「150.0(pps)」分のこと
                            term = PRFS * (PRUR + 1d) / (((double)prmg + 1) * 16384);
                            tempw = PRFS * (PRDR + 1d) / (((double)prmg + 1) * 16384);
                        } else if (PMODE[SelTag] == 3) { //「4096/(PRMG+1)」は「150.0(pps)」分のこと
                            term = PRFS * (PRUR + 1d) / (((double)prmg + 1) * 8192);
                            tempw = PRFS * (PRDR + 1d) / (((double)prmg + 1) * 8192);
                        } else {
                            term = 0.0;
                            tempw = 0.0;
                        }
                        PU = (uint)term;
                        PW = (uint)tempw;

                        // The constant-speed part is what PRMV leaves after both ramps. The
                        // subtraction is unsigned, so PRMV 1000 with ramps of 2090 wraps to a
                        // value that reads as -1090 as an int. That gives error 7 unless the step
                        // is an origin return or PRMV was clamped at the CCW maximum.
                        PRMD4 = tPRMV - PU - PW;

                        if (((int)PRMD4 < 0) && (org_ope[SelTag] == false) && (RMV_CCW_MAX == false)) {//「Traverseは最小値未満」
                            ErrFlag = 7;
                        } else {
                            l_PRMV.Text = PRMD4.ToString();// 移動量=補助ｶｳﾝﾀ値(PRML=0x0410)
                            // In modes 2 and 3, equal rates clear bit 0x2000, mask off the top two
                            // bits and zero PRDR. Unequal rates set bit 0x2000 and use PW as PRDP.
                            if (PMODE[SelTag] > 1) {
                                l_UpPulse.Text = PU.ToString(); // 上昇ﾊﾟﾙｽ数=補助ｶｳﾝﾀ値(0x0411)
                                l_DwPulse.Text = PW.ToString(); // 下降ﾊﾟﾙｽ数=補助ｶｳﾝﾀ値(0x0412)
                                if (PRUR == PRDR) {//「加速ﾊﾟﾙｽ変更可/ﾚﾝｼﾞ０にできない」の元データ
                                    PRDP = 0;                   // 等速選択 
                                    PRMD0 = (PRMD0 & ~((uint)0x2000)) & 0x3FFFFFFF; // 加速型選択
                                    PRDR = 0;                   // 減速率=0
                                } else {
                                    PRDP = PW;                  // 減速ﾊﾟﾙｽ数=0x0411
                                    PRMD0 = (PRMD0 | 0x2000);   //   Ｓ字型加速選択 
                                }
                            } else {  // 直線加速　 
                                PRDP = 0;                   // 等速選択 
                            }
                            // The shown frequency is Fsh * 1200 / (prmg + 1), or Fls in mode 0.
                            // With the example's prmg 599 this is 10000 * 2 = 20000, so a PRFH
                            // that is not a multiple of prph is shown rounded down to one.
                            if (PMODE[SelTag] == 0) {
                                term = (double)(Fls * 1200.0 / (prmg + 1));
                                l_PRFH.Text = ((int)term).ToString();
                            } else {
                                term = (double)(Fsh * 1200.0 / (prmg + 1));
                                l_PRFH.Text = ((int)term).ToString();
                            }
                            // Divides the constant-speed pulse count by the shown frequency and
                            // scales it by 1000. The double result is cut to a long.
                            tm = (long)((PRMD4 / term) * 1000);
                            l_TopTime.Text = tm.ToString();
                            term = (double)(Fls * 1200.0 / (prmg + 1));
                            l_PRFL.Text = ((int)term).ToString();
                            // The ramp times are recomputed from the truncated rates, so they can
                            // differ from the typed values. In the example, 9500 * 103 / 9830.4 =
                            // 99.5, shown as 99. When PRDR was zeroed for equal rates, the down
                            // time shows the up time.
                            PRFS = (Fsh - Fls);
                            if (PMODE[SelTag] == 2) {
                                term = PRFS * (PRUR + 1d) / 9830.4;
                                tempw = PRFS * (PRDR + 1d) / 9830.4;
                            } else if (PMODE[SelTag] == 3) {
                                term = PRFS * (PRUR + 1d) / 4915.2;
                                tempw = PRFS * (PRDR + 1d) / 4915.2;
                            } else {
                                term = 0.0;
                                tempw = 0.0;
                            }
                            if (PRDR == 0) tempw = term;
                            l_UpTime.Text = ((int)term).ToString();
                            l_DwTime.Text = ((int)tempw).ToString();

                            // Direction is applied by sign: CCW stores the negated PRMV. When
                            // t_PRMV_TextChanged clamped a CCW entry, the extra -1 turns
                            // -2147483647 into 0x80000000.
                            if (pulse_cw[SelTag] == 0) { // 正回転 
                                PCL_REG_D[SelTag, 0] = tPRMV;
                            } else {
                                int tempint;
                                tempint = (int)tPRMV * -1;
                                PCL_REG_D[SelTag, 0] = (uint)tempint;
                                if (RMV_CCW_MAX == true) // MAX値（2^31）の場合のみ補正（-1する）
                                    PCL_REG_D[SelTag, 0] = PCL_REG_D[SelTag, 0] - 1;
                            }
                            PCL_REG_D[SelTag, 1] = Fls;
                            PCL_REG_D[SelTag, 2] = Fsh;
                            PCL_REG_D[SelTag, 3] = PRUR;
                            PCL_REG_D[SelTag, 4] = PRDR;
                            PCL_REG_D[SelTag, 5] = prmg;//PRMG;
                            PCL_REG_D[SelTag, 6] = PRDP;
                            PCL_REG_D[SelTag, 7] = PRMD0;
                        }
                    }
                }
            }
            // b_go_Click also requires ErrorType 0 for the selected step, and that value is set
            // just below.
            b_go.Enabled = (ErrFlag == 0);
            SetMessErr(ErrFlag);
            if (ErrFlag == 0) {
                ErrorType[SelTag] = 0;
            } else {
                // Pattern errors are offset by 10 so that they do not collide with other error
                // codes in ErrorType.
                ErrorType[SelTag] = ErrFlag + 10;
            }
            DispRegs(SelTag);
        }

        // パターン作成テキスト変更
        private void cb_PatMode_SelectedIndexChanged(object sender, EventArgs e) {
            // Mode 0 shows only the PRFL inputs, mode 1 only the PRFH inputs, and modes 2 and
            // above every input. Slot 14 of PCL_REG_D gets the command for the mode, c_comm in
            // mode 0. The preview image from iml_set is picked by mode before the caption and
            // registers are recomputed.
            PMODE[SelTag] = cb_PatMode.SelectedIndex & 0x0F;
            if (PMODE[SelTag] < 2) {
                SetPATTextView(false);
                if (PMODE[SelTag] == 0) {
                    SetPATTextView2(false);
                    SetPATTextView3(true);
                } else {
                    SetPATTextView2(true);
                    SetPATTextView3(false);
                }
                if (PMODE[SelTag] == 0) {
                    PCL_REG_D[SelTag, 14] = c_comm; // パルス出力
                } else {
                    PCL_REG_D[SelTag, 14] = 0x0051; // 連続パルス出力
                }
            } else {
                SetPATTextView(true);
                SetPATTextView2(true);
                SetPATTextView3(true);
                PCL_REG_D[SelTag, 14] = 0x0053; // 機構原点復帰
            }
            pb1.Image = iml_set.Images[PMODE[SelTag]];
            ChangePatternCreationText();
            CulcRegs();
        }

        private void cb_cw_SelectedIndexChanged_1(object sender, EventArgs e) {
            // The list index goes straight into pulse_cw, so index 0 means CW in both the caption
            // and CulcRegs.
            pulse_cw[SelTag] = (int)cb_cw.SelectedIndex;
            ChangePatternCreationText();
            CulcRegs();
            ModifyF += ModifyA;
        }

        // 原点復帰動作チェック
        private void ck_org_CheckedChanged_1(object sender, EventArgs e) {
            // Origin return hides the PRMV input, the top-time readout, the remaining-pulse
            // readout and their labels. CulcRegs then skips errors 4 and 7 for the step.
            org_ope[SelTag] = ck_org.Checked;
            t_PRMV.Visible = !org_ope[SelTag];
            label4.Visible = t_PRMV.Visible;
            l_TopTime.Visible = t_PRMV.Visible;
            label16.Visible = t_PRMV.Visible;
            l_PRMV.Visible = t_PRMV.Visible;
            label18.Visible = t_PRMV.Visible;
            ChangePatternCreationText();
            CulcRegs();
            ModifyF += ModifyA;
        }

        // PRMVの値変更
        private void t_PRMV_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // t_PRMV.Text = "xxx";を呼ぶので、これによる再入の場合とりあえずreturn
                return;
            if (t_PRMV.Text == "")
                t_PRMV.Text = "0";
            // The flag is cleared on every edit and set again only for an out-of-range CCW entry.
            // Values of 2^31 or more are clamped to 0x7FFFFFFF, and in CCW the box shows
            // 2147483648 and RMV_CCW_MAX makes CulcRegs store -2^31. The Text assignment runs this
            // handler again: in CW the clamped text is then in range, and in CCW it falls into the
            // clamp branch again.
            RMV_CCW_MAX = false;
            Int64 tlvp = System.Convert.ToInt64(t_PRMV.Text);
            if (cb_cw.SelectedIndex == 0) {  // 正転側
                if (tlvp < (Int32.MaxValue + (Int64)1))
                    PCL_SET_D[SelTag, 0] = (uint)tlvp;
                else {
                    PCL_SET_D[SelTag, 0] = 0x7FFFFFFF;
                    t_PRMV.Text = "2147483647";
                }
            } else {                         // 逆転側
                if (tlvp < (Int32.MaxValue + (Int64)1))
                    PCL_SET_D[SelTag, 0] = (uint)tlvp;
                else {
                    PCL_SET_D[SelTag, 0] = 0x7FFFFFFF;
                    t_PRMV.Text = "2147483648";
                    RMV_CCW_MAX = true;
                }
            }
            CulcRegs();
            ModifyF += ModifyA;
        }

        /// <summary>
        /// The raw number goes into PCL_SET_D slot 2. Like the PRFL and time inputs, each change
        /// recomputes through CulcRegs and then adds ModifyA to ModifyF.
        /// </summary>
        private void t_PRFH_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // 再入に関してはとりあえずreturn
                return;
            if (t_PRFH.Text == "")
                t_PRFH.Text = "0";
            PCL_SET_D[SelTag, 2] = System.Convert.ToUInt32(t_PRFH.Text);
            CulcRegs();
            ModifyF += ModifyA;
        }

        private void t_PRFL_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // 再入に関してはとりあえずreturn
                return;
            if (t_PRFL.Text == "")
                t_PRFL.Text = "0";
            PCL_SET_D[SelTag, 1] = System.Convert.ToUInt32(t_PRFL.Text);
            CulcRegs();
            ModifyF += ModifyA;
        }

        private void t_UpTime_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // 再入に関してはとりあえずreturn
                return;
            if (t_UpTime.Text == "")
                t_UpTime.Text = "0";
            PCL_SET_D[SelTag, 3] = System.Convert.ToUInt32(t_UpTime.Text);
            CulcRegs();
            ModifyF += ModifyA;
        }

        private void t_DwTime_TextChanged(object sender, EventArgs e) {
            if (ProFlag) // 再入に関してはとりあえずreturn
                return;
            if (t_DwTime.Text == "")
                t_DwTime.Text = "0";
            PCL_SET_D[SelTag, 4] = System.Convert.ToUInt32(t_DwTime.Text);
            CulcRegs();
            ModifyF += ModifyA;
        }

        // その他のコマンドの表示
        private void OtherTextDraw() {
            string str;
            int width;
            // Removes the 1024 base added by cb_oth_SelectedIndexChanged. Types 0 and 1 take
            // entries 1 and 2 of row 1 of opro_str, and any other type takes entry 3.
            int mcom = COMM[SelTag, 0] - 1024;
            switch (mcom) {
            case 0:
                str = opro_str[1, 1];
                width = 50;
                break;
            case 1:
                str = opro_str[1, 2];
                width = 50;
                break;
            default:
                str = opro_str[1, 3];
                width = 70;
                break;
            }
            DrawText(str, 0, Brushes.Black, iml_flow, 1, width, 15, 40);
        }

        // その他のコマンドの表示の更新
        private void ChangeOtherText() {
            OtherTextDraw();
        }

        // その他のコマンド種類の変更
        private void cb_oth_SelectedIndexChanged(object sender, EventArgs e) {
            // Each index enables one panel: 0 enables panel6, 1 enables panel2 and any other index
            // enables panel9.
            if (cb_oth.SelectedIndex == 0) {
                panel6.Enabled = true;
                panel2.Enabled = false;
                panel9.Enabled = false;
            } else if (cb_oth.SelectedIndex == 1) {
                panel6.Enabled = false;
                panel2.Enabled = true;
                panel9.Enabled = false;
            } else {
                panel6.Enabled = false;
                panel2.Enabled = false;
                panel9.Enabled = true;
            }
            COMM[SelTag, 0] = (ushort)(1024 + (cb_oth.SelectedIndex & 0x0F));
            ChangeOtherText();
        }

        /// <summary>
        /// These three lists fill COMM slots 1 to 3 with the low four bits of their index, and they
        /// do not redraw the caption.
        /// </summary>
        private void cb_opm_SelectedIndexChanged(object sender, EventArgs e) {
            COMM[SelTag, 1] = (ushort)(cb_opm.SelectedIndex & 0x0F);
        }

        private void cb_em_SelectedIndexChanged(object sender, EventArgs e) {
            COMM[SelTag, 2] = (ushort)(cb_em.SelectedIndex & 0x0F);
        }

        private void cb_am_SelectedIndexChanged(object sender, EventArgs e) {
            COMM[SelTag, 3] = (ushort)(cb_am.SelectedIndex & 0x0F);
        }

        /// <summary>
        /// Any key other than the top-row digits (0x30 to 0x39), keypad digits (0x60 to 0x69) and
        /// Backspace (0x08) is marked to be cancelled.
        /// </summary>
        private void t_PRFH_KeyDown(object sender, KeyEventArgs e) {
            int kacode = (int)e.KeyCode;
            if ((kacode < 0x30 || 0x39 < kacode) && (kacode < 0x60 || 0x69 < kacode) && (kacode != 0x08)) {
                KeyCancel = true;
            }
        }

        /// <summary>
        /// KeyPress follows KeyDown for a character key, so the flag set there is used and cleared
        /// here. Handled = true keeps the character out of the text box.
        /// </summary>
        private void t_PRFH_KeyPress(object sender, KeyPressEventArgs e) {
            if (KeyCancel) {
                KeyCancel = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as t_PRFH_KeyDown, but it also lets A to F (0x41 to 0x46) through for hex
        /// entry.
        /// </summary>
        private void tb_MaskVal2_KeyDown(object sender, KeyEventArgs e) {
            int kacode = (int)e.KeyCode;
            if ((kacode < 0x30 || 0x39 < kacode) && (kacode < 0x60 || 0x69 < kacode)
                    && (kacode < 0x41 || 0x46 < kacode)
                    && (kacode != 0x08)) {
                KeyCancel = true;
            }
        }

        /// <summary>
        /// MouseFlag 1 lets OnMouseWheel act only while the pointer is over the chart. A drag still
        /// marked active when the pointer comes back without the left button held is dropped, and
        /// the cursor is reset.
        /// </summary>
        private void FlowChart_MouseEnter(object sender, EventArgs e) {
            MouseFlag = 1;
            if (DragMode > 0 && ((MouseButtons & MouseButtons.Left) != MouseButtons.Left)) {
                DragMode = 0;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes the hover colour unless the hovered row is the selected row, which keeps its
        /// selection colour.
        /// </summary>
        private void ClearFlowChartCusor() {
            if (MousePF >= 0 && MousePF != SelRow) {
                PaintCell(MousePF, Color.White);
                MousePF = -1;
            }
        }

        private void FlowChart_MouseLeave(object sender, EventArgs e) {
            MouseFlag = 0;
            // The hover colour stays while the context menu is open, so the row the menu acts on
            // remains marked.
            if (contextMenuStrip1.Visible == false) {
                ClearFlowChartCusor();
            }
            if (DragMode > 0) {
                DragMode = 0;
                Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e) {
            // Each step takes two chart rows, the step row and a separator (see
            // PopMenu_past_Click), so the wheel moves the selection by two; a positive Delta goes
            // to the previous step. LabelErrorCheck runs first so the current label edit is
            // settled before another step loads.
            if (MouseFlag == 1 && SelRow > 0) {
                LabelErrorCheck();
                int MoveAmount;
                if (e.Delta > 0) MoveAmount = SelRow - 2;
                else MoveAmount = SelRow + 2;
                int NewTag;
                NewTag = Convert.ToInt32(FlowChart[0, MoveAmount].Tag); // 何か選択してもたつチェック
                // Separator rows carry tag -1, so only a step row is taken. Its tag selects the
                // tool in ToolSel, and SetProperty fills the panels under ProFlag so their
                // handlers do not write back.
                if (NewTag >= 0) {
                    RowIndexWork = MoveAmount; // 行数代入
                    if (FlowChart.Rows[MoveAmount].Displayed == false) FlowChart.CurrentCell = FlowChart[0, MoveAmount];
                    TabViewCont(ToolSel[NewTag]); // タブ制御

                    if (SelRow > 0) PaintCell(SelRow, Color.White); //　色を元に戻す
                    SelRow = MoveAmount;
                    PaintCell(SelRow, Color.SkyBlue); // 選択色セット
                    FlowChart.ClearSelection();
                    ProFlag = true;
                    SetProperty(NewTag);
                    ProFlag = false;
                }
            }
        }

        private void LabelErrorCheck() {
            if (ProFlag) return;
            int ef = 0;
            l_LabelError.Visible = false;
            // Compares the new label with the one the step had before, which an accepted label
            // then replaces. A duplicate name reverts the text box and sets ErrorType 21.
            if (label_work != t_label.Text) {
                // An empty old label with a new unique name inserts the name, an emptied box
                // deletes the old label, and two names rename the old entry in place.
                if (label_work == "") {
                    if (CheckLabel(t_label.Text) < 0) {
                        InsLabel(t_label.Text);
                    } else {
                        ef = 1;
                    }
                } else if (t_label.Text == "") {
                    DelLabel(label_work);
                } else {
                    if (CheckLabel(t_label.Text) < 0) {
                        ChangeLabel(t_label.Text, label_work);
                    } else {
                        ef = 1;
                    }
                }
            }
            if (ef > 0) {
                l_LabelError.Text = "\" " + t_label.Text + " \"" + mess_str[Lng, 18];
                l_LabelError.Visible = true;
                t_label.Text = label_work;
                ErrorType[SelTag] = 10 + 6 + 5;
            } else {
                ErrorType[SelTag] = 0;
                label_work = t_label.Text;
            }
        }

        /// <summary>
        /// Searches the list by item text and returns the first matching index, or -1 when there is
        /// none.
        /// </summary>
        private int CheckLabel(string LabelSt) { // ラベルの存在チェック
            int ls = -1;
            for (int i = 0; i < c_jump_label.Items.Count; i++) {
                if (c_jump_label.Items[i].ToString() == LabelSt) {
                    ls = i;
                    break;
                }
            }
            return ls;
        }

        /// <summary>
        /// Replaces the old name at its own index. ProFlag is raised so c_jump_label_TextChanged
        /// returns if the change raises it, and LabelErrorCheck calls this only after CheckLabel
        /// found the new name absent.
        /// </summary>
        private void ChangeLabel(string LabelIn, string LabelOt) { // ラベルの置き換え
            int labe;
            labe = CheckLabel(LabelOt);
            ProFlag = true;
            c_jump_label.Items[labe] = LabelIn;
            ProFlag = false;
        }

        /// <summary>
        /// Keeps the list in ascending CompareTo order: the name goes before the first item that
        /// compares greater, so "B" lands at index 1 in [A, C]. When no item is greater, or the
        /// list is empty and r stays 0, the name is appended.
        /// </summary>
        private void InsLabel(string LabelSt) { // ラベル追加
            int l;
            int r = 0;
            for (l = 0; l < c_jump_label.Items.Count; l++) {
                r = LabelSt.CompareTo(c_jump_label.Items[l]);
                if (r < 0) {
                    c_jump_label.Items.Insert(l, LabelSt);
                    break;
                }
            }
            if (r >= 0) {
                c_jump_label.Items.Add(LabelSt);
            }
        }

        private void DelLabel(string LabelSt) { // ラベル削除
            c_jump_label.Items.Remove(LabelSt);
        }

        /// <summary>
        /// Leaving the label box commits or rejects the typed label.
        /// </summary>
        private void t_label_Leave(object sender, EventArgs e) {
            LabelErrorCheck();
        }

        /// <summary>
        /// Copy only backs up the step's data and sets PasteMenyuBack, and the chart is left
        /// unchanged.
        /// </summary>
        private void PopMenu_copy_Click(object sender, EventArgs e) {
            {
                int tagn;
                tagn = Convert.ToInt32(FlowChart[0, RowIndexWork].Tag);
                BackUp_DataStruct(tagn);
                PasteMenyuBack = true;
            }
        }

        /// <summary>
        /// Cut takes the step's label out of the jump list, frees its tag, and backs up its data
        /// before clearing it, so paste can bring it back. The two RemoveAt calls at the same index
        /// remove the step row and then the separator that moved up into its place.
        /// </summary>
        private void PopMenu_del_Click(object sender, EventArgs e) {
            int tagn;
            if (label_work != "") { // ラベルが付いてたら消しとく
                DelLabel(label_work);
            }
            tagn = Convert.ToInt32(FlowChart[0, RowIndexWork].Tag); // 現在のタグは？
            FlowChart[0, RowIndexWork].Tag = "-1";
            UseTagNumber[tagn] = false; // 使用フラグを落とす
            BackUp_DataStruct(tagn);
            Clear_DataStruct(tagn);
            FlowChart.Rows.RemoveAt(RowIndexWork);
            FlowChart.Rows.RemoveAt(RowIndexWork);
            NextTagNumber = GetNextTagNumber(); // 次のタグ番号の取得
            PasteMenyuBack = true;
            ModifyF += 1;
        }

        private void PopMenu_past_Click(object sender, EventArgs e) {
            int pst;
            // Clears the selection and hover colours because the inserts below shift the row
            // indices.
            if (SelRow > 0) {
                PaintCell(SelRow, Color.White);
                SelRow = -1;
            }
            if (MousePF > 0) {
                PaintCell(MousePF, Color.White);
                MousePF = -1;
            }
            TabViewCont(5);
            pst = PasteIndex;
            // Both empty rows go in at pst + 1, and the second insert pushes the first one down.
            // The row at pst + 1 becomes the step row (FlowH high, new tag) and pst + 2 becomes
            // the separator (SeparationH high, tag -1).
            FlowChart.Rows.Insert(pst + 1, new object[] { });
            FlowChart.Rows.Insert(pst + 1, new object[] { });
            FlowChart.Rows[pst + 1].Height = FlowH;
            FlowChart.Rows[pst + 2].Height = SeparationH;
            RowIndexWork = PasteIndex + 1;
            FlowChart[0, RowIndexWork].Tag = NextTagNumber.ToString();
            FlowChart[0, RowIndexWork + 1].Tag = "-1";
            // The backed-up data goes into the next free tag, which becomes the selected step. Its
            // caption is then redrawn according to the step type in ToolSel_back.
            Paste_DataStruct(NextTagNumber);
            UseTagNumber[NextTagNumber] = true;
            SelTag = NextTagNumber;
            switch (ToolSel_back) {
            case 0: RegTextDraw(); break;
            case 1: JumpTextDraw(); DrawText(LABEL_J[SelTag], 0, Brushes.Black, iml_jmp, 2, 20, 15, 100); break;
            case 2: WaitTextDraw(); break;
            case 3: PatternCreationTextDraw(); break;
            case 4: OtherTextDraw(); break;
            }
            // A stored step label is drawn in the label column, and an unlabelled step shows the
            // plain point image there.
            if (LABEL_S[SelTag] != "") {
                DrawText(LABEL_S[SelTag], 1, Brushes.Black, iml_jmp, 0, 4, 15, 100);
                if (CheckLabel(LABEL_S[SelTag]) < 0) InsLabel(LABEL_S[SelTag]); // a cut label goes back into the list
            } else {
                FlowChart[0, RowIndexWork].Value = iml_jmp.Images[2]; //スタート＆ジャンプとかのポイントの表示
            }
            // For every type except jump (1), column 2 of the step row and the link image of the
            // separator are reset.
            if (ToolSel_back != 1) {
                FlowChart[2, pst + 1].Value = iml_jmp.Images[2]; //スタート＆ジャンプとかのポイントの表示
                FlowChart[1, pst + 2].Value = iml_tate.Images[0]; // リンク画像のクリア
            }
            FlowChart[0, pst + 2].Value = iml_jmp.Images[2]; //スタート＆ジャンプの表示
            FlowChart[2, pst + 2].Value = iml_jmp.Images[2];
            NextTagNumber = GetNextTagNumber(); // 次のタグ番号の取得
            ModifyF += 1;
        }

        private void b_go_Click(object sender, EventArgs e) {
            int tagn;
            tagn = Convert.ToInt32(FlowChart[0, RowIndexWork].Tag);
            // Refuses to run when the row's tag and SelTag differ, and shows both values. With no
            // error on the step, a caption equal to mpro_str[Lng, 1] is switched to entry 2 and
            // requests TimerFlag 11, and any other caption requests 12.
            if (tagn != SelTag) {
                string mess1;
                mess1 = mess_str[Lng, 1] + "\n    RowIndexWork = " + tagn + "\n    SelTag = " + SelTag + "\n\nMaybe a bug...";
                MessageBox.Show(mess1, "Error !!!");
                return;
            }
            if (ErrorType[SelTag] == 0) {
                if (b_go.Text == mpro_str[Lng, 1]) {
                    b_go.Text = mpro_str[Lng, 2];
                    CheckWindowsEvent();
                    TimerFlag = 11;  // リピートラン
                } else {
                    TimerFlag = 12; // フルラン
                }
            }
        }

        // エラーメッセージリストの更新
        private void ErrorMess(int FlowCnt, String str, ref bool errf, ref int errc) {
            // errf is true before the first error of a pass; it prints the header once and is
            // cleared through ref, while errc counts every error. The line number is printed as
            // four hex digits, so FlowCnt 26 shows as "001A".
            if (errf == true) {
                lv_Message.Items.Add("===========================");
                lv_Message.Items.Add("Lines: <error message>\n");
                errf = false;
            }
            lv_Message.Items.Add(FlowCnt.ToString("X04") + " : " + str);
            lv_Message.Items[lv_Message.Items.Count - 1].ForeColor = Color.Red;
            errc++;
        }
    }
}
