/*
 * Turns the flow chart grid into a step table, checks it, writes it as a binary file, runs it step
 * by step against the board, and loads and saves pattern text files. Flow_ErrorCheck walks the
 * grid three times: the first pass collects labels, the second marks the registers in use and
 * resolves jump targets, and the third copies the blocks in grid order into COMMr, ROWr and TAGr,
 * closed by a 65535 marker. bt_start_Click runs that check through Flow_Start, writes the binary
 * file and then calls RunCommand. RunCommand, StepExeCheck and HighPrecisionWaitTime run on the UI
 * thread and keep the window responsive with DoEvents; the Start, Stop and FStop handlers steer
 * them through the shared StepFlag, FlowStop and TimerFlag fields. LoadFile and SaveFile share one
 * text format: a LINE= header followed by seven data lines per block, with '#' lines ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace PCL6115_EV2
{
	public partial class Form1 : System.Windows.Forms.Form
	{


		//**************************************************
		// Flowチャートのエラーチェック
		//**************************************************
		private int Flow_ErrorCheck()
			{
			int i, j, j1, errorF;
			int tag;
			int errorL;
			bool fin_jmp;
			int	lbel_num;


			// errorL is changed only through ErrorMess by ref, and its final value is the error
			// count this method returns.
			fin_jmp = true;
			lbel_num = 0;
			errorL = 0;
			// Cleared first so that only registers named by the current blocks end up marked as
			// used.
			for( i = 0; i < MAX_REG; i++ ){
				UseReg[ i ] = false;
			}

			errorF = -1;
			// Rows with a negative Tag, and blocks whose ToolSel is below 0, are skipped here and
			// in the two later passes, so block indices agree across passes. For example, rows
			// 2..5 with tags 0, -1, 1, -1 give tag 0 step 0 and tag 1 step 1, and the third pass
			// puts them in COMMr rows 0 and 1.
			for( i = 2; i < FlowChart.RowCount; i ++ ){

				tag = Convert.ToInt32(FlowChart[0,i].Tag);
				if( tag < 0 ){
					continue;
				}
				if( ToolSel[tag] < 0 ){
					continue;
				}
				// errorF counts the blocks so far, so it is this block's index in COMMr below.
				errorF ++;

				// Label登録

				if( LABEL_S[tag] != "" ){
					// j1 becomes -1 when the label is already registered. A duplicate reports an
					// error at row i, and the first block that uses the label keeps it.
					j1 = 0;
					for( j = 0; j < lbel_num; j ++ ){
						if( LABEL_S[tag] == LbelList[j] ){
							j1 = -1;
						}
					}
					if( j1 == 0 ){
						LbelList[ lbel_num ] = LABEL_S[tag];
						// The step index in the run table, which skips empty slots.
						LabelLine[ lbel_num ] = errorF;
						lbel_num ++;
					}
					else {
						ErrorMess( i, mess_str[Lng, 11], ref fin_jmp, ref errorL );
					}
				}
			}


			// This pass needs the full label list from the first pass, so a jump can also target a
			// label further down.
			for( i = 2; i < FlowChart.RowCount; i ++ ){

				tag = Convert.ToInt32(FlowChart[0,i].Tag);
				if( tag < 0 ){
					continue;
				}
				if( ToolSel[tag] < 0 ){
					continue;
				}

				//
				//   REG check
				//
				if( ToolSel[tag] == 0 ){
							// REG
					UseReg[COMM[tag,1]] = true;
					//
					//   REG Copy section 
					//
					if( COMM[tag,0] == 257 || COMM[tag,0] == 258 ){
						//
						// REG ⇒ REGの場合のNOは、RE2に格納してあります。
						//
						UseReg[COMM[tag,2]] = true;
					}
				}
				//
				//   JMP_check
				//
				else if( ToolSel[tag] == 1 ){
							// JMP
					if( COMM[tag,0] == 516 || COMM[tag,0] == 517 ){
						// Commands 516 and 517 are 0x0204 and 0x0205, the register-compare
						// branches that RunCommand handles as jump cases 4 and 5, so they also
						// mark their register as used.
						UseReg[COMM[tag,1]] = true;		// REG比較の分岐
					}
					// A jump needs a target label, and that label may not be its own.
					if( LABEL_J[tag] == "" ){
						ErrorMess( i, mess_str[Lng, 12], ref fin_jmp, ref errorL );
					}
					else if( LABEL_S[tag] == LABEL_J[tag] ){
						ErrorMess( i, mess_str[Lng, 13], ref fin_jmp, ref errorL );
					}
					else {
						// errorF is reused here as a found flag, so the block counter from the
						// first pass is lost from this point on.
						errorF = -1;
						// Linear search over the registered labels. The step index of the first
						// match is written back into COMM, so it is stored with the block and is
						// copied into COMMr by the third pass.
						for( j = 0; j < lbel_num; j ++ ){
							if( LbelList[j] == LABEL_J[tag] ){
								//
								// CONMに行番号を格納しておきます。
								//  実行時は、COMMを使用しています。
								//
								COMM[ tag, 3 ] = (ushort)LabelLine[j];
								errorF = 0;
								break;
							}
						}
						if( errorF == -1 ){
							//無いよ〜
							ErrorMess( i, mess_str[Lng, 14], ref fin_jmp, ref errorL );
						}
					}
				}
				//
				//   pulse_check
				//
				else if( ToolSel[tag] == 3 ){
								// パルス発生
					switch( ErrorType[tag] ){
					// Only pulse blocks whose ErrorType is 11 to 17 reach the error report below.
					// Any other value, including the 0 that LoadFile sets, continues to the next
					// row with no error.
					default:
						continue;
					case	11:
						break;
					case	12:
						break;
					case	13:
						break;
					case	14:
						break;
					case	15:
						break;
					case	16:
						break;
					case	17:
						break;
					}
					ErrorMess( i, mess_str[Lng, 15], ref fin_jmp, ref errorL );
				}

			}


			//
			//  実行時にはEND_ROWが不要なので削除しておきます。
			//  そうしないと、最後が1行空いた感じになるので。。
			//
			j=0;
			// Builds the run table even when errors were found. ROWr keeps each step's grid row
			// for highlighting, and TAGr keeps its tag so per-block arrays can be looked up at run
			// time.
			for( i = 2; i < FlowChart.RowCount; i ++ ){
				tag = Convert.ToInt32(FlowChart[0,i].Tag);
				if( tag >= 0 && ToolSel[tag] >= 0 ){
					COMMr[j,0] = COMM[tag,0];
					COMMr[j,1] = COMM[tag,1];
					COMMr[j,2] = COMM[tag,2];
					COMMr[j,3] = COMM[tag,3];
					ROWr[j] = i;
					TAGr[j] = tag;		//表示用
					j++;
				}
			}
			// Only column 0 of the marker row is set. Every loop over COMMr stops on this value,
			// so COMMr needs one row more than the number of blocks.
			COMMr[j,0] = 65535;

			return( errorL );
		}


		//**************************************************
		// Flowチャートのエラーリストアップ
		//**************************************************
		private int Flow_Start()
			{
			int ref_er;

			// The list is cleared so that messages from this check stand alone between the start
			// and end lines.
			lv_Message.Items.Clear();
			lv_Message.Items.Add("<<< Flow check Start >>>");

			ref_er = Flow_ErrorCheck();

			lv_Message.Items.Add("===========================");
			lv_Message.Items.Add("Error = " + ref_er.ToString() );
			lv_Message.Items.Add("===========================");
			lv_Message.Items.Add("<<< Flow check End >>>");
			lv_Message.Items.Add("-----------------------------------");
			// Scrolls to the last line so the error total is visible. Callers treat a return of 0
			// as clean.
			lv_Message.EnsureVisible(lv_Message.Items.Count - 1);
			return( ref_er );
		}

		//**************************************************
		// 実行コードの作成
		//**************************************************
		private void Save_ExecutableCommand()
			{
			int i, j;
			uint cnt, rcnt;
			DateTime dt = DateTime.Now;

			// cnt counts every step. rcnt counts the steps whose command is exactly 0, and each of
			// these later writes one PCL_REG_D row. For example, commands 0x0000, 0x0103, 0x0000
			// and the marker give cnt=3 and rcnt=2, so the REG section holds 2 × NumberOfRegTypes
			// values.
			cnt = 0;
			rcnt = 0;
			// Counting stops at the run order's end marker; TAGr gives each entry's tag.
			for( i = 0; COMMr[i,0] != 65535; i ++ ){
				cnt ++;
				if( COMMr[i,0] == 0 ){
					rcnt ++;
				}
			}

			// FileMode.Create replaces any existing file at ecf_name.
			FileStream fs = new FileStream(ecf_name,FileMode.Create);
			BinaryWriter writer = new BinaryWriter(fs);

			// BinaryWriter writes each string with a length prefix, so the header and the section
			// tags can be read back as strings.
			writer.Write("Motion Patterns Builder  ( for PCL6115-EV ) Ver."+ Ver + ":"+ dt.ToString() +"");
			// cnt and rcnt are uint, so each takes four bytes.
			writer.Write(cnt);			// データ数
			writer.Write(rcnt);			// 終了データ
			//===============
			writer.Write("COMM");
			// Four values per step, in run order. The marker row is not written; cnt tells a
			// reader how many rows follow.
			for( i = 0; COMMr[i,0] != 65535; i ++ ){
				for( j = 0; j < 4; j ++ ){
					writer.Write(COMMr[i,j]);				// COMMAND
					}
				}

			//===============
			writer.Write("REG");
			for( i = 0; COMMr[i,0] != 65535; i ++ ){
				if( COMMr[i,0] == 0 ){
					for( j = 0; j < NumberOfRegTypes; j ++ ){
						// PCL_REG_D is indexed by block tag, not by step, so TAGr maps each step
						// back to its block.
						writer.Write(PCL_REG_D[TAGr[i],j]);	// PCL_REG_SET_D
					}
				}
			}

			//===============
			writer.Write("END");
			// The writer is closed before its stream.
			writer.Close();
			fs.Close();
			writer.Dispose();
			fs.Dispose();
		}
		//**************************************************************
		//    わくわく計算のおーばチェック
		//**************************************************************
		private void OverCheck( int wr1 )
			{
			// Used after additions. The result is then stored as ushort, so anything above 65535
			// wraps. For example, 65530+10=65540 sets R_OVER and stores 4. R_ZERO is set only for
			// an exact 0, so a sum of exactly 65536 sets R_OVER while the stored value is 0.
			if( wr1 > 65535 ){
				R_OVER = true;	R_ZERO = false;
			}
			else if( wr1 == 0 ){
				R_OVER = false;	R_ZERO = true;
			}
			else {
				R_OVER = false;	R_ZERO = false;
			}
		}
		//**************************************************************
		//    わくわく計算のアンダーチェック
		//**************************************************************
		private void UnderCheck( int wr1 )
			{
			// The subtraction counterpart: 3-5=-2 sets R_OVER and is stored as 65534. R_ZERO
			// follows only an exact 0.
			if( wr1 < 0 ){
				R_OVER = true;		R_ZERO = false;
			}
			else if( wr1 == 0 ){
				R_OVER = false;		R_ZERO = true;
			}
			else {
				R_OVER = false;		R_ZERO = false;
			}
		}
		//**************************************************************
		//    高精度時計を使用しているWait文
		//**************************************************************
		public void HighPrecisionWaitTime( int TimeValue )
			{
			uint	sTime, lCount;

			lCount = 0;
			// The deadline is TimeValue GetTime units after now.
			sTime = ( GetTime() ) + (uint)TimeValue;

			while( GetTime() < sTime ){

				lCount ++;
				// Events are pumped only every 101 passes, to keep the busy loop tight while Stop
				// can still be noticed. A stop ends the wait early but leaves FlowStop set, so
				// RunCommand ends the run at its next check.
				if( lCount > 100 ){
					CheckWindowsEvent();
					if( FlowStop ){
						break;
						}
					lCount = 0;
					}
			}
		}
		//************************************************
		//      ステップ実行チェック
		//************************************************
		private int StepExeCheck()
			{
			int retF = 0;

			// Outside step mode this returns 0 at once. In step mode it re-enables Start and spins
			// until StepFlag changes: the Start handler sets 1 to run one step, and Stop or FStop
			// set 2.
			if( stepExeToolStripMenuItem.Checked ){			// １行ずつ実行
				bt_start.Enabled = true;
				while( StepFlag == 0 ){
					System.Windows.Forms.Application.DoEvents();
				}
				// On a stop, FlowStop is cleared here because RunCommand leaves its loop on the
				// return value instead.
				if( StepFlag == 2 ){
					retF = 1;
					FlowStop = false;
				}
				// Reset so that the next step waits for a new click.
				StepFlag = 0;
				bt_start.Enabled = false;
				System.Windows.Forms.Application.DoEvents();
			}
			return( retF );
		}
		//************************************************
		//      機能実行
		//************************************************
		private void RunCommand()
			{
			int row, lcnt, Pluse, step;
			
			// Registers start at zero on every run.
			for( lcnt = 0; lcnt < MAX_REG; lcnt ++ ){
				REG[lcnt ] = 0;
			}
		    
			lv_Message.Items.Add("");
			lv_Message.Items.Add("===========================");
			lv_Message.Items.Add(" START !!");
			lv_Message.EnsureVisible(lv_Message.Items.Count - 1);
			System.Windows.Forms.Application.DoEvents();

			row = -1;
			lcnt = 0;
		    // lcnt indexes COMMr and moves by step, or is set directly by a taken jump. The loop
		    // ends at the 65535 marker.
		    for( ; COMMr[lcnt,0] != 65535; ){

				// Checked before each step, so a stop set during a step takes effect before the
				// next one.
				if( FlowStop ){
					FlowStop = false;			// 強制終了
					break;
				}

				row = ROWr[lcnt];
				step = 1;
				FlowChart.CurrentCell = FlowChart[0,row];
				FlowChart.ClearSelection();
				// The running step is shown in gold and repainted white after it runs, or when
				// step mode stops.
				PaintCell( row, Color.Gold );
				System.Windows.Forms.Application.DoEvents();
				if( StepExeCheck() == 1 ){
					PaintCell( row, Color.White );
					break;
				}

				int	STACK, TIMER, LOOP;
				int	ope1, ope2, ope3;
				int	lg;
				//
		        switch( COMMr[lcnt,0] & 0xff00 ){
				//
				// _WAIT_クロック待ち
				//
				case 0x0000:
					// The wait ends only when TimerFlag is set to 0 by code outside this loop.
					// SelTag is set to this step while it waits and restored afterwards.
					ope3 = SelTag;
					// 11 is the value set for the wait.
					TimerFlag = 11;
					while( TimerFlag != 0 ){
						SelTag = Convert.ToInt32(FlowChart[0,ROWr[lcnt]].Tag);
						System.Windows.Forms.Application.DoEvents();
					}
					SelTag = ope3;
					break;

				//
				// _INC_ADD_DEC_SUB_REG_
				//      レジスタ演算
				//
				case 0x0100:
						// The low byte selects the operation. Only the copy in case 0 leaves
						// R_OVER and R_ZERO as they were; cases 1 to 4 reset both from their
						// result.
						switch( COMMr[lcnt,0] & 0xff ){
			            case 0:						// REGへコピー
							REG[COMMr[lcnt,1]] = COMMr[lcnt,2];			// return
							break;
			            case 1:					// REG↓レジスタ間
							ope1 = REG[COMMr[lcnt,1]];
							ope2 = REG[COMMr[lcnt,2]];
							// Register plus register. For example, REG[2]=100 and REG[5]=30 give
							// 130 in REG[2] with both flags false.
							ope1 += ope2;
							OverCheck(ope1);
							REG[COMMr[lcnt,1]] = (ushort)ope1;	// return
							break;
			            case 2:						// REG↓
							ope1 = REG[COMMr[lcnt,1]];
							ope2 = REG[COMMr[lcnt,2]];
							ope1 -= ope2;
							UnderCheck(ope1);
							REG[COMMr[lcnt,1]] = (ushort)ope1;	// return
							break;
			            case 3:						// REG↓即値
							ope1 = REG[COMMr[lcnt,1]];
							ope2 = COMMr[lcnt,2];
							// Register plus the immediate value held in COMMr[lcnt,2].
							ope1 += ope2;
							OverCheck(ope1);
							REG[COMMr[lcnt,1]] = (ushort)ope1;	// return
							break;
			            case 4:						// REG↓
							ope1 = REG[COMMr[lcnt,1]];
							ope2 = COMMr[lcnt,2];
							ope1 -= ope2;
							UnderCheck(ope1);
							REG[COMMr[lcnt,1]] = (ushort)ope1;	// return
							break;
							}

					// Redraws every block that shows the changed register. SelTag and RowIndexWork
					// are borrowed for RegTextDraw and both are restored afterwards.
					ope3 = SelTag;
					ope2 = RowIndexWork;
					for( lg = 0; COMMr[lg,0] != 65535; lg ++ ){
						// 256 is the 0x0100 register group. Only blocks that write the same
						// register as this step are redrawn.
						if( (COMMr[lg,0] & 0xff00) == 256 && COMMr[lg,1] == COMMr[lcnt,1] ){
							// ROWr gives the grid row of the step.
							RowIndexWork = ROWr[lg];
							SelTag = TAGr[lg];
							RegTextDraw();
						}
					}
					SelTag = ope3;
					RowIndexWork = ope2;
					break;
				//
				// _JUMP_関係
				//
				case 0x0200:
						// Jump targets in COMMr[lcnt,3] are step indices filled in by
						// Flow_ErrorCheck. A taken jump sets step to 0 so that the increment at
						// the bottom of the loop does not skip the target step.
						switch( COMMr[lcnt,0] & 0xff ){
					    case 0:					// BRA JUMP
							lcnt = COMMr[lcnt,3];	// return
							step = 0;
							break;
					    case 1:					// BMI JUMP
							// Cases 1 to 3 test the flags left by the last register arithmetic.
							// Case 1 branches on R_ZERO, case 2 on its absence, and case 3 on
							// R_OVER.
							if( R_ZERO ){
								lcnt = COMMr[lcnt,3];	// return
								step = 0;
							}
							break;
					    case 2:						// BPL JUMP
							if( !(R_ZERO) ){
								lcnt = COMMr[lcnt,3];	// return
								step = 0;
							}
							break;
					    case 3:					// BVS JUMP
							if( R_OVER ){
								lcnt = COMMr[lcnt,3];	// return
								step = 0;
							}
							break;
					    case 4:					// REG↓ JMP
							// Cases 4 and 5 compare a register with the immediate value in
							// COMMr[lcnt,2] and branch on equal or on not equal.
							if( REG[COMMr[lcnt,1]] == COMMr[lcnt,2] ){
								lcnt = COMMr[lcnt,3];	// return
								step = 0;
							}
							break;
					    case 5:					// REG↓ JMP
							if( REG[COMMr[lcnt,1]] != COMMr[lcnt,2] ){
								lcnt = COMMr[lcnt,3];	// return
								step = 0;
							}
							break;
						}
					break;
				//
				//  待ち時間
				//
				case 0x0300:
			        	// The wait length is taken from COMMr[lcnt,1] and is counted in GetTime
			        	// units.
			        	Pluse = COMMr[lcnt,1];							// Div
						HighPrecisionWaitTime( Pluse );
					break;
				//
				//  パルス設定
				//
				case 0x0400:
					// STACK starts at 0 for each step. Every PileUp call and the SendUsb call that
					// follows receive it by ref.
					STACK = 0;
						switch( COMMr[lcnt,0] & 0xff ){
						case 0:	// ◎運転パターン作成
							TIMER = COMMr[lcnt,1];	// TIM_
				            // TIMER values 0, 1 and 2 pass 2, 1 and 0... precisely, 0 passes 2, 1
				            // passes 0 and 2 passes 1, while 3 to 7 pass their own value. Values
				            // outside 0 to 7 add nothing.
				            switch( TIMER ){
				            case 0:
				    			hAPCL.Write_REG_PileUp(2u, 1, hAPCL.WRENV1, ref STACK );
								break;
				            case 1:
				    			hAPCL.Write_REG_PileUp(0u, 1, hAPCL.WRENV1, ref STACK );
								break;
				            case 2:
				    			hAPCL.Write_REG_PileUp(1u, 1, hAPCL.WRENV1, ref STACK );
								break;
				            case 3:
				    			hAPCL.Write_REG_PileUp(3u, 1, hAPCL.WRENV1, ref STACK );
								break;
				            case 4:
				    			hAPCL.Write_REG_PileUp(4u, 1, hAPCL.WRENV1, ref STACK );
								break;
				            case 5:
				    			hAPCL.Write_REG_PileUp(5u, 1, hAPCL.WRENV1, ref STACK );
								break;
				            case 6:
				    			hAPCL.Write_REG_PileUp(6u, 1, hAPCL.WRENV1, ref STACK );
								break;
				            case 7:
				    			hAPCL.Write_REG_PileUp(7u, 1, hAPCL.WRENV1, ref STACK );
								break;
							}
							break;
						//
						case 1:	// ◎オリジナル・運転開始 
							LOOP = COMMr[lcnt,2]; 	// ⊿
				            // The second command of the pair depends on COMMr[lcnt,2]. Values
				            // outside 0 to 2 add nothing.
				            switch( LOOP ){
							case 0:
					    		hAPCL.Write_COM_PileUp(1, 19, ref STACK);
					    		hAPCL.Write_COM_PileUp(1, 20, ref STACK);		// READ
								break;
							case 1:
					    		hAPCL.Write_COM_PileUp(1, 19, ref STACK);
					    		hAPCL.Write_COM_PileUp(1, 28, ref STACK);
								break;
							case 2:
					    		hAPCL.Write_COM_PileUp(1, 27, ref STACK);
					    		hAPCL.Write_COM_PileUp(1, 20, ref STACK);		// READ
								break;
							}
							break;
						//
						case 2:	// ◎オリジナル・運転コマンド

							lg = COMMr[lcnt,3];
				            // The command triple is chosen by COMMr[lcnt,3]. Values outside 0 to 3
				            // add nothing.
				            switch( lg ){
							case 0:
					    		hAPCL.Write_COM_PileUp(1, 21, ref STACK);		//P動作指令
					    		hAPCL.Write_COM_PileUp(1, 22, ref STACK);			//パターン作成指定書込
					    		hAPCL.Write_COM_PileUp(1, 23, ref STACK);		//取込M動作指令
								break;
							case 1:
					    		hAPCL.Write_COM_PileUp(1, 21, ref STACK);		//P動作指令
					    		hAPCL.Write_COM_PileUp(1, 30, ref STACK);	//原点復
					    		hAPCL.Write_COM_PileUp(1, 23, ref STACK);		//取込M動作指令
								break;
							case 2:
					    		hAPCL.Write_COM_PileUp(1, 21, ref STACK);		//P動作指令
					    		hAPCL.Write_COM_PileUp(1, 22, ref STACK);		//パターン作成指定書込
					    		hAPCL.Write_COM_PileUp(1, 31, ref STACK);
								break;
							case 3:
					    		hAPCL.Write_COM_PileUp(1, 29, ref STACK);
					    		hAPCL.Write_COM_PileUp(1, 22, ref STACK);		//パターン作成指定書込
					    		hAPCL.Write_COM_PileUp(1, 23, ref STACK);		//取込M動作指令
								break;
							}
							break;

						}	// switch

				// Called for every 0x0400 step, including those whose sub-switch added nothing.
				ftStatus = hAPCL.SendUsb( ref STACK );

				// Setting TimerFlag to 0 also ends a pending 0x0000 wait loop.
				TimerFlag = 0;
				break;
			    }					//switch
					

				// Command groups with no case here fall through to this point and simply advance.
				// After a taken jump, row still holds the jump block's row, so that row is the one
				// repainted.
				PaintCell( row, Color.White );		// 色戻し
				lcnt += step;
			}			// while

			// Printed however the loop ended: at the marker, on FlowStop, or on a stop in step
			// mode.
			lv_Message.Items.Add("===========================");
			lv_Message.Items.Add(" STOP !!");
			lv_Message.EnsureVisible(lv_Message.Items.Count - 1);
		}
		//*******************************************************
		//      START  ボタン処理
		//*******************************************************
		private void bt_start_Click(object sender, EventArgs e)
		{
			// The step menu item is disabled while a run is in progress, so a Start click during a
			// run takes the else branch and releases one step in StepExeCheck.
			if( stepExeToolStripMenuItem.Enabled == true ){

				StepFlag = 0;
				this.Focus();
				int rstF = Flow_Start();			// チェック
				// The run starts only if the check found no errors. The binary file is written to
				// ecf_name before every run.
				if( rstF == 0 ){
					Save_ExecutableCommand();
					bt_stop.Enabled = true;
					bt_FStop.Enabled = true;
					fstopPToolStripMenuItem.Enabled = true;
					FlowChart.Enabled = false;
					if( stepExeToolStripMenuItem.Checked ){			// １行ずつ実行
						bt_start.Text = butt_str[Lng, 4];
					}
					bt_start.Enabled = false;
					startSToolStripMenuItem.Enabled = false;
					stepExeToolStripMenuItem.Enabled = false;
					System.Windows.Forms.Application.DoEvents();
					// RunCommand returns only when the run ends. The controls are restored after
					// it returns, and the button text depends on whether step mode is on.
					RunCommand();
					stepExeToolStripMenuItem.Enabled = true;
					bt_start.Enabled = true;
					if( !stepExeToolStripMenuItem.Checked ){
						bt_start.Text = butt_str[Lng, 0];
					}
					else {
						bt_start.Text = butt_str[Lng, 0] + " (s)";
					}
					startSToolStripMenuItem.Enabled = true;
					FlowChart.Enabled = true;
					bt_stop.Enabled = false;
					bt_FStop.Enabled = false;
					fstopPToolStripMenuItem.Enabled = false;
				}
			}
			else {
				StepFlag = 1;
			}
		}
		//*******************************************************
		//      Stop  ボタン処理
		//*******************************************************
		private void bt_stop_Click(object sender, EventArgs e)
		{
			// FlowStop stops the run loop and the timed wait, and StepFlag 2 releases a waiting
			// step check.
			FlowStop = true;
			StepFlag = 2;
		}
		//*******************************************************
		//      FStop  ボタン処理
		//*******************************************************
		private void bt_FStop_Click(object sender, EventArgs e)
		{
			FlowStop = true;
			// The same as Stop, except that it also sets TimerFlag to 12.
			TimerFlag = 12;			// Stop
			StepFlag = 2;
		}
		//*******************************************************
		//  文字列→数値
		//*******************************************************
		private int GetNum( string str, ref int top )
		{
			int i;
			string a;
			int	no=0;

			// Reads from top up to the next comma and moves top past it. For "256,3,0,0," with top
			// 0 it returns 256 and sets top to 4, then returns 3 and sets top to 6. With no comma
			// left, it returns 0 and top stays where it was. An empty field throws FormatException
			// from Convert.ToInt32.
			for( i = top; i < str.Length; i ++ ){
				if( str[i] == ',' ){
					a = str.Substring( top, i - top );
					no = Convert.ToInt32( a );
					top = i + 1;
					break;
					}
				}
			return( no );
		}
		//*******************************************************
		//  Label → int型
		//*******************************************************
		private uint GetNumUint( string str, ref int top )
		{
			int i;
			string a;
			uint	no=0;

			for( i = top; i < str.Length; i ++ ){
				if( str[i] == ',' ){
					a = str.Substring( top, i - top );
					// Parsed as long and then cast, so any value that fits in 32 bits is kept bit
					// for bit. For example, -1 becomes 4294967295 under the default unchecked
					// cast.
					long conv_tmp = Convert.ToInt64( a );
					no = (uint)conv_tmp;
					top = i + 1;
					break;
					}
				}
			return( no );
		}
		//*******************************************************
		//      ロードファイル
		//*******************************************************
		private int LoadFile(string LoadFileName)
		{
			// Reads a .pcl pattern file into the block arrays and rebuilds the grid. Returns -1
			// after any exception or a LINE number out of order, with the state cleared.
			string	read_str;
			int i, lcnt, line;
			string	no_str;
			int	err_proc;
			string	err_str;
			int plus_i;

			int	errF = 0;
			// Clearing first means a failed load leaves an empty flow, not a mix of old and new
			// blocks.
			VariableClear();				// 予備に変数クリアします。。
			FlowChart_init();				// 予備にFlowChart初期化しますと。。

			// err_str is updated as parsing moves on, so the catch block reports the stage that
			// failed.
			err_str = mess_str[Lng,3] + " (" + LoadFileName + ")";
			StreamReader cReader = null;
			try {
			    cReader = new StreamReader( LoadFileName, System.Text.Encoding.GetEncoding("shift_jis") );
				lcnt = 0;
				line = 0;
				// Stage 7 means waiting for a LINE header. Stages 0 to 6 read one data line each,
				// in the order COMM, LABEL_S, LABEL_J, tool and mode values, PCL_SET_D, PCL_REG_D
				// and comment.
				err_proc = 7;
				while ((read_str = cReader.ReadLine()) != null){
					// The added comma ends the last field for GetNum. It also makes an empty line
					// read as "," so that read_str[0] can be indexed.
					read_str += ",";
					if( read_str[0] == '#' ){
					}
					else {
						if( err_proc == 0 ){
							i = 0;
							err_str = mess_str[Lng,4];

							COMM[lcnt,0] = (ushort)GetNum( read_str, ref i );
							COMM[lcnt,1] = (ushort)GetNum( read_str, ref i );
							COMM[lcnt,2] = (ushort)GetNum( read_str, ref i );
							COMM[lcnt,3] = (ushort)GetNum( read_str, ref i );
							err_proc = 1;
							err_str = mess_str[Lng,5];
						}
						else if( err_proc == 1 ){
							// A line that is just "," was empty in the file. Otherwise the added
							// comma is stripped again.
							if( read_str[0] == ',' && read_str.Length == 1 ){
								LABEL_S[ lcnt ] = "";
							}
							else {
								LABEL_S[ lcnt ] = read_str.Substring(0,read_str.Length-1);
							}
							err_str = mess_str[Lng,6];
							err_proc = 2;
						}
						else if( err_proc == 2 ){
							if( read_str[0] == ',' && read_str.Length == 1 ){
								LABEL_J[ lcnt ] = "";
							}
							else {
								LABEL_J[ lcnt ] = read_str.Substring(0,read_str.Length-1);
							}
							err_proc = 3;
						}
						else if( err_proc == 3 ){
							i = 0;
							err_str = mess_str[Lng,7];

							ToolSel[lcnt] 	= GetNum( read_str, ref i );
							PMODE[lcnt] 	= GetNum( read_str, ref i );
							pulse_cw[lcnt] 	= GetNum( read_str, ref i );
							if( GetNum( read_str, ref i ) == 0 ){
								org_ope[lcnt]= false;
							}
							else {
								org_ope[lcnt]= true;
							}
							err_proc = 4;
						}
						else if( err_proc == 4 ){
							i = 0;
							err_str = mess_str[Lng,8];

							for( plus_i = 0; plus_i < 5; plus_i ++ ){
								PCL_SET_D[ lcnt, plus_i ] = GetNumUint( read_str, ref i );
							}
							err_proc = 5;
						}
						else if( err_proc == 5 ){
							i = 0;
							err_str = mess_str[Lng,9];

							for( plus_i = 0; plus_i < NumberOfRegTypes; plus_i ++ ){
								PCL_REG_D[ lcnt, plus_i ] = GetNumUint( read_str, ref i );
							}
							err_proc = 6;
						}
						else if( err_proc == 6 ){
							if( read_str[0] == ',' && read_str.Length == 1 ){
								Comnt[lcnt] = "";
							}
							else {
								Comnt[lcnt] = read_str.Substring(0,read_str.Length-1);
							}
							err_proc = 7;
						}
						else if( read_str[0] == 'L' && read_str[1] == 'I' && read_str[2] == 'N' && read_str[3] == 'E' ){
							// The five characters after "LINE=" are the D5 number that SaveFile
							// writes. They must equal 0, 1, 2 and so on in order, and the block's
							// data is stored under that number as its tag.
							no_str = read_str.Substring( 5, 5 );
							if( Convert.ToInt32(no_str) == line ){
								err_proc = 0;
								lcnt = line;
								line ++;
							}
							else {
								// A LINE number out of order discards everything read so far and
								// returns -1.
								VariableClear();				// 予備に変数クリアします。。
								FlowChart_init();				// 予備にFlowChart初期化しますと。。
								MessageBox.Show( mess_str[Lng,2], "Error" );
								line = 0;
								errF = -1;
								break;
							}
						}
					}				
				}
				cReader.Close();
				cReader.Dispose();

				plus_i = 0;
				// Each block gets two rows inserted at the same index, so the first becomes its
				// block row and the second its spacer. Block 0 takes rows 2 and 3, block 1 takes
				// rows 4 and 5, and so on.
				for( i = 0; i < line; i ++ ){
					// Two rows per block: the block row and a spacer row 14 high whose Tag is -1.
					FlowChart.Rows.Insert( plus_i+2 );
					FlowChart.Rows.Insert( plus_i+2 );
					FlowChart.Rows[plus_i+2].Height = FlowH;
					FlowChart.Rows[plus_i+3].Height = SeparationH;
					UseTagNumber[i] = true;
					FlowChart[0,plus_i+2].Tag = i;
					FlowChart[0,plus_i+3].Tag = -1;
					ErrorType[i] = 0;
					// SelTag and RowIndexWork point at this block while its draw helper runs, the
					// same pair that RunCommand sets before RegTextDraw.
					SelTag = i;
					RowIndexWork = plus_i+2;			// カレントの行番号
					switch( ToolSel[i] ){
					case	0:					// レジスタ操作
						RegTextDraw();
						break;
					case	1:					// 条件指定
						JumpTextDraw();
						break;
					case	2:					// 待ち時間
						WaitTextDraw();
						break;
					case	3:					// パルス発生
						PatternCreationTextDraw();
						CulcRegs();						// レジスタ再計算
						break;
					case	4:						// その他
						OtherTextDraw();
						break;
					default:
						break;
					}
					// A block with no label gets the placeholder image. A block with a label has
					// it drawn and registered through InsLabel.
					if( LABEL_S[i] == "" ){
						FlowChart[0,plus_i+2].Value = iml_jmp.Images[2];	// ラベル位置ピンク
					}
					else {
						LabelTextDraw( LABEL_S[i] );
						InsLabel( LABEL_S[i] );
					}
					// Jump blocks draw their target. Every other block gets the vertical line
					// image in its spacer row and the placeholder in the branch column.
					if( ToolSel[i] == 1 ){
						BranchTextDraw( LABEL_J[i] );
					}
					else {
						FlowChart[1,plus_i+3].Value = iml_tate.Images[0];
						FlowChart[2,plus_i+2].Value = iml_jmp.Images[2];	// 未使用ピンク
					}
					// コメント描画
					FlowChart[3,plus_i+2].Value = Comnt[i];
					FlowChart[ 0, plus_i + 3 ].Value = iml_jmp.Images[2];	// 未使用ピンク
					FlowChart[ 2, plus_i + 3 ].Value = iml_jmp.Images[2];	// 未使用ピンク

					plus_i +=2;
				}

				NextTagNumber = GetNextTagNumber();// 次に使うTAGの取得
				this.Text = "  Motion Patterns Builder  ( for PCL6115-EV )" + "     [" + Path.GetFileName(LoadFileName) + "]";
				// Reset to 0, which language_A_Click reads as no block selected.
				RowIndexWork = 0;
			}
			catch( Exception a ){
				// The reader is closed only if it was opened. The state is cleared and the message
				// names the stage held in err_str.
				if( cReader != null )	cReader.Close();
				VariableClear();				// 予備に変数クリアします。。
				FlowChart_init();					// 予備にFlowChart初期化しますと。。
				MessageBox.Show( err_str );
				errF = -1;
			}
			// Runs after both success and failure.
			lv_Message.Items.Clear();
			TabViewCont( 5 );
			return( errF );
		}
		/************************************************/
		/*      Save File								*/
		/************************************************/
		private int SaveFile(string SaveFileName)
		{
			int	i,j,line;
			int	tag;
			int	ref_er = 0;
			DateTime dt = DateTime.Now;

			try {
			    StreamWriter cWriter = new StreamWriter( SaveFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
				cWriter.WriteLine("#########################################################");
				cWriter.WriteLine("#");
				cWriter.WriteLine("#  Motion Patterns Builder  ( for PCL6115-EV )");
				cWriter.WriteLine("#  Version = " + Ver+"");
				cWriter.WriteLine("#  "+dt.ToString() + "");
				cWriter.WriteLine("#");
				cWriter.WriteLine("#  Example Devices Inc.");
				cWriter.WriteLine("#");
				cWriter.WriteLine("#########################################################");
				cWriter.WriteLine("#");
				// Starts at -1 so that the first block is written as LINE=00000. Blocks are
				// written in grid order with the same skip rule as the check, so a reload gives
				// them tags 0, 1, 2 and so on in that order.
				line = -1;
				for( i = 2; i < FlowChart.RowCount; i ++ ){
					tag = Convert.ToInt32(FlowChart[0,i].Tag);
					if( tag >= 0 && ToolSel[tag] >= 0 ){
						line ++;
						cWriter.WriteLine("#-----------");
						cWriter.WriteLine("LINE="+ line.ToString("D5") );
						cWriter.WriteLine("# COMM");
						for( j = 0; j < 4; j ++ ){
							if( j != 0 )	cWriter.Write(",");
							cWriter.Write(COMM[tag,j].ToString());
						}
						cWriter.WriteLine("");
						cWriter.WriteLine("# LABEL_S / J");
						// An empty label is written as an empty line, which LoadFile reads back as
						// "".
						cWriter.WriteLine(LABEL_S[tag]);
						cWriter.WriteLine(LABEL_J[tag]);
						cWriter.WriteLine("# ToolSel,PMODE,cw,org");
						cWriter.Write(ToolSel[tag].ToString() + ",");
						cWriter.Write(PMODE[tag].ToString() + ",");
						cWriter.Write(pulse_cw[tag].ToString() + ",");
						if( org_ope[tag] == false)	{
							cWriter.WriteLine("0");
						}
						else {
							cWriter.WriteLine("1");
						}
						cWriter.WriteLine("# PCL_SET_D");
						for( j = 0; j < 5; j ++ ){
							if( j != 0 )	cWriter.Write(",");
							cWriter.Write(PCL_SET_D[tag,j].ToString());
						}
						cWriter.WriteLine("");

						cWriter.WriteLine("# PCL_REG_D");
						for( j = 0; j < NumberOfRegTypes; j ++ ){
							if( j != 0 )	cWriter.Write(",");
							cWriter.Write(PCL_REG_D[tag,j].ToString());
						}
						cWriter.WriteLine("");

						cWriter.WriteLine("# Comment");
						cWriter.WriteLine(Comnt[tag]);
					}
				}
				cWriter.Close();
				cWriter.Dispose();
				// The modified flag is cleared only after the whole file has been written.
				ModifyF = 0;
			}
			catch( Exception a ){
				// On failure this returns -1 and the modified flag is left unchanged.
				MessageBox.Show( mess_str[Lng,3] + " (" + SaveFileName + ")", "Error" );
				ref_er = -1;
			}
			return( ref_er );
		}
		private void loadDataLToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			int sel;
			DialogResult result;

			// While there are unsaved changes: Yes saves and leaves the loop only if the save
			// succeeds, otherwise asks again; No discards the changes; Cancel abandons the load.
			while( (ModifyF != 0) ){
				if( Lng == 0 ){
					result = MessageBox.Show(mess_str[Lng,17],"確認",
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button2);
				}
				else {
					result = MessageBox.Show(mess_str[Lng,17],"Confirmation",
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button2);
				}
				if( result == DialogResult.Yes ){
					sel = FilseSel_SaveFile();
					if( sel == 0 )	break;
				}
				else if( result == DialogResult.No ){
					break;
				}
				else if( result == DialogResult.Cancel ){
					return;
				}
			}

			openFileDialog1.Filter = "Setting information|*.pcl|All|*.*";
			if( openFileDialog1.ShowDialog() == DialogResult.OK ){
				// The binary file name and the current file name are taken from the chosen file
				// before loading, whether or not the load succeeds.
				ecf_name = Path.ChangeExtension(openFileDialog1.FileName,"ecf");
				PclFileName = openFileDialog1.FileName;
				sel = LoadFile( openFileDialog1.FileName );
				if( sel == 0 ){
					ModifyF = 0;
				}
			}
		}
		private void DataClear()
		{
			int i;
			DialogResult result;

			// The same save prompt as for loading. Cancel returns with ModifyF still non-zero,
			// which the clear menu handler checks.
			while( (ModifyF != 0) ){
				if( Lng == 0 ){
					result = MessageBox.Show(mess_str[Lng,17],"確認",
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button2);
				}
				else {
					result = MessageBox.Show(mess_str[Lng,17],"Confirmation",
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button2);
				}
				if( result == DialogResult.Yes ){
					i = FilseSel_SaveFile();
					if( i == 0 )	break;
				}
				else if( result == DialogResult.No ){
					break;
				}
				else if( result == DialogResult.Cancel ){
					return;
				}
			}

			VariableClear();				// 変数クリアします。
			FlowChart_init();				// FlowChart初期化しますと。。
			ModifyF = 0;
		}
		private int FilseSel_SaveFile()
		{
		int sdoF;

			sdoF = 0;
			saveFileDialog1.Title = mess_sav[Lng,0];
			saveFileDialog1.Filter = "Setting information|*.pcl|All|*.*";

			// Returns 0 after a successful save, the SaveFile error if the write fails, and -1 if
			// the dialog is cancelled. The binary file name follows the chosen file.
			if( saveFileDialog1.ShowDialog() == DialogResult.OK ){
				ecf_name = Path.ChangeExtension( saveFileDialog1.FileName, "ecf" );
				PclFileName = saveFileDialog1.FileName;
				sdoF = SaveFile( saveFileDialog1.FileName );
				if( sdoF == 0 ){
					this.Text = "  Motion Patterns Builder  ( for PCL6115-EV )" + "     [" + Path.GetFileName(saveFileDialog1.FileName) + "]";
					ModifyF = 0;
				}
			}
			else {
				sdoF = -1;
			}
			return( sdoF );
		}
		private int SoftwareExit()
		{
		int sdoF;
		DialogResult result;

			// Returns -1 only when the user cancels the prompt. Otherwise it returns 0, after a
			// successful save or when the user discards the changes.
			while( ModifyF != 0 ){
				if( Lng == 0 ){
					result = MessageBox.Show(mess_str[Lng,17],"確認",
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button2);
				}
				else {
					result = MessageBox.Show(mess_str[Lng,17],"Confirmation",
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button2);
				}
				if( result == DialogResult.Yes ){
					sdoF = FilseSel_SaveFile();
					if( sdoF == 0 )	break;
				}
				else if( result == DialogResult.No ){
					break;
				}
				else if( result == DialogResult.Cancel ){
					return( -1 );
				}
			}
			return( 0 );
		}
		private void saveDataSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FilseSel_SaveFile();
		}
		private void overwriteDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// An empty name means nothing has been loaded or saved yet, so the user is asked for a
			// file. Overwriting does not change the window title.
			if( PclFileName == "" ){
				FilseSel_SaveFile();
			}
			else {
				SaveFile(PclFileName);
			}
		}
		private void clearDataCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DataClear();
			if( ModifyF != 0 )	return;		// Cancel: the flow stays as it was

			this.Text = "  Motion Patterns Builder  ( for PCL6115-EV )";
			FlowChart.ClearSelection();
			TabViewCont( 5 );
			SelRow = -1;
			MousePF = -1;
			p_tool.Visible = true;
			t_label.Text = "";
			t_comnt.Text = "";
			ModifyF = 0;
		}
		private void csharpToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MakeSourceCode(0);
		}
		private void cBuilderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MakeSourceCode(1);
		}
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void checkCToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Flow_Start();
		}
		private void language_A_Click(object sender, System.EventArgs e)
		{
			int num;
			bool chang_f;
		
			chang_f = false;

			ToolStripMenuItem MenuItem = (ToolStripMenuItem)sender;
			num = Convert.ToInt32(MenuItem.Tag);
			// Menu tags 0 and 1 set Lng directly. Higher tags set only LanguageNumber and use Lng
			// 2 with the strings from LoadMenuString. For example, tag 3 gives LanguageNumber 3
			// and Lng 2.
			if( num <= 1 ){			// 旧
				if( Lng != num ){
					LanguageNumber = num;
					chang_f = true;
					Lng=num;
				}
			}
			else {						// 新

				if( LanguageNumber != num ){
					LanguageNumber = num;
					chang_f = true;
					Lng=2;		// English
					LoadMenuString(1);
				}
			}

			if( chang_f ){
				ChangeMenuString(Lng);
				// If a block is selected, its property page is reloaded in the new language.
				if( RowIndexWork > 0 ){
					num = Convert.ToInt32( FlowChart[0,RowIndexWork].Tag );
					SetProperty(num);
				}
				SetInitial();
				// Checks the clicked language item and unchecks the others.
				foreach (ToolStripMenuItem menu_n in language_SEL.DropDownItems){
					if (menu_n.Equals(sender)){
						menu_n.Checked = true;
					}
					else{
						menu_n.Checked = false;
					}
				}
			}
		}
		private void lv_Message_DoubleClick(object sender, System.EventArgs e)
		{
			string iString =
				lv_Message.Items[lv_Message.SelectedItems[0].Index].SubItems[0].Text;
			// Only messages that start with four hex digits, a space and a colon carry a grid row.
			// For example, "001A :" selects row 26.
			if( iString.Length > 5 && iString[4] == ' '  && iString[5] == ':' ){
				string Row = iString.Substring(0,4);
				int rw = Convert.ToInt32(Row, 16);
				FlowChart.FirstDisplayedScrollingRowIndex = rw;
				// The previous selection is repainted white before the new row is painted sky
				// blue.
				if( SelRow > 0 ){
					PaintCell( SelRow, Color.White );
				}
				RowIndexWork = rw;
				SelRow = rw;
				PaintCell( SelRow, Color.SkyBlue );

				// ProFlag stays true while the property page is filled from this block.
				ProFlag = true;
				int tag = Convert.ToInt32(FlowChart[0,rw].Tag);
				p_tool.Visible = false;
				TabViewCont( ToolSel[tag] );
				SetProperty( tag );
				ProFlag = false;
			}
		}

	}
}
