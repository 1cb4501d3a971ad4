using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PCL6115_EV2.Properties;

namespace PCL6115_EV2
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Fills the string tables from a text file. LType 0 reads menu_text.ini into columns 0 and
		/// 1 (languages A and B); any other value reads the selected .lng file into column 2.
		/// ChangeMenuString later picks a column by language index.
		/// </summary>
		private void LoadMenuString(int LType)
		{
			string text;
			int section = 0;
			int entry = 0;
			StreamReader streamReader = null;
			try
			{
				if (LType == 0)
				{
					streamReader = new StreamReader("menu_text.ini", Encoding.Default);
				}
				else
				{
					// GetLanguage only records a file in LanguageFile after finding its
					// "[Language]" line, so this search finds it in any file listed there.
					streamReader = new StreamReader(Form1.LanguageFile[Form1.LanguageNumber], Encoding.Default);
					do
					{
						text = streamReader.ReadLine();
					}
					while (text != "[Language]");
					// Skips the three header lines after "[Language]", which GetLanguage has
					// already read as the two display names and the language name.
					text = streamReader.ReadLine();
					text = streamReader.ReadLine();
					text = streamReader.ReadLine();
				}
				while ((text = streamReader.ReadLine()) != null)
				{
					// Empty lines and lines starting with '#' or 'M' never start a section. Any
					// other line starts the next section, and that section's loop reads all of its
					// entries through NextLangage from the same reader.
					if (text != "" && text[0] != '#' && text[0] != 'M')
					{
						// Entry counts per section, in file order: 20, 5, 3, 5, 9, 8, 9, 9, 7, 7,
						// 22, 23, 3, 3. ChangeMenuString reads the tables by position, so the file
						// order and these counts must stay in step.
						if (section <= 8)
						{
							switch (section)
							{
							case 0:
							{
								for (int i = 0; i < 20; i++)
								{
									if (LType == 0)
									{
										this.menu_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.menu_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										// In a .lng file the first value of each pair is read and
										// discarded; only the second goes into column 2.
										this.NextLangage(streamReader, i, text);
										this.menu_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 1:
							{
								for (int i = 0; i < 5; i++)
								{
									if (LType == 0)
									{
										this.butt_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.butt_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.butt_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 2:
							{
								for (int i = 0; i < 3; i++)
								{
									if (LType == 0)
									{
										this.Flow_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.Flow_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.Flow_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 3:
							{
								for (int i = 0; i < 5; i++)
								{
									if (LType == 0)
									{
										this.tool_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.tool_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.tool_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 4:
							{
								for (int i = 0; i < 9; i++)
								{
									if (LType == 0)
									{
										this.prop_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.prop_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.prop_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 5:
							{
								for (int i = 0; i < 8; i++)
								{
									if (LType == 0)
									{
										this.rpro_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.rpro_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.rpro_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 6:
							{
								for (int i = 0; i < 9; i++)
								{
									if (LType == 0)
									{
										this.jpro_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.jpro_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.jpro_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 7:
							{
								for (int i = 0; i < 9; i++)
								{
									if (LType == 0)
									{
										this.wpro_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.wpro_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.wpro_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 8:
							{
								for (int i = 0; i < 7; i++)
								{
									if (LType == 0)
									{
										this.mpro_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.mpro_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.mpro_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							}
						}
						else
						{
							switch (section)
							{
							case 9:
							{
								for (int i = 0; i < 7; i++)
								{
									if (LType == 0)
									{
										this.pepr_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.pepr_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.pepr_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 10:
							{
								for (int i = 0; i < 22; i++)
								{
									if (LType == 0)
									{
										this.opro_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.opro_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.opro_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 11:
							{
								for (int i = 0; i < 23; i++)
								{
									if (LType == 0)
									{
										this.mess_str[0, entry] = this.NextLangage(streamReader, i, text);
										this.mess_str[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.mess_str[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 12:
							{
								for (int i = 0; i < 3; i++)
								{
									if (LType == 0)
									{
										this.mess_sav[0, entry] = this.NextLangage(streamReader, i, text);
										this.mess_sav[1, entry++] = this.NextLangage(streamReader, 999, text);
									}
									else
									{
										this.NextLangage(streamReader, i, text);
										this.mess_sav[2, entry++] = this.NextLangage(streamReader, 999, text);
									}
								}
								entry = 0;
								section++;
								continue;
							}
							case 13:
								// The fourteenth section (popm_str) is handled after the switch.
								// After it, any further non-comment lines reach the default branch
								// and are ignored.
								break;
							default:
								continue;
							}
							for (int i = 0; i < 3; i++)
							{
								if (LType == 0)
								{
									this.popm_str[0, entry] = this.NextLangage(streamReader, i, text);
									this.popm_str[1, entry++] = this.NextLangage(streamReader, 999, text);
								}
								else
								{
									this.NextLangage(streamReader, i, text);
									this.popm_str[2, entry++] = this.NextLangage(streamReader, 999, text);
								}
							}
							entry = 0;
							section++;
						}
					}
				}
				streamReader.Close();
				streamReader.Dispose();
			}
			catch (Exception)
			{
				if (streamReader != null) streamReader.Close();
				// "X" in menu_str[0, 0] marks a failed load of menu_text.ini; ChangeMenuString
				// then leaves every control text unchanged.
				if (LType == 0) this.menu_str[0, 0] = "X";
			}
		}

		/// <summary>
		/// Relabels the controls from column lng of the tables (0 = A, 1 = B, 2 = loaded .lng
		/// file). Each table is read strictly in order, so adding or removing a control here means
		/// moving every later entry in the file.
		/// </summary>
		private void ChangeMenuString(int lng)
		{
			if (this.menu_str[0, 0] != "X")
			{
				int num = 0;
				this.loadDataLToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.loadDataLToolStripMenuItem1.Text = this.menu_str[lng, num++];
				this.saveDataSToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.overwriteDataToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.clearDataCToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.exportPToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.csharpToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.cBuilderToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.exitToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.testTToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.checkCToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.startSToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.fstopPToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.stepExeToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.otherOToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.language_SEL.Text = this.menu_str[lng, num++];
				this.language_A.Text = this.menu_str[lng, num++];
				this.language_B.Text = this.menu_str[lng, num++];
				// Items from index 2 on are the .lng languages added by GetLanguage. Their text
				// comes from ALng_str, not menu_str, so version and counter still take menu_str
				// entries 18 and 19.
				if (Form1.LanguageCounts > 2)
				{
					ToolStripMenuItem otherMenu = (ToolStripMenuItem)this.menuStrip1.Items[2];
					ToolStripMenuItem languageMenu = (ToolStripMenuItem)otherMenu.DropDownItems[0];
					for (int i = 2; i < Form1.LanguageCounts; i++)
					{
						int column;
						// In an external language, other external languages show their column-1
						// name. The selected one shows its own name. For example, with lng 2 and
						// LanguageNumber 3, item 2 shows ALng_str[1, 2] and item 3 shows
						// ALng_str[2, 3].
						if (i != Form1.LanguageNumber && lng == 2)
						{
							column = 1;
						}
						else
						{
							column = lng;
						}
						languageMenu.DropDownItems[i].Text = Form1.ALng_str[column, i];
					}
				}
				this.versionVToolStripMenuItem.Text = this.menu_str[lng, num++];
				this.counterToolStripMenuItem.Text = this.menu_str[lng, num++];
				num = 0;
				// Entry 4 is the alternate start caption for a disabled, checked step mode. num
				// still advances, so stop, fast stop and tool keep entries 1 to 3.
				if (!this.stepExeToolStripMenuItem.Enabled && this.stepExeToolStripMenuItem.Checked)
				{
					this.bt_start.Text = this.butt_str[lng, num + 4];
					num++;
				}
				else if (this.stepExeToolStripMenuItem.Checked)
				{
					this.bt_start.Text = this.butt_str[lng, num++] + " (s)";
				}
				else
				{
					this.bt_start.Text = this.butt_str[lng, num++];
				}
				this.bt_stop.Text = this.butt_str[lng, num++];
				this.bt_FStop.Text = this.butt_str[lng, num++];
				this.bt_tool.Text = this.butt_str[lng, num++];
				this.l_ToolBox.Text = this.bt_tool.Text;
				num = 0;
				// The three FlowChart captions go to columns 0, 1 and 3; column 2's header is not
				// touched.
				this.FlowChart.Columns[0].HeaderText = this.Flow_str[lng, num++];
				this.FlowChart.Columns[1].HeaderText = this.Flow_str[lng, num++];
				this.FlowChart.Columns[3].HeaderText = this.Flow_str[lng, num++];
				num = 0;
				// Overwrites the default captions set in Form1_Load, so this must run after the
				// five dg_cur rows exist.
				this.dg_cur[1, 0].Value = this.tool_str[lng, num++];
				this.dg_cur[1, 1].Value = this.tool_str[lng, num++];
				this.dg_cur[1, 2].Value = this.tool_str[lng, num++];
				this.dg_cur[1, 3].Value = this.tool_str[lng, num++];
				this.dg_cur[1, 4].Value = this.tool_str[lng, num++];
				num = 0;
				this.l_label.Text = this.prop_str[lng, num++];
				this.tab_reg.Text = this.prop_str[lng, num++];
				this.tab_jmp.Text = this.prop_str[lng, num++];
				this.tab_wait.Text = this.prop_str[lng, num++];
				this.tab_pat.Text = this.prop_str[lng, num++];
				this.tab_oth.Text = this.prop_str[lng, num++];
				this.tab_non.Text = this.prop_str[lng, num++];
				this.l_comm.Text = this.prop_str[lng, num++];
				this.l_message.Text = this.prop_str[lng, num++];
				num = 0;
				this.l_SelReg.Text = this.rpro_str[lng, num++];
				this.l_subs.Text = this.rpro_str[lng, num++];
				this.l_calval.Text = this.rpro_str[lng, num++];
				// Each list is cleared before refilling, so switching language repeatedly does not
				// duplicate items.
				this.cb_AddSub.Items.Clear();
				this.cb_AddSub.Items.Add(this.rpro_str[lng, num++]);
				this.cb_AddSub.Items.Add(this.rpro_str[lng, num++]);
				this.cb_AddSub.Items.Add(this.rpro_str[lng, num++]);
				this.cb_AddSub.Items.Add(this.rpro_str[lng, num++]);
				this.cb_AddSub.Items.Add(this.rpro_str[lng, num++]);
				num = 0;
				this.l_ActionSel.Text = this.jpro_str[lng, num++];
				this.l_CompVal.Text = this.jpro_str[lng, num++];
				this.l_ToBrabch.Text = this.jpro_str[lng, num++];
				this.cb_JumpSel.Items.Clear();
				this.cb_JumpSel.Items.Add(this.jpro_str[lng, num++]);
				this.cb_JumpSel.Items.Add(this.jpro_str[lng, num++]);
				this.cb_JumpSel.Items.Add(this.jpro_str[lng, num++]);
				this.cb_JumpSel.Items.Add(this.jpro_str[lng, num++]);
				this.cb_JumpSel.Items.Add(this.jpro_str[lng, num++]);
				this.cb_JumpSel.Items.Add(this.jpro_str[lng, num++]);
				num = 0;
				this.l_Selwait.Text = this.wpro_str[lng, num++];
				this.l_maskV.Text = this.wpro_str[lng, num++];
				this.l_CompValW.Text = this.wpro_str[lng, num++];
				this.tx_comm.Text = this.wpro_str[lng, num++];
				// Only the first five of the nine wpro_str entries are used here.
				this.cb_Sel.Items.Clear();
				this.cb_Sel.Items.Add(this.wpro_str[lng, num++]);
				num = 0;
				this.ck_org.Text = this.mpro_str[lng, num++];
				this.b_go.Text = this.mpro_str[lng, num++];
				// mpro_str entry 2 is skipped; the pattern modes are entries 3 to 6.
				num++;
				this.cb_PatMode.Items.Clear();
				this.cb_PatMode.Items.Add(this.mpro_str[lng, num++]);
				this.cb_PatMode.Items.Add(this.mpro_str[lng, num++]);
				this.cb_PatMode.Items.Add(this.mpro_str[lng, num++]);
				this.cb_PatMode.Items.Add(this.mpro_str[lng, num++]);
				num = 0;
				this.l_seloth.Text = this.opro_str[lng, num++];
				this.cb_oth.Items.Clear();
				this.cb_oth.Items.Add(this.opro_str[lng, num++]);
				this.cb_oth.Items.Add(this.opro_str[lng, num++]);
				this.cb_oth.Items.Add(this.opro_str[lng, num++]);
				this.l_selopm.Text = this.opro_str[lng, num++];
				this.cb_opm.Items.Clear();
				this.cb_opm.Items.Add(this.opro_str[lng, num++]);
				this.cb_opm.Items.Add(this.opro_str[lng, num++]);
				this.cb_opm.Items.Add(this.opro_str[lng, num++]);
				this.cb_opm.Items.Add(this.opro_str[lng, num++]);
				this.cb_opm.Items.Add(this.opro_str[lng, num++]);
				this.cb_opm.Items.Add(this.opro_str[lng, num++]);
				this.cb_opm.Items.Add(this.opro_str[lng, num++]);
				this.cb_opm.Items.Add(this.opro_str[lng, num++]);
				this.l_selem.Text = this.opro_str[lng, num++];
				this.cb_em.Items.Clear();
				this.cb_em.Items.Add(this.opro_str[lng, num++]);
				this.cb_em.Items.Add(this.opro_str[lng, num++]);
				this.cb_em.Items.Add(this.opro_str[lng, num++]);
				this.l_selam.Text = this.opro_str[lng, num++];
				this.cb_am.Items.Clear();
				this.cb_am.Items.Add(this.opro_str[lng, num++]);
				this.cb_am.Items.Add(this.opro_str[lng, num++]);
				this.cb_am.Items.Add(this.opro_str[lng, num++]);
				this.cb_am.Items.Add(this.opro_str[lng, num++]);
				num = 0;
				this.PopMenu_copy.Text = this.popm_str[lng, num++];
				this.PopMenu_del.Text = this.popm_str[lng, num++];
				this.PopMenu_past.Text = this.popm_str[lng, num++];
				num = 0;
			}
		}

		/// <summary>
		/// Restores the saved language from PCL6115_EV2.ini. It must run after GetLanguage because
		/// it matches against Language[] and the menu item tags.
		/// </summary>
		private void GetInitial()
		{
			StreamReader streamReader = null;
			try
			{
				streamReader = new StreamReader("PCL6115_EV2.ini", Encoding.GetEncoding("shift_jis"));
				string line = streamReader.ReadLine();
				// An empty first line throws here. That, or a missing file, lands in the catch and
				// falls back to Lng 0.
				if (line[0] == 'A')
				{
					this.Lng = 0;
					this.language_A.Checked = true;
					this.language_B.Checked = false;
					Form1.LanguageNumber = 0;
				}
				else if (line[0] == 'B')
				{
					this.Lng = 1;
					this.language_A.Checked = false;
					this.language_B.Checked = true;
					Form1.LanguageNumber = 1;
				}
				else
				{
					// SetInitial writes the name followed by spaces, so the name is taken up to
					// the first space.
					string name = "";
					for (int i = 0; i < line.Length; i++)
					{
						if (line[i] == ' ')
						{
							break;
						}
						name += line[i];
					}
					Form1.LanguageNumber = -1;
					for (int i = 2; i < Form1.LanguageCounts; i++)
					{
						if (name == Form1.Language[i])
						{
							Form1.LanguageNumber = i;
						}
					}
					// An unknown name leaves LanguageNumber at -1 and shows language A.
					if (Form1.LanguageNumber > 1)
					{
						this.LoadMenuString(1);
						this.Lng = 2;
						this.language_A.Checked = false;
						this.language_B.Checked = false;
					}
					else
					{
						this.Lng = 0;
						this.language_A.Checked = true;
						this.language_B.Checked = false;
					}
				}
				foreach (ToolStripMenuItem item in this.language_SEL.DropDownItems)
				{
					// Convert.ToInt32 turns a null Tag into 0, so items without a tag, like A and
					// B, are skipped here and set explicitly above.
					int tag = Convert.ToInt32(item.Tag);
					if (tag > 1)
					{
						if (tag == Form1.LanguageNumber)
						{
							item.Checked = true;
						}
						else
						{
							item.Checked = false;
						}
					}
				}
				streamReader.Close();
				streamReader.Dispose();
			}
			catch (Exception)
			{
				if (streamReader != null) streamReader.Close();
				this.Lng = 0;
			}
		}

		/// <summary>
		/// The first character must stay 'A' or 'B' for the built-in languages, or the name must be
		/// followed by a space, to match what GetInitial parses.
		/// </summary>
		private void SetInitial()
		{
			StreamWriter streamWriter = new StreamWriter("PCL6115_EV2.ini", false, Encoding.GetEncoding("shift_jis"));
			if (this.Lng == 0)
			{
				streamWriter.WriteLine("A  is selected.");
			}
			else if (this.Lng == 1)
			{
				streamWriter.WriteLine("B  is selected.");
			}
			else if (this.Lng == 2)
			{
				streamWriter.WriteLine(Form1.Language[Form1.LanguageNumber] + "  is selected.");
			}
			else
			{
				streamWriter.WriteLine("X  is selected.");
			}
			streamWriter.Close();
			streamWriter.Dispose();
		}

		/// <summary>
		/// Registers every .lng file found under the current directory, searched recursively, as a
		/// language starting at index 2. Index 2 is the first free slot after the built-in A and B
		/// entries, and it is also the menu position and Tag of the item.
		/// </summary>
		private void GetLanguage()
		{
			Form1.Language[0] = "A";
			Form1.Language[1] = "B";
			string folder = Directory.GetCurrentDirectory();
			string[] files = Directory.GetFiles(folder, "*.lng", SearchOption.AllDirectories);
			ToolStripMenuItem otherMenu = (ToolStripMenuItem)this.menuStrip1.Items[2];
			ToolStripMenuItem languageMenu = (ToolStripMenuItem)otherMenu.DropDownItems[0];
			for (int i = 0; i < files.Length; i++)
			{
				StreamReader streamReader = new StreamReader(files[i], Encoding.Default);
				string line;
				while ((line = streamReader.ReadLine()) != null)
				{
					if (line == "[Language]")
					{
						// The digit after '&' becomes the item's access key, for example " (&2)"
						// for the first file found.
						string accessKey = " (&" + Form1.LanguageCounts.ToString() + ")";
						line = streamReader.ReadLine();
						// Each of the three header lines has its first two characters dropped; a
						// line "N=abc" yields "abc". Lines shorter than two characters throw.
						Form1.ALng_str[0, Form1.LanguageCounts] = line.Substring(2, line.Length - 2) + accessKey;
						line = streamReader.ReadLine();
						Form1.ALng_str[1, Form1.LanguageCounts] = line.Substring(2, line.Length - 2) + accessKey;
						line = streamReader.ReadLine();
						Form1.Language[Form1.LanguageCounts] = line.Substring(2, line.Length - 2);
						Form1.ALng_str[2, Form1.LanguageCounts] = Form1.Language[Form1.LanguageCounts] + accessKey;
						Form1.LanguageFile[Form1.LanguageCounts] = files[i];
						line = Form1.Language[Form1.LanguageCounts] + " (&" + Form1.LanguageCounts.ToString() + ")";
						languageMenu.DropDownItems.Add(line, null, new EventHandler(this.language_A_Click));
						languageMenu.DropDownItems[Form1.LanguageCounts].Tag = Form1.LanguageCounts;
						Form1.LanguageCounts++;
						// Only the first "[Language]" block in each file is used.
						break;
					}
				}
				streamReader.Close();
				streamReader.Dispose();
			}
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			this.KeyPreview = true;
			// Order matters: languages are discovered, then the saved choice is matched against
			// them, then the built-in tables are loaded.
			this.GetLanguage();
			this.GetInitial();
			this.LoadMenuString(0);
			if (this.Lng > 1)
			{
				this.LoadMenuString(1);
			}
			this.VariableClear();
			this.FlowChart_init();
			this.SetFlowChartGrid();
			this.FlowChart.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.FlowChart.AllowUserToResizeColumns = false;
			this.FlowChart.AllowUserToResizeRows = false;
			this.FlowChart.ClearSelection();
			// Reparenting makes Top and Left relative to the picture box, so its offset is
			// subtracted to keep each label in place. A label at Top 120 over a box at Top 100
			// ends at 20.
			PictureBox pictureBox = this.pb1;
			this.l_PRMV.Parent = pictureBox;
			this.l_PRMV.Top = this.l_PRMV.Top - pictureBox.Top;
			this.l_PRMV.Left = this.l_PRMV.Left - pictureBox.Left;
			this.l_TopTime.Parent = pictureBox;
			this.l_TopTime.Top = this.l_TopTime.Top - pictureBox.Top;
			this.l_TopTime.Left = this.l_TopTime.Left - pictureBox.Left;
			this.l_UpPulse.Parent = pictureBox;
			this.l_UpPulse.Top = this.l_UpPulse.Top - pictureBox.Top;
			this.l_UpPulse.Left = this.l_UpPulse.Left - pictureBox.Left;
			this.l_DwPulse.Parent = pictureBox;
			this.l_DwPulse.Top = this.l_DwPulse.Top - pictureBox.Top;
			this.l_DwPulse.Left = this.l_DwPulse.Left - pictureBox.Left;
			this.label16.Parent = pictureBox;
			this.label16.Top = this.label16.Top - pictureBox.Top;
			this.label16.Left = this.label16.Left - pictureBox.Left;
			this.label18.Parent = pictureBox;
			this.label18.Top = this.label18.Top - pictureBox.Top;
			this.label18.Left = this.label18.Left - pictureBox.Left;
			this.label20.Parent = pictureBox;
			this.label20.Top = this.label20.Top - pictureBox.Top;
			this.label20.Left = this.label20.Left - pictureBox.Left;
			this.label22.Parent = pictureBox;
			this.label22.Top = this.label22.Top - pictureBox.Top;
			this.label22.Left = this.label22.Left - pictureBox.Left;
			this.label4.Parent = pictureBox;
			this.label4.Top = this.label4.Top - pictureBox.Top;
			this.label4.Left = this.label4.Left - pictureBox.Left;
			this.p_ErrorC.Visible = false;
			this.l_LabelError.Visible = false;
			this.t_source.Visible = false;
			this.TabPageManager(this.tab_ProSet);
			this.pb1.Image = this.iml_set.Images[0];
			// Centres the form on the primary screen.
			base.Left = (Screen.PrimaryScreen.Bounds.Width - base.Width) / 2;
			base.Top = (Screen.PrimaryScreen.Bounds.Height - base.Height) / 2;
			this.CR_REG = new Cursor(new MemoryStream(Resources.CUR_REG));
			this.CR_JMP = new Cursor(new MemoryStream(Resources.CUR_JMP));
			this.CR_PAT = new Cursor(new MemoryStream(Resources.CUR_PAT));
			this.CR_WAT = new Cursor(new MemoryStream(Resources.CUR_WAT));
			this.CR_OTH = new Cursor(new MemoryStream(Resources.CUR_OTH));
			// Row 4 is used below, so the grid must hold five rows after these four adds.
			this.dg_cur.Rows.Add();
			this.dg_cur.Rows.Add();
			this.dg_cur.Rows.Add();
			this.dg_cur.Rows.Add();
			this.dg_cur.Rows[0].Height = this.CurH;
			this.dg_cur.Rows[1].Height = this.CurH;
			this.dg_cur.Rows[2].Height = this.CurH;
			this.dg_cur.Rows[3].Height = this.CurH;
			this.dg_cur.Rows[4].Height = this.CurH;
			this.dg_cur["cur", 0].Value = this.iml_bt.Images[0];
			this.dg_cur["cur", 1].Value = this.iml_bt.Images[1];
			this.dg_cur["cur", 2].Value = this.iml_bt.Images[2];
			this.dg_cur["cur", 3].Value = this.iml_bt.Images[3];
			this.dg_cur["cur", 4].Value = this.iml_bt.Images[4];
			this.dg_cur[1, 0].Value = "  Register operation";
			this.dg_cur[1, 1].Value = "  Branch control";
			this.dg_cur[1, 2].Value = "  Pattern generation";
			this.dg_cur[1, 3].Value = "  Wait for condition";
			this.dg_cur[1, 4].Value = "  Other control";
			this.dg_cur.AllowUserToResizeColumns = false;
			this.dg_cur.AllowUserToResizeRows = false;
			this.dg_cur.Columns[1].ReadOnly = true;
			this.ChangeTabPageVisible(0, false);
			this.ChangeTabPageVisible(1, false);
			this.ChangeTabPageVisible(2, false);
			this.ChangeTabPageVisible(3, false);
			this.ChangeTabPageVisible(4, false);
			this.ChangeTabPageVisible(5, true);
			this.NowTab = 5;
			this.dg_cur.ClearSelection();
			this.p_tool.Visible = true;
			// Form1_Resize ignores resizes until this is set, because SetFlowChartGrid needs the
			// grid initialised first.
			this.IniEnd = 1;
			// The returned value is used directly as an index into iml_flow.
			int message_num = this.FTDI_Open();
			this.p_UsbState.Image = this.iml_flow.Images[message_num];
			this.ChangeMenuString(this.Lng);
			this.timer1.Start();
			this.TimerFlag = 1001;
			Application.DoEvents();
			// Disabling the input method on these controls makes keystrokes go straight into the
			// text.
			this.t_label.ImeMode = ImeMode.Disable;
			this.cb_AddSub.ImeMode = ImeMode.Disable;
			this.t_RegNum.ImeMode = ImeMode.Disable;
			this.t_SubVal.ImeMode = ImeMode.Disable;
			this.t_regnum2.ImeMode = ImeMode.Disable;
			this.t_subv.ImeMode = ImeMode.Disable;
			this.cb_JumpSel.ImeMode = ImeMode.Disable;
			this.tb_CompReg.ImeMode = ImeMode.Disable;
			this.tb_CompVal.ImeMode = ImeMode.Disable;
			this.c_jump_label.ImeMode = ImeMode.Disable;
			this.cb_Sel.ImeMode = ImeMode.Disable;
			this.t_time.ImeMode = ImeMode.Disable;
			this.tb_MaskVal2.ImeMode = ImeMode.Disable;
			this.tb_CompVal2.ImeMode = ImeMode.Disable;
			this.t_PRFH.ImeMode = ImeMode.Disable;
			this.t_PRFL.ImeMode = ImeMode.Disable;
			this.t_UpTime.ImeMode = ImeMode.Disable;
			this.t_DwTime.ImeMode = ImeMode.Disable;
			this.t_PRMV.ImeMode = ImeMode.Disable;
			this.cb_cw.ImeMode = ImeMode.Disable;
			this.cb_PatMode.ImeMode = ImeMode.Disable;
			this.cb_oth.ImeMode = ImeMode.Disable;
			this.cb_opm.ImeMode = ImeMode.Disable;
			this.cb_em.ImeMode = ImeMode.Disable;
			this.cb_am.ImeMode = ImeMode.Disable;
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A nonzero result from SoftwareExit cancels the close and leaves the device open.
			if (this.SoftwareExit() == 0)
			{
				this.FTDI_Close();
				return;
			}
			e.Cancel = true;
		}

		private void p_UsbState_Click(object sender, EventArgs e)
		{
			int message_num = this.FTDI_OpenClose();
			if (message_num == 7)
			{
				this.TimerFlag = 1001;
				// Pumps messages until some handler run by DoEvents changes TimerFlag from 1001;
				// the method does not return before that.
				while (this.TimerFlag == 1001)
				{
					Application.DoEvents();
				}
			}
			this.p_UsbState.Image = this.iml_flow.Images[message_num];
		}

		private void Form1_Resize(object sender, EventArgs e)
		{
			if (this.IniEnd == 1)
			{
				this.SetFlowChartGrid();
			}
		}

		private void bt_tool_Click(object sender, EventArgs e)
		{
			// -1 marks "no row" for SelRow, MousePF and MousePT.
			if (this.SelRow > 0)
			{
				this.PaintCell(this.SelRow, Color.White);
				this.SelRow = -1;
			}
			if (this.MousePF > 0)
			{
				this.PaintCell(this.MousePF, Color.White);
				this.MousePF = -1;
			}
			this.dg_cur.ClearSelection();
			if (this.MousePT >= 0)
			{
				this.dg_cur.Rows[this.MousePT].Cells[0].Style.BackColor = Color.White;
				this.dg_cur.Rows[this.MousePT].Cells[1].Style.BackColor = Color.White;
			}
			this.p_tool.Visible = true;
		}

		private void bt_exit_Click(object sender, EventArgs e)
		{
			this.p_tool.Visible = false;
		}

		private void bt_exit_MouseEnter(object sender, EventArgs e)
		{
			this.bt_exit.BackColor = Color.FromArgb(255, 255, 255);
		}

		private void bt_exit_MouseLeave(object sender, EventArgs e)
		{
			this.bt_exit.BackColor = Color.FromArgb(255, 255, 192);
		}

		/// <summary>
		/// dg_mouse: 0 = pointer outside, 1 = hovering, 10 = button pressed on a tool, 11 = moved
		/// after the press. Entering during a press keeps the press state.
		/// </summary>
		private void dg_cur_MouseEnter(object sender, EventArgs e)
		{
			if (this.dg_mouse < 10)
			{
				this.dg_mouse = 1;
			}
		}

		/// <summary>
		/// Leaving during a press keeps the highlight and tool cursor so the drag can continue.
		/// </summary>
		private void dg_cur_MouseLeave(object sender, EventArgs e)
		{
			if (this.dg_mouse == 1)
			{
				this.dg_cur.ClearSelection();
				this.dg_mouse = 0;
				base.Cursor = Cursors.Default;
			}
		}

		private void dg_cur_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (this.dg_mouse == 1)
			{
				if (this.MousePT != e.RowIndex)
				{
					if (this.MousePT >= 0)
					{
						this.dg_cur.Rows[this.MousePT].Cells[0].Style.BackColor = Color.White;
						this.dg_cur.Rows[this.MousePT].Cells[1].Style.BackColor = Color.White;
					}
					this.MousePT = e.RowIndex;
					this.dg_cur.Rows[e.RowIndex].Cells[0].Style.BackColor = Color.LemonChiffon;
					this.dg_cur.Rows[e.RowIndex].Cells[1].Style.BackColor = Color.LemonChiffon;
				}
			}
			else if (this.dg_mouse == 10)
			{
				// The first move after a press only clears the grid's own selection highlight.
				this.dg_mouse = 11;
				this.dg_cur.ClearSelection();
			}
		}

		private void dg_cur_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			base.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Picks the drag cursor from the hovered row: 0 to 4 give the tool cursors, 5 the default.
		/// Any other value, including -1, leaves the cursor unchanged.
		/// </summary>
		private void dg_cur_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.MousePT != 0)
			{
				if (this.MousePT != 1)
				{
					if (this.MousePT != 2)
					{
						if (this.MousePT != 3)
						{
							if (this.MousePT == 4)
							{
								base.Cursor = this.CR_OTH;
							}
							else if (this.MousePT == 5)
							{
								base.Cursor = Cursors.Default;
							}
						}
						else
						{
							base.Cursor = this.CR_WAT;
						}
					}
					else
					{
						base.Cursor = this.CR_PAT;
					}
				}
				else
				{
					base.Cursor = this.CR_JMP;
				}
			}
			else
			{
				base.Cursor = this.CR_REG;
			}
			if (this.MousePT >= 0)
			{
				this.cusel = this.MousePT;
				this.dg_mouse = 10;
				this.dg_cur.Rows[this.MousePT].Cells[0].Style.BackColor = Color.LemonChiffon;
				this.dg_cur.Rows[this.MousePT].Cells[1].Style.BackColor = Color.LemonChiffon;
			}
			// Releases mouse capture so later mouse events go to the control under the pointer
			// instead of this grid.
			this.dg_cur.Capture = false;
		}

		private void dg_cur_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.dg_cur.ClearSelection();
			base.Cursor = Cursors.Default;
			this.dg_mouse = 1;
		}

		/// <summary>
		/// Paints the four cells of a FlowChart row; RowWork must be a valid row index.
		/// </summary>
		private void PaintCell(int RowWork, Color col)
		{
			this.FlowChart.Rows[RowWork].Cells[0].Style.BackColor = col;
			this.FlowChart.Rows[RowWork].Cells[1].Style.BackColor = col;
			this.FlowChart.Rows[RowWork].Cells[2].Style.BackColor = col;
			this.FlowChart.Rows[RowWork].Cells[3].Style.BackColor = col;
		}

		private void SeparatorCursorSet(int Point, Color col)
		{
			this.FlowChart.Rows[Point].Cells[0].Style.BackColor = col;
			this.FlowChart.Rows[Point].Cells[1].Style.BackColor = col;
			this.FlowChart.Rows[Point].Cells[2].Style.BackColor = col;
			this.FlowChart.Rows[Point].Cells[3].Style.BackColor = col;
		}
	}
}
