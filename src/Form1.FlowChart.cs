/*
 * Turns mouse actions on the FlowChart grid into edits of a block program, and drives the board
 * through a polling timer. Even grid rows hold blocks whose column-0 Tag indexes the per-block
 * arrays (ToolSel, COMM, PCL_SET_D, PCL_REG_D, labels, comments). Odd rows are separators tagged
 * -1 that serve as insertion and drop points. A press on a block's icon column arms a move;
 * timer1_Tick promotes it to a drag once the pointer rests for 500 ms and scrolls the grid, and
 * CellMouseUp either inserts a palette tool or relocates the block. A click loads the block into
 * the editor controls through SetProperty, whose change handlers write back into COMM and redraw
 * through the DrawText family, which always paints into row RowIndexWork, while ProFlag and
 * SetFlag silence those handlers during loads and ModifyA decides whether an edit counts toward
 * ModifyF.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using FTD2XX_NET;     //外部関数使用宣言
using System.Resources;
using PCL6115_EV2.Properties;

namespace PCL6115_EV2
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region MouseMove, MouseClick, MouseDown, MouseUp

        /// <summary>
        /// Keeps a single hover highlight: MousePF holds the row painted last, so it can be
        /// restored before the new row is painted. The colour and the rows that may take it depend
        /// on dg_mouse and DragMode. When dg_mouse is below 10 and DragMode is 1, nothing is
        /// repainted.
        /// </summary>
        private void FlowChart_CellMouseMove(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // dg_mouse stays below 10 during normal browsing. Once it reaches 10, a tool is
            // being dragged in from the palette, so only separator rows are highlighted as drop
            // targets. timer1_Tick sets it back to 1 when the left button is released.
            if (dg_mouse < 10)
            {
                // With no drag, block rows get a LemonChiffon highlight and separator rows a
                // GreenYellow one.
                if (DragMode == 0)
                {
                    if (e.RowIndex % 2 == 0)
                    {
                        if (MousePF != e.RowIndex)
                        {
                            // Column-0 Tags of 0 or more are block indices. The negative tags -10
                            // and -20 only clear the old highlight and paint nothing new, and any
                            // other negative tag leaves everything as is.
                            int t = Convert.ToInt32(FlowChart[0, e.RowIndex].Tag);
                            if (t >= 0)
                            {
                                // Column 2 of the old row is always whitened, but PaintCell is
                                // skipped for the selected row so its SkyBlue selection colour
                                // survives.
                                if (MousePF >= 0)
                                {
                                    FlowChart.Rows[MousePF].Cells[2].Style.BackColor = System.Drawing.Color.White;
                                    if (MousePF != SelRow)
                                    {
                                        PaintCell(MousePF, System.Drawing.Color.White);
                                    }
                                }
                                MousePF = e.RowIndex;
                                FlowChart.Rows[e.RowIndex].Cells[2].Style.BackColor = System.Drawing.Color.LemonChiffon;
                                if (MousePF != SelRow)
                                {
                                    PaintCell(e.RowIndex, System.Drawing.Color.LemonChiffon);
                                }
                            }
                            else if ((t == -10) || (t == -20))
                            {
                                // MousePF is reset to -1 only when the old row was not the
                                // selected one; otherwise it keeps pointing at SelRow.
                                if (MousePF != -1)
                                {
                                    if (MousePF != SelRow)
                                    {
                                        PaintCell(MousePF, System.Drawing.Color.White);
                                        MousePF = -1;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (MousePF != e.RowIndex)
                        {                                            
                            // Besides odd rows, this branch also receives the header (RowIndex
                            // -1), because -1 % 2 is -1 in C#. This test keeps the header from
                            // being painted, while MousePF still moves to -1.
                            if (e.RowIndex % 2 == 1)
                            {
                                SeparatorCursorSet(e.RowIndex, Color.GreenYellow);                              
                            }
                            // The previous row is whitened unless it is the selected row.
                            if (MousePF != -1)
                            {
                                if (MousePF != SelRow)
                                {
                                    SeparatorCursorSet(MousePF, Color.White);                                                        
                                }
                            }
                            MousePF = e.RowIndex;
                        }
                    }
                }
                else if (DragMode == 2)
                {
                    // During a block move only separators light up, in YellowGreen, and the
                    // previous highlight is whitened even if it is the selected row.
                    if (MousePF != e.RowIndex)
                    {
                        if (e.RowIndex % 2 == 1)
                        {
                            SeparatorCursorSet(e.RowIndex, Color.YellowGreen);
                        }

                        if (MousePF != -1)
                        {
                            SeparatorCursorSet(MousePF, Color.White);
                        }
                        MousePF = e.RowIndex;
                    }
                }
            }
            else
            {
                // A palette drag gets the same separator-only highlighting as a block move,
                // showing where the new block would be inserted.
                if (MousePF != e.RowIndex)
                {
                    if (e.RowIndex % 2 == 1)
                    {
                        SeparatorCursorSet(e.RowIndex, Color.YellowGreen);
                    }
                    if (MousePF != -1)
                    {
                        SeparatorCursorSet(MousePF, Color.White);
                    }
                    MousePF = e.RowIndex;
                }
            }
            // Every move refreshes Tick, so timer1_Tick's 500 ms promotion and 300 ms scroll steps
            // fire only once the pointer has rested. RowWorks is the row the autoscroll measures
            // from.
            Tick = System.Environment.TickCount;
            RowWorks = e.RowIndex;
        }

        /// <summary>
        /// Any cell leave cancels an armed but not yet promoted move (DragMode 1), so the press
        /// must stay in its cell until timer1_Tick promotes it. A running drag (DragMode 2)
        /// survives.
        /// </summary>
        private void FlowChart_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (DragMode != 2)
            {
                DragMode = 0;
            }
        }
        /// <summary>
        /// Copies block tg's stored values into the editor controls for its ToolSel type. ModifyA
        /// is 0 while loading, so handlers that add ModifyA to ModifyF do not flag the program as
        /// changed. SelTag is set first, so any handler fired by these assignments writes back into
        /// block tg.
        /// </summary>
        private void SetProperty(int tg)
        {
            int buf;
            ModifyA = 0;// 対象カーソル反応履歴クリア
            SelTag = tg;

            // ToolSel codes, as set when a block is inserted, are 0 REG, 1 JUMP, 2 WAIT, 3 pattern
            // creation and 4 output pulse mode. Other codes only get the label and comment below.
            switch (ToolSel[tg])
            {
                case 0:
                    t_RegNum.Text = COMM[tg, 1].ToString();

                    // The low byte of COMM[tg,0] is the combo index. For a REG block the full word
                    // is 256 plus that index.
                    cb_AddSub.SelectedIndex = (int)(COMM[tg, 0] & 0xFF);
                    // The second operand COMM[tg,2] is written into all three operand boxes,
                    // t_SubVal, t_subv and t_regnum2, so each starts from the stored value
                    // whichever one the user edits.
                    t_SubVal.Text = COMM[tg, 2].ToString();

                    t_subv.Text = COMM[tg, 2].ToString();
                    t_regnum2.Text = COMM[tg, 2].ToString();
                    break;
                case 1:         // JUMP
                    cb_JumpSel.SelectedIndex = (int)(COMM[tg, 0] & 0xFF);
                    tb_CompReg.Text = COMM[tg, 1].ToString();
                    tb_CompVal.Text = COMM[tg, 2].ToString();
                    c_jump_label.Text = LABEL_J[tg];
                    break;
                case 2:         // WAIT
                    cb_Sel.SelectedIndex = (int)(COMM[tg, 0] & 0xFF);
                    t_time.Text = COMM[tg, 1].ToString();

                    // For WAIT, COMM[tg,1] is shown twice: in decimal as the time and in hex as a
                    // mask. COMM[tg,2] appears in hex as the compare value.
                    tb_MaskVal2.Text = COMM[tg, 1].ToString("X");
                    tb_CompVal2.Text = COMM[tg, 2].ToString("X");
                    break;
                case 3:         // pattern creation
                    t_PRMV.Text = PCL_SET_D[tg, 0].ToString();
                    t_PRFL.Text = PCL_SET_D[tg, 1].ToString();
                    t_PRFH.Text = PCL_SET_D[tg, 2].ToString();
                    t_UpTime.Text = PCL_SET_D[tg, 3].ToString();
                    t_DwTime.Text = PCL_SET_D[tg, 4].ToString();
                    // ProFlag is forced false only for the CulcRegs call and then restored, so the
                    // caller's ProFlag setting is unchanged afterwards.
                    bool bak = ProFlag;
                    ProFlag = false;
                    CulcRegs();
                    ProFlag = bak;

                    cb_cw.SelectedIndex = pulse_cw[tg];
                    ck_org.Checked = org_ope[tg];
                    cb_PatMode.SelectedIndex = PMODE[tg];
                    // ErrorType is stored offset by 10. Here it is shifted back before being
                    // shown.
                    SetMessErr(ErrorType[tg] - 10);
                    break;
                case 4:         // Output pulse mode
                    // Output pulse mode keeps one combo index in the low byte of each of
                    // COMM[tg,0] to COMM[tg,3]. A fresh block stores 1024 in COMM[tg,0], whose low
                    // byte 0 selects the first cb_oth entry.
                    buf = (int)(COMM[tg, 0] & 0xFF);
                    cb_oth.SelectedIndex = buf;

                    buf = (int)(COMM[tg, 1] & 0xFF);
                    cb_opm.SelectedIndex = buf;

                    buf = (int)(COMM[tg, 2] & 0xFF);
                    cb_em.SelectedIndex = buf;

                    buf = (int)(COMM[tg, 3] & 0xFF);
                    cb_am.SelectedIndex = buf;
                    break;
                default:        // others
                    break;
            }
            // Label and comment apply to every block type. label_work keeps the label text as it
            // was on load.
            t_label.Text = LABEL_S[tg];
            t_comnt.Text = Comnt[tg];
            label_work = t_label.Text;
            ModifyA = 1; //対象カーソル反応履歴スタート

        }
        /// <summary>
        /// Moves the SkyBlue selection highlight to RowIndexWork. The previous selected row is
        /// whitened first when SelRow is above 0; -1 means no selection.
        /// </summary>
        private void SetSelectColor()
        {
            if (SelRow > 0)
            {
                PaintCell(SelRow, Color.White);
            }
            SelRow = RowIndexWork;
            PaintCell(SelRow, Color.SkyBlue);
        }


        /// <summary>
        /// A click on a block row selects it and loads it into the editor, and a right click also
        /// opens the copy/delete/paste menu. ProFlag is true during the load, so the editor's
        /// TextChanged handlers return early instead of writing the values back.
        /// </summary>
        private void FlowChart_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {

            int step;

           
            ProFlag = true;
            ModifyA = 0; // 対象カーソル反応履歴クリア

            // -------------------------------------------------------------------------
                // プロパテー設定
            // -------------------------------------------------------------------------           
            if ((RowIndexWork > 0) && (e.RowIndex % 2 == 0))
            {
                // RowIndexWork, not e.RowIndex, picks the block, because CellMouseDown has already
                // stored the pressed block row there before this click event.
                step = Convert.ToInt32(FlowChart[0, RowIndexWork].Tag);
                if (step >= 0)
                {
                    p_tool.Visible = false;                        
                    // The property page for this block type is shown through TabViewCont, and
                    // p_tool is hidden.
                    TabViewCont(ToolSel[step]);    
                    SetSelectColor();

                    // SetFlag keeps cb_AddSub and the operand handlers from rebuilding COMM or
                    // redrawing while SetProperty fills the controls.
                    SetFlag = true;
                    SetProperty(step);
                    SetFlag = false;
                }
            }


            ProFlag = false;
            ModifyA = 1; //対象カーソル反応履歴スタート
            // Header clicks (RowIndex -1) end here, with edits enabled again.
            if (e.RowIndex < 0) return;


            //             ---------------------------------------------------------
            // カーソル位置にPOP-UPメニュ表示

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                System.Drawing.Point r = System.Windows.Forms.Cursor.Position;
                // For a right click, the row under the click decides the menu. Blocks allow copy
                // and delete. Separators (Tag -1) allow paste when PasteMenyuBack is true, and
                // that separator is remembered in PasteIndex.
                step = Convert.ToInt32(FlowChart[0, e.RowIndex].Tag);
                if (step >= 0)
                {
                    PopMenu_copy.Enabled = true;
                    PopMenu_del.Enabled = true;
                    PopMenu_past.Enabled = false;
                    contextMenuStrip1.Show(r);
                }
                else if (step == -1)
                {
                    PasteIndex = e.RowIndex;
                    PopMenu_copy.Enabled = false;
                    PopMenu_del.Enabled = false;
                    PopMenu_past.Enabled = PasteMenyuBack;
                    contextMenuStrip1.Show(r);
                }
            }


        }
        /// <summary>
        /// Handles two kinds of release: dropping a palette tool (dg_mouse 10 or more) creates a
        /// block, and ending a promoted move (DragMode 2) relocates one.
        /// </summary>
        private void FlowChart_CellMouseUp(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {

            if (dg_mouse >= 10) 
            {

                // Only a separator accepts a drop; releasing over a block row inserts nothing.
                if (e.RowIndex % 2 == 1)
                {
                    ModifyF += ModifyA;

                    lv_Message.Items.Clear();
                    int row = e.RowIndex;

                    // Two rows go in below the separator: the block at row+1 and a new separator
                    // at row+2, which keeps blocks on even rows. Dropping on separator 3 puts the
                    // block at 4 and a separator at 5, and the old row 4 moves to 6.
                    FlowChart.Rows.Insert(row + 1);
                    FlowChart.Rows.Insert(row + 1);
                    FlowChart.Rows[row + 1].Height = FlowH;
                    FlowChart.Rows[row + 2].Height = SeparationH;


                    // NextTagNumber is the array slot for the new block. It is cleared, then
                    // filled according to the palette choice cusel.
                    Clear_DataStruct(NextTagNumber);
                    int PlotSeqSel = cusel;
                    int block;               //種類 JUMP

                    int rimg = 0;
                    int mode = 0;
                    // Palette index and ToolSel differ: palette 2 makes a pattern block (ToolSel
                    // 3) and palette 3 a WAIT block (ToolSel 2). Any other index falls back to a
                    // REG block.
                    switch (PlotSeqSel)
                    {
                        case 0:   // REG ADD
                            block = 0;
                            mode = 2;  //ST
                            ToolSel[NextTagNumber] = 0;
                            // The REG command word is 256 plus the operation index.
                            // RegTextDraw subtracts 256 again, so 256 here gives operation
                            // 0, "REG = constant".
                            COMM[NextTagNumber, 0] = 256;
                            break;

                        case 1:   // JUMP
                            block = 1;
                            mode = 0; //JMAMA
                            ToolSel[NextTagNumber] = 1;
                            // JUMP words start at 512. JumpTextDraw subtracts 512, so 512 draws as
                            // an unconditional Branch.
                            COMM[NextTagNumber, 0] = 512 + 0;
                            rimg = 1; // 赤JMP
                            break;

                        case 2:   // pattern creation
                            block = 2;
                            mode = 2;  //ST
                            ToolSel[NextTagNumber] = 3;
                            COMM[NextTagNumber, 0] = 0;
                            // A new pattern copies the current default values c_* into PCL_SET_D
                            // and PCL_REG_D. timer1_Tick later sends PCL_REG_D entries 0 to 7 and
                            // the command byte in entry 14.
                            PCL_SET_D[NextTagNumber, 0] = c_pulse;   //初速
                            PCL_SET_D[NextTagNumber, 1] = c_StartSpeed;
                            PCL_SET_D[NextTagNumber, 2] = c_TopSpeed;
                            PCL_SET_D[NextTagNumber, 3] = c_UpSec;   // 台形時間
                            PCL_SET_D[NextTagNumber, 4] = c_DownSec;   // 台形時間

                            PCL_REG_D[NextTagNumber, 0] = c_prmv; //PRMV 初速パルス周期
                            PCL_REG_D[NextTagNumber, 1] = c_prfl; //PRFL 終速パルス周期（下位）
                            PCL_REG_D[NextTagNumber, 2] = c_prfh; //PRFH 終速パルス周期（上位）
                            PCL_REG_D[NextTagNumber, 3] = c_prur; //PRUR 台形加速時間
                            PCL_REG_D[NextTagNumber, 4] = c_prdr; //PRDR 台形減速時間
                            PCL_REG_D[NextTagNumber, 5] = c_prmg; //PRMG パルス出力数（周期)
                            PCL_REG_D[NextTagNumber, 6] = c_prdp; //PRDP 加減速プロファイル 0本
                            PCL_REG_D[NextTagNumber, 7] = c_prmd; //PRMD パルスパターンの種類

                            PCL_REG_D[NextTagNumber, 14] = c_comm; // REG14 ソフト指令

                            break;

                        case 3:
                            block = 0;
                            mode = 2;  //ST
                            ToolSel[NextTagNumber] = 2;
                            // WAIT words start at 768. The 100 in COMM[,1] is the time that the
                            // WAIT 100ms text below shows and that SetProperty puts into t_time.
                            COMM[NextTagNumber, 0] = 768;
                            COMM[NextTagNumber, 1] = 100;
                            break;
                            
                        case 4:
                            block = 0;
                            mode = 2;  //ST
                            COMM[NextTagNumber, 0] = 1024;
                            ToolSel[NextTagNumber] = 4;
                            break;
                            

                        default:
                            block = 0;
                            mode = 2;  //ST
                            ToolSel[NextTagNumber] = 0;
                            COMM[NextTagNumber, 0] = 256;
                            break;

                    }


                    // The separator below gets connector image rimg: 1 for JUMP, 0 otherwise. This
                    // is the same choice JumpTextDraw makes for a Branch versus an IF.
                    FlowChart[1, row + 2].Value = iml_tate.Images[rimg];
                    FlowChart[0, row + 1].Value = iml_jmp.Images[2];
                    if (block == 1)// JUMP
                    {
                        FlowChart[2, row + 1].Value = Resources.F_JUMP_red;
                    }
                    else
                    {
                        FlowChart[2, row + 1].Value = iml_jmp.Images[mode];
                    }
                    FlowChart[0, row + 2].Value = iml_jmp.Images[2];
                    FlowChart[2, row + 2].Value = iml_jmp.Images[2];
                    UseTagNumber[NextTagNumber] = true;
                    // The block row's Tag links it to its slot, and the new separator gets -1.
                    // UseTagNumber marks the slot taken before GetNextTagNumber picks the next one
                    // at the end.
                    FlowChart[0, row + 1].Tag = NextTagNumber;
                    FlowChart[0, row + 2].Tag = -1;
                    ErrorType[NextTagNumber] = 0;

                    // The DrawText helpers always paint into row RowIndexWork, so it must point at
                    // the new block before the switch below.
                    RowIndexWork = row + 1;
                    switch (PlotSeqSel)
                    {
                        case 0:
                            // The starting texts match the defaults just stored. regno -1 makes
                            // DrawText_REG print (0).
                            DrawText_REG("REG0 = 0", Brushes.Black, 1, -1, 26, 8, 22);
                            break;

                        case 1:
                            DrawText("Branch", 1, Brushes.Black, iml_flow, 1, 80, 15, 10);
                            break;

                        case 2:
                            DrawText_PC("CW", "Positioning operation", 2, Brushes.Black, iml_flow, 1, 70, 8, 22);
                            break;      

                        case 3:
                            DrawText("WAIT 100ms", 0, Brushes.Black, iml_flow, 1, 64, 15, 30);
                            break;

                        case 4:
                            DrawText("Output pulse mode", 0, Brushes.Black, iml_flow, 1, 50, 15, 40);
                            break;
                    }
                    // Rows below the drop point shift by two, so the old selection is whitened and
                    // SelRow is reset to -1.
                    if (SelRow > 0)
                    {
                        PaintCell(SelRow, Color.White);
                        SelRow = -1;
                    }
                    NextTagNumber = GetNextTagNumber();

                }
            }

            // A release with the left button up ends any drag. Only DragMode 2 moves rows; an
            // armed DragMode 1 is simply dropped.
            if (DragMode > 0 && ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left))
            {
                if (DragMode == 2)
                {
                    this.Cursor = Cursors.Default;
                    //-----------------------------------------------------------------------------
                    // データ並べ替え

                    int row2;
                    row2 = e.RowIndex;

                    if (row2 % 2 == 1)
                    {
                        // Separators touching the dragged block (RowIndexWork - 1 and RowIndexWork
                        // + 1) are ignored, since dropping there keeps the same order. With the
                        // block on row 4, separators 3 and 5 do nothing and 7 moves it.
                        if ((RowIndexWork + 1 < row2) || (RowIndexWork - 1 > row2)) // 2段間隔でだけ有効
                        {
                            // Two removals at the same index delete the block row and the
                            // separator under it.
                            FlowChart.Rows.RemoveAt(RowIndexWork);
                            FlowChart.Rows.RemoveAt(RowIndexWork);
                            // A target below the block moves up two rows after the removal. For
                            // block 4 dropped on separator 9, the target becomes 7 and the block
                            // is reinserted at 8 with its separator at 9. MousePF is shifted the
                            // same way so the hover highlight can still be cleared.
                            if (RowIndexWork < row2)
                            {
                                row2 -= 2;
                                MousePF -= 2;
                            }

                            FlowChart.Rows.Insert(row2 + 1);
                            FlowChart.Rows.Insert(row2 + 1);
                            FlowChart.Rows[row2 + 1].Height = FlowH;
                            FlowChart.Rows[row2 + 2].Height = SeparationH;

                            // Tags are stored as strings here but as ints on insert. Each reader
                            // in this file goes through Convert.ToInt32, which accepts both.
                            FlowChart[0, row2 + 1].Tag = TagWork.ToString();
                            FlowChart[0, row2 + 2].Tag = "-1";

                            // SelTag and RowIndexWork now name the moved block, so the TextDraw
                            // methods rebuild its images from the stored data in the new rows.
                            SelTag = TagWork;
                            RowIndexWork = row2 + 1;
                            switch (ToolSel[TagWork])
                            {
                                case 0:     //picture(label)
                                    RegTextDraw();

                                    break;
                                // A JUMP also redraws its jump-target label LABEL_J into column 2.
                                // With iml_num 0 and ImageSel 100, DrawText adds 10 to ToolSel 1,
                                // giving 11 and F_JUMP_red.
                                case 1:     //picture(label)
                                    JumpTextDraw();
                                    DrawText(LABEL_J[SelTag], 0, Brushes.Black, iml_jmp, 2, 20, 15, 100);
                                    break;
                                case 2:
                                    WaitTextDraw();
                                    break;

                                case 3:       //pattern
                                    PatternCreationTextDraw();
                                    break;

                                case 4:   //other
                                    OtherTextDraw();
                                    break;

                            }

                            // Column 0 gets the block's label drawn on an image keyed by block
                            // type, or the blank image when the label is empty.
                            if (LABEL_S[TagWork] != "")
                            {
                                DrawText(LABEL_S[TagWork], 1, Brushes.Black, iml_jmp, 0, 4, 15, 100);
                            }
                            else
                            {
                                FlowChart[0, RowIndexWork].Value = iml_jmp.Images[2];
                            }

                            // ToolSel_back was saved when the drag was promoted. For blocks other
                            // than JUMP, column 2 is blanked and the separator below gets
                            // connector 0; for a JUMP, JumpTextDraw has already set the connector.
                            if (ToolSel_back != 1)    //Jump 以外
                            {
                                FlowChart[2, RowIndexWork].Value = iml_jmp.Images[2];
                                FlowChart[1, RowIndexWork + 1].Value = iml_tate.Images[0];
                            }
                            FlowChart[0, row2 + 2].Value = iml_jmp.Images[2];
                            FlowChart[2, row2 + 2].Value = iml_jmp.Images[2];
                            FlowChart[3, RowIndexWork].Value = Comnt[TagWork];

                            // This change is counted directly, not through ModifyA.
                            ModifyF++;
                            ClearFlowChartCusor();
                        }
                    }

                }
                // Whether or not a move happened, the release ends the drag.
                DragMode = 0;

            }

        }
        /// <summary>
        /// Records the pressed block row in RowIndexWork for CellMouseClick. Pressing in column 1
        /// also arms a move (DragMode 1), with RowPre, Tick and TagWork captured for timer1_Tick.
        /// </summary>
        private void FlowChart_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Header presses return before the Tag of row -1 would be read.
            if (e.RowIndex < 0) return;
            int step = Convert.ToInt32(FlowChart[0, e.RowIndex].Tag);
            if ((e.RowIndex % 2 == 0) && (step >= 0))
            {
                RowIndexWork = e.RowIndex;
                //---------------【行の移動】------------------------

                if (e.ColumnIndex == 1)      //列indrx: 0:データ 1:アイコン 2:アイコン 3:コメント 4:空欄
                {
                    if (step >= 0)//-1以上なら、移動可能=ユーザー設置
                    {
                        RowPre = e.RowIndex;
                        Tick = System.Environment.TickCount;
                        TagWork = Convert.ToInt32(FlowChart[0, RowIndexWork].Tag);
                        DragMode = 1;
                    }
                }
            }

        }

        #endregion
        /// <summary>
        /// Clears the grid's selection on every release. When the pointer is not over a data row,
        /// it also cancels any drag and restores the cursor.
        /// </summary>
        private void FlowChart_MouseUp(object sender, MouseEventArgs e)
        {
            FlowChart.ClearSelection();
            // A release over a cell is left to FlowChart_CellMouseUp, which Mono raises after this.
            if (DragMode > 0 && FlowChart.HitTest(e.X, e.Y).RowIndex < 0)
            {
                DragMode = 0;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Runs three jobs each tick: ending a palette drag once the left button is up, talking to
        /// the board according to TimerFlag, and promoting or autoscrolling a block drag.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int step;

            //--------------------------    マウスイジェクト

            if (dg_mouse >= 10)
            {
                // The button state is read directly, so a release anywhere, even outside the grid,
                // ends the palette drag.
                if ((Control.MouseButtons & MouseButtons.Left) != MouseButtons.Left)
                {
                    this.Cursor = Cursors.Default;
                    dg_mouse = 1;
                }
            }


            if (OnDevice == true)
            {
                // While TimerFlag is 10 the board is running. When the low four bits of MSTS
                // read 8, the button text goes back and polling stops.
                if (TimerFlag == 10)// 動作
                {
                    ftStatus = hAPCL.Read_STATUS(ref MSTS_d, ref SSTS_d);
                    if ((MSTS_d & 0x0F) == 8)
                    {
                        b_go.Text = mpro_str[Lng, 1];
                        TimerFlag = 0;
                    }
                }
                else
                {
                    // TimerFlag 11 queues the selected block's eight pattern registers and its
                    // command byte, sends them in one SendUsb call, then switches to status
                    // polling (10). step starts at 0 and is carried by reference through each
                    // PileUp call into SendUsb.
                    if (TimerFlag == 11)
                    {
                        step = 0;
                        // SelTag picks the block, so this sends whichever block SelTag names at
                        // this tick.
                        hAPCL.Write_REG_PileUp(PCL_REG_D[SelTag, 0], 1, hAPCL.WPRMV, ref step);
                        hAPCL.Write_REG_PileUp(PCL_REG_D[SelTag, 1], 1, hAPCL.WPRFL, ref step);
                        hAPCL.Write_REG_PileUp(PCL_REG_D[SelTag, 2], 1, hAPCL.WPRFH, ref step);
                        hAPCL.Write_REG_PileUp(PCL_REG_D[SelTag, 3], 1, hAPCL.WPRUR, ref step);
                        hAPCL.Write_REG_PileUp(PCL_REG_D[SelTag, 4], 1, hAPCL.WPRDR, ref step);
                        hAPCL.Write_REG_PileUp(PCL_REG_D[SelTag, 5], 1, hAPCL.WPRMG, ref step);
                        hAPCL.Write_REG_PileUp(PCL_REG_D[SelTag, 6], 1, hAPCL.WPRDP, ref step);
                        hAPCL.Write_REG_PileUp(PCL_REG_D[SelTag, 7], 1, hAPCL.WPRMD, ref step);
                        hAPCL.Write_COM_PileUp(1, (byte)PCL_REG_D[SelTag, 14], ref step);
                        ftStatus = hAPCL.SendUsb(ref step);
                        TimerFlag = 10;
                    }
                    // TimerFlag 12 sends one command byte and then polls like 11.
                    if (TimerFlag == 12)
                    {
                        step = 0;
                        hAPCL.Write_COM_PileUp(1, 73, ref step);
                        ftStatus = hAPCL.SendUsb(ref step);
                        TimerFlag = 10;
                    }
                    // TimerFlag 1001 writes the two environment registers with the fixed values
                    // shown, plus the default PRMG and PRMD values, then returns to idle (0)
                    // without polling.
                    if (TimerFlag == 1001)
                    {
                        step = 0;

                        hAPCL.Write_REG_PileUp(2u, 1, hAPCL.WRENV1, ref step);
                        hAPCL.Write_REG_PileUp(2147491136u, 1, hAPCL.WRENV2, ref step);
                        hAPCL.Write_REG_PileUp(c_prmg, 1, hAPCL.WPRMG, ref step);
                        hAPCL.Write_REG_PileUp(c_prmd, 1, hAPCL.WPRMD, ref step);
                        ftStatus = hAPCL.SendUsb(ref step);
                        TimerFlag = 0;
                    }


                }
                // ftStatus is a field, so a tick that sent nothing still checks the result of the
                // last call. Any result other than FT_OK marks the board offline, restores the
                // button text and shows the error, and later ticks then take the else branch.
                if (ftStatus != FTD2XX_NET.FTDI.FT_STATUS.FT_OK)
                {
                    OnDevice = false;
                    b_go.Text = mpro_str[Lng, 1];   // 終了に更新
                    p_UsbState.Image = iml_flow.Images[6];
                    System.Windows.Forms.MessageBox.Show(mess_str[Lng, 0], "Error !!!");
                }


                // Counter_Read runs on every tick that began with OnDevice true.
                Counter_Read();//-------------- COUNT LATCH ------------------
            }
            else
            {
                Thread.Sleep(50); // スレッドのタイマーメソッドが実行されている間にキューに入っているその他の Tick イベントをキャンセルします
                // With no board, each tick restores the button text and clears TimerFlag, so no
                // send request stays pending.
                b_go.Text = mpro_str[Lng, 1];   // 終了に更新
                TimerFlag = 0;
            }

            // An armed move becomes a drag once 500 ms pass with no pointer move since the press.
            // Pressed at 1000 ms and held still, it promotes on the first tick after 1500 ms. The
            // cursor changes to the type's drag cursor, ToolSel_back remembers the type for
            // CellMouseUp, and the dragged row becomes the selection.
            if (DragMode == 1)
            {
                int simeT = System.Environment.TickCount;
                if (Tick + 500 < simeT)
                {
                    switch (ToolSel[TagWork])
                    {
                        case 0:     //picture(label)
                            Cursor = CR_REG;
                            break;
                        case 1:     //picture(label)
                            Cursor = CR_JMP;
                            break;
                        case 2:
                            Cursor = CR_WAT;
                            break;
                        case 3:       //pattern
                            Cursor = CR_PAT;
                            break;
                        case 4:   //other
                            Cursor = CR_OTH;
                            break;
                    }

                    ToolSel_back = ToolSel[TagWork];
                    DragMode = 2;
                    SetSelectColor();
                }
            }
            else if (DragMode == 2)
            {
                // After each 300 ms of rest, the grid steps one block in the direction of travel.
                // RowPre below RowWorks means downward, so the target is two rows further down;
                // otherwise it is two rows up. At the ends it falls back to one row.
                int simeT = System.Environment.TickCount;
                if (Tick + 300 < simeT)
                {
                    Tick = System.Environment.TickCount;
                    int nextRowIndex = -1;
                    if (RowPre < RowWorks)
                    {
                        if (RowWorks + 2 <= FlowChart.Rows.Count - 1)
                        {
                            nextRowIndex = RowWorks + 2;
                        }
                        else if (RowWorks + 1 <= FlowChart.Rows.Count - 1)
                        {
                            nextRowIndex = RowWorks + 1;
                        }
                    }
                    else
                    {
                        if (RowWorks - 2 >= 0)
                        {
                            nextRowIndex = RowWorks - 2;
                        }
                        else if (RowWorks - 1 >= 0)
                        {
                            nextRowIndex = RowWorks - 1;
                        }
                    }
                    if (nextRowIndex >= 0)
                    {
                        // Scrolling happens only when that row is off screen. Setting CurrentCell
                        // brings it into view, and RowPre and RowWorks advance so the next step
                        // continues the same way without a mouse move. With RowPre 4 and RowWorks
                        // 9, row 11 is the target; if it is hidden, RowWorks becomes 11 and RowPre
                        // 9.
                        if (!FlowChart.Rows[nextRowIndex].Displayed)
                        {
                            RowPre = RowWorks;
                            RowWorks = nextRowIndex;
                            FlowChart.CurrentCell = FlowChart[0, RowWorks];
                            // Clearing the selection means the scroll leaves no selected cell
                            // behind.
                            FlowChart.ClearSelection();

                        }
                    }

                }
            }


        }


        /// <summary>
        /// Draws str onto a base image and puts the result into FlowChart[cell, RowIndexWork],
        /// disposing the image that cell held. ImageSel chooses the base: 0 hands off to
        /// DrawText_REG with SelTag's register number, and 10, 20 to 23, 30 and 40 pick fixed
        /// resources. 100 picks a label image by the block type of row RowIndexWork, and any other
        /// value uses iml.Images[iml_num].
        /// </summary>
        private void DrawText(string str, int iml_num, Brush Pcolor, System.Windows.Forms.ImageList iml, int cell, int X, int Y, int ImageSel)
        {
            Image Tmen;
            int si;

            switch (ImageSel)
            {
                case 0:       // 0が特殊指定
                    // This path ignores iml, iml_num and Y, and always draws two lines at Y 8 and
                    // 22.
                    DrawText_REG(str, Pcolor, cell, COMM[SelTag, 1], X, 8, 22);
                    return;

                case 10:
                    Tmen = Resources.F_IF_red;
                    break;
                case 20:
                    Tmen = Resources.DL;
                    break;
                case 21:
                    Tmen = Resources.DH;
                    break;
                case 22:
                    Tmen = Resources.Line;
                    break;
                case 23:
                    Tmen = Resources.S;
                    break;
                case 30:
                    Tmen = Resources.F_Non_orange;
                    break;
                case 40:
                    Tmen = Resources.F_Non_mizu;
                    break;

                // With iml_num 1, REG uses F_LABL_green, JUMP F_LABL_red, WAIT F_LABL_orange,
                // pattern F_LABL_yellow and output mode F_LABL_mizu. With iml_num 0, only JUMP has
                // a case (11); other types fall back to iml.Images[iml_num].
                case 100:
                    si = ToolSel[Convert.ToInt32(FlowChart[0, RowIndexWork].Tag)];
                    // When iml_num is not 1, the key is shifted by 10, so a JUMP (type 1) then
                    // gives 11, the red jump image.
                    if (iml_num != 1) si += 10;
                    switch (si)
                    {
                        case 0:
                            Tmen = Resources.F_LABL_green;
                            break;
                        case 1:
                            Tmen = Resources.F_LABL_red;
                            break;
                        case 3:
                            Tmen = Resources.F_LABL_yellow;
                            break;
                        case 2:
                            Tmen = Resources.F_LABL_orange;
                            break;
                        case 4:
                            Tmen = Resources.F_LABL_mizu;
                            break;
                        case 11:
                            Tmen = Resources.F_JUMP_red;
                            break;
                        default:
                            Tmen = iml.Images[iml_num];
                            break;
                    }
                    break;

                default:
                    Tmen = iml.Images[iml_num];
                    break;
            }
            // The old cell image is disposed only after the new one is drawn, just before it is
            // replaced.
            Graphics g = Graphics.FromImage(Tmen);
            g.DrawString(str, d_font, Pcolor, X, Y);
            (FlowChart[cell, RowIndexWork].Value as Image)?.Dispose();
            FlowChart[cell, RowIndexWork].Value = Tmen;
            g.Dispose();
        }


        /// <summary>
        /// Works like DrawText but draws two lines of text, at Y1 and Y2, on one base image.
        /// iml_num 2 to 5 select the resources DL, DH, Line and S; other values index iml. A new
        /// pattern block uses 2, DL.
        /// </summary>
        private void DrawText_PC(string st1, string st2, int iml_num, Brush Pcolor, System.Windows.Forms.ImageList iml, int cell, int X, int Y1, int Y2)
        {
            Image Tmen;

            switch (iml_num)
            {
                case 2:
                    Tmen = Resources.DL;
                    break;
                case 3:
                    Tmen = Resources.DH;
                    break;
                case 4:
                    Tmen = Resources.Line;
                    break;
                case 5:
                    Tmen = Resources.S;
                    break;
                default:
                    Tmen = iml.Images[iml_num];
                    break;
            }
            Graphics g = Graphics.FromImage(Tmen);
            g.DrawString(st1, d_font, Pcolor, X, Y1);
            g.DrawString(st2, d_font, Pcolor, X, Y2);
            (FlowChart[cell, RowIndexWork].Value as Image)?.Dispose();
            FlowChart[cell, RowIndexWork].Value = Tmen;
            g.Dispose();
        }


        //--------- レジスタ データ 文字 描写 -----------
        private void DrawText_REG(string str, Brush Pcolor, int cell, int regno, int X, int Y1, int Y2)
        {
            // REG blocks always draw on F_Non_green. The second line shows REG[regno] in
            // parentheses, or (0) when regno is negative, as for a freshly inserted block.
            Image Tmen;
            String str2;
            Tmen = Resources.F_Non_green;
            if (regno < 0)
            {
                str2 = " (0)";
            }
            else
            {
                str2 = " (" + REG[regno].ToString() + ")";
            }
            Graphics g = Graphics.FromImage(Tmen);
            g.DrawString(str, d_font, Pcolor, X, Y1);
            g.DrawString(str2, d_font, Pcolor, X, Y2);
            (FlowChart[cell, RowIndexWork].Value as Image)?.Dispose();
            FlowChart[cell, RowIndexWork].Value = Tmen;
            g.Dispose();
        }

        //--------- ラベル 文字 描写 -----------
        private void LabelTextDraw(string str)
        {
            // Labels go into column 0 with ImageSel 100, so the image follows the block type of
            // row RowIndexWork. iml_num 1 means no +10 shift.
            DrawText(str, 1, Brushes.Black, iml_jmp, 0, 4, 15, 100);
        }

        //-------------- ラベル ---------------

        private void t_label_TextChanged(object sender, EventArgs e)
        {
            // Skips loads (ProFlag) and unchanged text, so reselecting a block does not raise
            // ModifyF.
            if (ProFlag) return;
            if (LABEL_S[SelTag] == t_label.Text) return;

            LABEL_S[SelTag] = t_label.Text;

            ModifyF += ModifyA;

            // An empty label replaces column 0 with the blank image iml_jmp.Images[2].
            if (t_label.Text != "")
            {
                LabelTextDraw(t_label.Text);
            }
            else
            {
                FlowChart[0, RowIndexWork].Value = iml_jmp.Images[2];
            }
        }
        //-------------- コメント ---------------
        private void t_comnt_TextChanged(object sender, System.EventArgs e)
        {
            // There is no ProFlag guard here. SetProperty's load writes the same text back, and
            // ModifyF stays unchanged then because ModifyA is 0 during the load.
            Comnt[SelTag] = t_comnt.Text;
            FlowChart[3, RowIndexWork].Value = t_comnt.Text;

            ModifyF += ModifyA;
        }
        //-------------- データ文字（汎用データTB）描写 ---------------
        private void RegTextDraw()
        {
            string str; string str2;
            // The command word minus 256 gives the operation: 0 is a constant, 1 and 2 are
            // register plus or minus register, 3 and 4 are register plus or minus constant.
            // Anything else is drawn as "ERROR".
            int reg_comm = COMM[SelTag, 0] - 256;

            switch (reg_comm)
            {
                case 0:
                    str2 = COMM[SelTag, 2].ToString();
                    break;
                case 1:
                    str2 = "REG" + COMM[SelTag, 1].ToString() + " + REG" + COMM[SelTag, 2].ToString();
                    break;
                case 2:
                    str2 = "REG" + COMM[SelTag, 1].ToString() + " - REG" + COMM[SelTag, 2].ToString();
                    break;
                case 3:
                    str2 = "REG" + COMM[SelTag, 1].ToString() + " + " + COMM[SelTag, 2].ToString();
                    break;
                case 4:
                    str2 = "REG" + COMM[SelTag, 1].ToString() + " - " + COMM[SelTag, 2].ToString();
                    break;
                default:
                    str2 = "ERROR";
                    break;
            }
            // For example, COMM values 259, 3, 10 give operation 3 and the text REG3 = REG3 + 10;
            // the second line then shows REG[3].
            str = "REG" + COMM[SelTag, 1].ToString() + " = " + str2;

            DrawText_REG(str, Brushes.Black, 1, COMM[SelTag, 1], 26, 8, 22);
        }
        //-------------- データ文字（汎用データTB）描写 更新 ---------------
        private void ChangeRegText()
        {
            // Redraws the REG block and counts the edit through ModifyA, so changes made during a
            // load are not counted.
            RegTextDraw();
            ModifyF += ModifyA;
        }
        /// <summary>
        /// Clamps a register number and writes it back to tb. Any value of MAX_REG or more becomes
        /// 255 and a negative one 0, so pressing down at 0 gives -1, which is pulled back to 0.
        /// </summary>
        private ushort SetRegNums(int num, System.Windows.Forms.TextBox tb)
        {
            if (num >= MAX_REG)
            {
                tb.Text = "255";
                num = 255;
            }
            if (num < 0)
            {
                tb.Text = "0";
                num = 0;
            }
            tb.Text = num.ToString();

            return (ushort)num;
        }
        private void t_RegNum_TextChanged(object sender, EventArgs e)
        {
            // An emptied box becomes 0 before parsing, and that assignment raises this handler
            // again with the 0.
            if (ProFlag) return;

            if ((t_RegNum.Text == "")) t_RegNum.Text = "0";
            int num = System.Convert.ToInt32(t_RegNum.Text);


            COMM[SelTag, 1] = SetRegNums(num, t_RegNum);
            ChangeRegText();
        }
        private void bt_up_Click(object sender, EventArgs e)
        {
            // The buttons step the register number by one from the box's text and rely on
            // SetRegNums for the limits. Unlike the TextChanged handlers, they have no ProFlag
            // guard.
            int num = System.Convert.ToInt32(t_RegNum.Text);
            num++;
            COMM[SelTag, 1] = SetRegNums(num, t_RegNum);
            ChangeRegText();
        }
        private void bt_down_Click(object sender, EventArgs e)
        {
            int num = System.Convert.ToInt32(t_RegNum.Text);
            num--;
            COMM[SelTag, 1] = SetRegNums(num, t_RegNum);
            ChangeRegText();
        }

        private void t_SubVal_TextChanged(object sender, EventArgs e)
        {
            if (ProFlag) return;

            int val = System.Convert.ToInt32(t_SubVal.Text);
            // Values of MAX_TAG or more become 65535 and negatives 0 before the value is stored as
            // ushort.
            if (val >= MAX_TAG)
            {
                t_SubVal.Text = "65535";
                val = 65535;
            }
            if (val < 0)
            {
                t_SubVal.Text = "0";
                val = 0;
            }
            COMM[SelTag, 2] = (ushort)val;
            t_SubVal.Text = val.ToString();
        }
        private void cb_AddSub_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Outside a load, the command word becomes 256 plus the index. Index 4 gives 260,
            // which RegTextDraw draws as register minus constant.
            if (!SetFlag) COMM[SelTag, 0] = (ushort)(256 + cb_AddSub.SelectedIndex);

            // Index 0 enables p_sub, 1 and 2 enable p_reg, and 3 and 4 enable p_cal; any other
            // index disables all three.
            if (cb_AddSub.SelectedIndex == 0)
            {
                p_sub.Enabled = true;
                p_cal.Enabled = false;
                p_reg.Enabled = false;
            }
            else
            {
                if ((cb_AddSub.SelectedIndex == 1) || (cb_AddSub.SelectedIndex == 2))
                {
                    p_sub.Enabled = false;
                    p_reg.Enabled = true;
                    p_cal.Enabled = false;
                }
                else
                {
                    if ((cb_AddSub.SelectedIndex == 3) || (cb_AddSub.SelectedIndex == 4))
                    {
                        p_sub.Enabled = false;
                        p_reg.Enabled = false;
                        p_cal.Enabled = true;
                    }
                    else
                    {
                        p_sub.Enabled = false;
                        p_cal.Enabled = false;
                        p_reg.Enabled = false;
                    }
                }
            }
            if (!SetFlag) ChangeRegText(); // データセットでの変更ならラインを上書きしない
        }


        private void t_SubVal_TextChanged_1(object sender, EventArgs e)
        {
            // Keeps the three operand boxes in step. The value is clamped at 65535, stored in
            // COMM[SelTag,2] and copied to t_subv and t_regnum2 with ProFlag set, so their
            // handlers return at once instead of echoing back.
            if (SetFlag) return; // データセットでの変更ならラインを上書きしない
            if (ProFlag) return;
            if (t_SubVal.Text == "") t_SubVal.Text = "0";
            if (System.Convert.ToInt32(t_SubVal.Text) > 65535) t_SubVal.Text = "65535";
            COMM[SelTag, 2] = (ushort)(System.Convert.ToInt32(t_SubVal.Text));

            ProFlag = true;
            t_subv.Text = t_SubVal.Text;
            t_regnum2.Text = t_SubVal.Text;
            ProFlag = false;
            ChangeRegText();
        }
        private void t_subv_TextChanged(object sender, EventArgs e)
        {
            // Same as t_SubVal's handler but for t_subv, with the same clamp and the same ProFlag
            // guard while copying.
            if ((SetFlag) || (ProFlag)) return; // データセットでの変更ならラインを上書きしない
            if (t_subv.Text == "") t_subv.Text = "0";
            if (System.Convert.ToInt32(t_subv.Text) > 65535) t_subv.Text = "65535";
            COMM[SelTag, 2] = (ushort)(System.Convert.ToInt32(t_subv.Text));

            ProFlag = true;
            t_SubVal.Text = t_subv.Text;
            t_regnum2.Text = t_subv.Text;
            ProFlag = false;
            ChangeRegText();
        }

        private void t_regnum2_TextChanged(object sender, EventArgs e)
        {
            if (ProFlag) return;
            // The register operand is clamped through SetRegNums and copied only to t_subv before
            // the redraw.
            if ((t_regnum2.Text == "")) t_regnum2.Text = "0";
            int num = System.Convert.ToInt32(t_regnum2.Text);

            COMM[SelTag, 2] = SetRegNums(num, t_regnum2);

            ProFlag = true;
            t_subv.Text = t_regnum2.Text;
            ProFlag = false;
            ChangeRegText();
        }

        private void bt_up2_Click(object sender, EventArgs e)
        {
            // Steps the register operand by one, clamps it and mirrors it into t_subv, as
            // t_regnum2's handler does.
            int num = System.Convert.ToInt32(t_regnum2.Text);
            num++;
            COMM[SelTag, 2] = SetRegNums(num, t_regnum2);

            ProFlag = true;
            t_subv.Text = t_regnum2.Text;
            ProFlag = false;
            ChangeRegText();
        }
        private void bt_down2_Click(object sender, EventArgs e)
        {
            int num = System.Convert.ToInt32(t_regnum2.Text);
            num--;
            COMM[SelTag, 2] = SetRegNums(num, t_regnum2);

            ProFlag = true;
            t_subv.Text = t_regnum2.Text;
            ProFlag = false;
            ChangeRegText();
        }

        //-------------- コントロール文字（JUMP TB）描写 ---------------

        private void JumpTextDraw()
        {
            string str;
            int a;
            int picImageN;
            // JUMP words start at 512. 0 is Branch, 1 to 5 are IF variants, and anything else
            // draws ERROR. a is the text's X position, with the longer IF REG texts starting at
            // 50. picImageN picks the connector: 1 for Branch and ERROR, 0 for every IF.
            int jmp_comm = (int)(COMM[SelTag, 0] - 512);

            switch (jmp_comm)
            {
                case 0:
                    str = "Branch";
                    a = 80;
                    picImageN = 1;
                    break;

                case 1:
                    str = "IF zero";
                    a = 80;
                    picImageN = 0;
                    break;
                case 2:
                    str = "IF not zero";
                    a = 74;
                    picImageN = 0;
                    break;

                case 3:
                    str = "IF over(under)";
                    a = 64;
                    picImageN = 0;
                    break;
                case 4:
                    str = "IF REG" + COMM[SelTag, 1].ToString() + " = " + COMM[SelTag, 2].ToString();
                    a = 50;
                    picImageN = 0;
                    break;
                case 5:
                    str = "IF REG" + COMM[SelTag, 1].ToString() + " != " + COMM[SelTag, 2].ToString();
                    a = 50;
                    picImageN = 0;
                    break;
                default:
                    str = "ERROR";
                    a = 80;
                    picImageN = 1;
                    break;
            }
            DrawText(str, 1, Brushes.Black, iml_flow, 1, a, 15, 10);
            // The connector goes on the separator row directly under the block.
            FlowChart[1, RowIndexWork + 1].Value = iml_tate.Images[picImageN];
        }
        private void ChangeJmpText()
        {
            // Redraws and counts the edit through ModifyA, as ChangeRegText does for REG blocks.
            JumpTextDraw();
            ModifyF += ModifyA;
        }
    }
}
