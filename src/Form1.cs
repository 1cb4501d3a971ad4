/*
 * Holds the state of a flowchart editor for motion steps and the helpers around it. Every per-step
 * field is a parallel array sized MAX_TAG and indexed by tag number. BackUp_DataStruct fills a
 * one-tag clipboard in the *_back fields, and Paste_DataStruct writes that clipboard back into a
 * tag. TabPageManager records the tab pages, and ChangeTabPageVisible and TabViewCont then show or
 * hide pages by their recorded position. A USB serial link is opened and closed through clsFTDI.
 * The remaining methods lay out and reset the grid and read entries from language files.
 * TabPageManager must run before any tab switching, because _tabPageInfos stays null until then.
 */
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCL6115_EV2
{
    //-----------------------------------------------------------------------------
    public partial class Form1 : Form
    {
        string Ver = "1.30";
        string date = "2020.04.13";
        //-----------------------------------------------------------------------
        Form2 hVer;
        Form3 hCnt;
        //-----------------------------------------------------------------------
        private const int tb_Reg = 0;
        private const int tb_jmp = 1;
        private const int tb_wait = 2;
        private const int tb_pat = 3;
        private const int tb_oth = 4;
        private const int tb_non = 5;
        /// <summary>
        /// tb_max is one past tb_non, so it equals the number of tab constants (6); TabViewCont
        /// uses it as the exclusive upper bound of the requested tab.
        /// </summary>
        private const int tb_max = (tb_non + 1);
        /// <summary>
        /// While NowTab is -1, TabViewCont never hides or shows a page, because it switches only
        /// when NowTab is already 0 or more.
        /// </summary>
        int NowTab = -1;
        //---------------------------------------------------------------------------
        // FTDIクラス
        clsFTDI hFTDI = new clsFTDI();
        accessPCL hAPCL = new accessPCL();
        //
        private int ModifyF = 0;
        private int ModifyA = 1;
        //

        // ユーザーフォームでの操作禁止のフラッグ
        private bool FTDI_on = false;
        //
        public uint MSTS_d = 0;
        public uint SSTS_d = 0;
        //
        //
        //
        private const int MAX_TAG = 65536;
        /// <summary>
        /// Each per-tag array below has 65536 rows, so PCL_REG_D alone holds 65536 × 15 uints,
        /// about 3.9 MB.
        /// </summary>
        private const int MAX_REG = 256;
        //-----------------------------------------------------------------------
        //ソフトタイマー処理フラッグ
        private FTD2XX_NET.FTDI.FT_STATUS ftStatus;
        private int TimerFlag = 0;

        private bool FlowStop = false;
        private bool RMV_CCW_MAX = false;
        /// <summary>
        /// These are column indices into the second dimension of PCL_SET_D and PCL_SET_D_back;
        /// NumberOfSettings (5) is their width and the loop bound in the clear, back-up and paste
        /// methods.
        /// </summary>
        const int PULSE = 0;
        const int START_SPEED = 1;
        const int TOP_SPEED = 2;
        const int UP_mSEC = 3;
        const int DOWN_mSEC = 4;
        const int NumberOfSettings = 5;
        //
        const int PRMV = 0;
        const int PRFL = 1;
        const int PRFH = 2;
        const int PRUR = 3;
        const int PRDR = 4;
        const int PRMG = 5;
        const int PRDP = 6;
        const int PRMD = 7;
        const int PRIP = 8;

        const int PRUS = 9;
        const int PRDS = 10;
        const int RENV1 = 11;
        const int RENV2 = 12;
        const int RENV3 = 13;
        const int START = 14;
        /// <summary>
        /// NumberOfRegTypes (15) is one past START and is the width of PCL_REG_D, PCL_REG_PRE and
        /// PCL_REG_D_back.
        /// </summary>
        const int NumberOfRegTypes = 15;
        //
        const int EV_COMM = 0;
        const int DATA1 = 1;
        const int DATA2 = 2;
        const int DATA3 = 3;
        /// <summary>
        /// NumberOfComDatas (4) is the width of COMM, COMMr and COMM_back.
        /// </summary>
        const int NumberOfComDatas = 4;
        //

        private bool OnDevice = false;

        /// <summary>
        /// These *_back fields form a one-tag clipboard: BackUp_DataStruct copies a tag into them
        /// and Paste_DataStruct copies them out, so each back-up replaces the previous one.
        /// </summary>
        int PMODE_back = 0;
        int pulse_cw_back = 0;
        bool org_ope_back = false;
        int PasteIndex = 0;
        private bool PasteMenyuBack = false;

        int ErrorType_back = 0;

        /// <summary>
        /// Each array here is indexed by tag number 0 to MAX_TAG-1; Clear_DataStruct resets one tag
        /// and VariableClear resets all of them.
        /// </summary>
        private uint[,] PCL_SET_D = new uint[MAX_TAG, NumberOfSettings];
        private int[] PMODE = new int[MAX_TAG];
        private int[] pulse_cw = new int[MAX_TAG];
        private bool[] org_ope = new bool[MAX_TAG];
        private int[] ErrorType = new int[MAX_TAG];

        private string[] LbelList = new string[MAX_TAG];
        private int[] LabelLine = new int[MAX_TAG];

        private uint[] PCL_SET_D_back = new uint[NumberOfSettings];
        private ushort[] COMM_back = new ushort[NumberOfComDatas];
        private string LABEL_S_back = "";//ラベル番号
        private string LABEL_J_back = "";//分岐先番号
        private uint[] PCL_REG_D_back = new uint[NumberOfRegTypes];
        private int ToolSel_back = -1;
        // レジスタの設定値が実際の値(PCL_SET_Dに設定)と異なるとき[input_Regist]と結合して値を求める。
        private const uint c_pulse = 2304;  // 初期化 パルス数  
        private const uint c_StartSpeed = 400;  // 初期化 開始速度(Hz）
        private const uint c_TopSpeed = 1500;  // 初期化 最高速度(Hz)
        private const uint c_UpSec = 200;  // 初期化 立ち上がり時間
        private const uint c_DownSec = 200;  //
        // PCL6115    
        // PCL_Reg
        const uint c_prmv = 2304;// パルス量
        const uint c_prfl = 400;// 始動速度
        const uint c_prfh = 1500;//最高速度
        const uint c_prur = 0;//加速レート
        const uint c_prdr = 0;//減速レート
        const uint c_prmg = 1199;// マガジン
        const uint c_prdp = 0;//減速パルス
        const uint c_prmd = 65;//滑らか設定
        const uint c_comm = 80;//通信指令
        // PCL_Set
        private uint[,] PCL_REG_D = new uint[MAX_TAG, NumberOfRegTypes];
        private uint[] PCL_REG_PRE = new uint[NumberOfRegTypes];

        private ushort[,] COMM = new ushort[MAX_TAG, NumberOfComDatas];
        //
        private string[] LABEL_S = new string[MAX_TAG];
        private string[] LABEL_J = new string[MAX_TAG];
        private string[] Comnt = new string[MAX_TAG];
        //
        private ushort[,] COMMr = new ushort[MAX_TAG, NumberOfComDatas];
        private int[] TAGr = new int[MAX_TAG];
        private int[] ROWr = new int[MAX_TAG];
        //
        private ushort[] REG = new ushort[MAX_REG];
        private bool R_OVER = false;
        private bool R_ZERO = true;
        //
        private bool[] UseTagNumber = new bool[MAX_TAG];
        /// <summary>
        /// VariableClear resets NextTagNumber to 0; the free tag numbers themselves are found by
        /// scanning UseTagNumber in GetNextTagNumber.
        /// </summary>
        int NextTagNumber = 0;
        int IniEnd = 0;
        //
        Cursor CR_REG;
        Cursor CR_PAT;
        Cursor CR_JMP;
        Cursor CR_WAT;
        Cursor CR_OTH;
        //
        int[] ToolSel = new int[MAX_TAG];
        //
        //入力済みの状態読み直し判断フラグ
        private bool[] UseReg = new bool[MAX_REG];

        int cusel = -1;
        //---------------------------------------------------------------------------
        int dg_mouse = -1;
        int MousePT = -1;
        int MousePF = -1;

        int SelRow = -1;
        int SelTag = -1;

        int RowIndexWork = 0;

        /// <summary>
        /// These are pixel sizes: LabelW, FlowW and JumpW are the widths of grid columns 0, 1 and
        /// 2, ScrolW is the room kept for the vertical scroll bar, and SeparationH and MarkerH are
        /// the row heights FlowChart_init uses.
        /// </summary>
        const int FlowW = 200;
        const int FlowH = 40;
        const int LabelW = 110;
        const int JumpW = 110;
        const int ScrolW = 19;
        const int SeparationH = 14;
        const int MarkerH = 30;
        /// <summary>
        /// SetFlowChartGrid subtracts CurH and 2 pixels from dg_cur's width to size its column 1.
        /// </summary>
        int CurH = 24;


        //ToolSel[]
        const int C_Labl = 0;
        /// <summary>
        /// These are the values kept in ToolSel[]; -1, set by Clear_DataStruct and VariableClear,
        /// stands for a tag with no tool.
        /// </summary>
        const int C_Flow = 1;
        const int C_Jump = 2;
        const int C_Coma = 3;

        Font d_font = new Font("MS UI Gothic", 9F);

        bool ProFlag = false;
        bool SetFlag = false;
        bool KeyCancel = false;
        //------------------------------------------
        int MouseFlag = 0;
        //-----------------------------------------------------------

        const int MAX_LNG = 20;
        /// <summary>
        /// Lng selects the row of the three-row string tables below, as in mess_str[Lng, 10] in
        /// FTDI_OpenClose, so it must stay between 0 and 2.
        /// </summary>
        int Lng;
        static int LanguageNumber;
        int DragMode = 0;
        int TagWork = 0;
        int StepFlag = 0;
        public int CntRead_flag;
        //-----------------------------------------------------------------------

        private string ecf_name = "tmp.ecf";

        /// <summary>
        /// Every table has a first dimension of 3, indexed by Lng, and a second dimension that is
        /// the entry number.
        /// </summary>
        string[,] menu_str = new string[3, 20];
        string[,] butt_str = new string[3, 10];
        string[,] Flow_str = new string[3, 3];
        string[,] tool_str = new string[3, 5];
        string[,] prop_str = new string[3, 10];
        string[,] rpro_str = new string[3, 9];
        string[,] jpro_str = new string[3, 9];
        string[,] wpro_str = new string[3, 9];
        string[,] mpro_str = new string[3, 7];
        string[,] pepr_str = new string[3, 10];
        string[,] opro_str = new string[3, 22];
        string[,] mess_str = new string[3, 23];
        string[,] mess_sav = new string[3, 3];

        string[,] popm_str = new string[3, 4];
        /// <summary>
        /// The language lists hold up to MAX_LNG (20) entries, of which LanguageCounts marks how
        /// many are in use; it starts at 2.
        /// </summary>
        static string[,] ALng_str = new string[3, MAX_LNG];
        static string[] Language = new string[MAX_LNG];
        static string[] LanguageFile = new string[MAX_LNG];
        static int LanguageCounts = 2;
        //
        string label_work;
        int RowWorks = -1;
        int RowPre = -1;
        int Tick = -1;
        string PclFileName = "";

        //-----------------------------------------------------------------------

        //
        [System.Runtime.InteropServices.DllImport("user32")]
        public static extern long GetInputState();
        //タイマー関数
        [System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "timeGetTime")]
        public static extern uint GetTime();


        /// <summary>
        /// Pairs a page with its wanted visibility, so hidden pages stay referenced and can be
        /// added back in their original order.
        /// </summary>
        public class TabPageInfo
        {
            public TabPage TabPage;
            public bool Visible;                 //ページが表示中かどうかを表す。

            public TabPageInfo(TabPage page, bool isDisplay)
            {
                TabPage = page;
                Visible = isDisplay;
            }
        }

        /// <summary>
        /// Holds every page in the order found by TabPageManager, including hidden ones; it is null
        /// until TabPageManager runs.
        /// </summary>
        private TabPageInfo[] _tabPageInfos;
        private TabControl _tabControl;

        /// <summary>
        /// Records each page present in crl at call time as visible. Pages added to the control
        /// later are not tracked, and indices passed to ChangeTabPageVisible refer to this recorded
        /// order.
        /// </summary>
        public void TabPageManager(TabControl crl)
        {
            _tabControl = crl;
            _tabPageInfos = new TabPageInfo[_tabControl.TabPages.Count];
            for (int i = 0; i < _tabControl.TabPages.Count; i++)   //すべてTrueで初期化。
            {
                _tabPageInfos[i] = new TabPageInfo(_tabControl.TabPages[i], true);
            }
        }
        /// <summary>
        /// index is a position in the recorded list, not in the control's current TabPages. The
        /// method clears the control and re-adds every visible page in recorded order, so a
        /// re-shown page returns to its first place. Example: with pages 0-5, hiding 2 leaves
        /// 0,1,3,4,5, and showing 2 again restores 0-5. An index outside the recorded list throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void ChangeTabPageVisible(int index, bool v)
        {
            if (_tabPageInfos[index].Visible == v)
            {
                //既に目的の状態なら何もしない。
                return;
            }

            _tabPageInfos[index].Visible = v;
            _tabControl.SuspendLayout();    //レイアウト再開まで再描画を行わない。
            _tabControl.TabPages.Clear();      //いったんクリア。

            for (int i = 0; i < _tabPageInfos.Length; i++)
            {
                if (_tabPageInfos[i].Visible)
                {
                    //表示中なら追加する。
                    _tabControl.TabPages.Add(_tabPageInfos[i].TabPage);
                }
            }

            _tabControl.ResumeLayout(); //ボタンを押しても選択できない現象を回避 （これが無いとnon記述で選択できない現象か発生）
        }

        //-----------------------------------------------------------------------
        public Form1()
        {
            InitializeComponent();
        }
        //-----------------------------------------------------------------------
        //----------------------------------------------------------------------------
        private int FTDI_Open()
        {
            // This local ftStatus hides the field of the same name, so the field is not updated by
            // this method.
            FTD2XX_NET.FTDI.FT_STATUS ftStatus = 0;
            int message_num;

            //         PCLが起動(p_UsbState.Image = 1)で且つ未接続(FTDI_on=false)のとき
            ftStatus = hFTDI.LSI_Open("GARVIRIO PCL6115-EV Serial access");

            // Any nonzero status counts as failure. The return value is a message number: 6 when
            // not connected and 7 when connected. FTDI_on and OnDevice are both set to match.
            if ((int)ftStatus != 0)
            {
                FTDI_on = false;
                message_num = 6;
                OnDevice = false;
            }
            else
            {
                FTDI_on = true;
                message_num = 7;
                OnDevice = true;
                // The board setup call runs only after the open succeeded.
                hAPCL.InitPCL6115STK();
            }

            return message_num;
        }
        //-----------------------------------------------------------------------
        private void FTDI_Close()
        {
            // Only FTDI_on is cleared here; OnDevice keeps its last value.
            hFTDI.LSI_Close();

            FTDI_on = false;
        }
        //-----------------------------------------------------------------------
        private int FTDI_OpenClose()
        {
            // Toggles the link. When it is closed, the method tries to open it and shows
            // mess_str[Lng, 10] on failure. When it is open, the method closes it. Either way the
            // result is 6 if the link ends up closed and 7 if it ends up open.
            int message_num;
            // ◎COM.ボタン(FTDI_on=0 ,FTDI_on=1 )
            if (FTDI_on == false)
            {
                //
                message_num = FTDI_Open();
                if (message_num == 6)
                {
                    MessageBox.Show(mess_str[Lng, 10], "Error");
                }
            }
            else
            {
                FTDI_Close();
                message_num = 6;
            }
            return message_num;
        }
        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        void CheckWindowsEvent()
        {
            // The mask keeps the low 32 bits, where the native BOOL result sits. A nonzero result
            // means input is pending, and DoEvents then lets the form handle it during a long
            // loop.
            if ((GetInputState() & 0xFFFFFFFFL) != 0)
            {
                Application.DoEvents();
            }
        }
        //-----------------------------------------------------------------------
        private void Clear_DataStruct(int dtnum)
        {
            // Resets one tag to empty: zero numbers, empty labels and comment, and ToolSel -1.
            // UseTagNumber is not touched, so the tag number stays marked as in use or free as
            // before. dtnum must be between 0 and MAX_TAG-1.
            int i;

            for (i = 0; i < NumberOfSettings; i++)
            {
                PCL_SET_D[dtnum, i] = 0;
            }
            PMODE[dtnum] = 0;
            pulse_cw[dtnum] = 0;
            org_ope[dtnum] = false;
            ErrorType[dtnum] = 0;
            for (i = 0; i < NumberOfComDatas; i++)
            {
                COMM[dtnum, i] = 0;
            }
            for (i = 0; i < NumberOfRegTypes; i++)
            {
                PCL_REG_D[dtnum, i] = 0;
            }
            LABEL_S[dtnum] = "";
            LABEL_J[dtnum] = "";
            ToolSel[dtnum] = -1;
            Comnt[dtnum] = "";
        }
        private void BackUp_DataStruct(int dtnum)
        {
            // Copies every per-tag field except Comnt into the clipboard slot, overwriting
            // whatever was backed up before.
            int i;

            for (i = 0; i < NumberOfSettings; i++)
            {
                PCL_SET_D_back[i] = PCL_SET_D[dtnum, i];
            }
            PMODE_back = PMODE[dtnum];
            ErrorType_back = ErrorType[dtnum];
            pulse_cw_back = pulse_cw[dtnum];
            org_ope_back = org_ope[dtnum];
            for (i = 0; i < NumberOfComDatas; i++)
            {
                COMM_back[i] = COMM[dtnum, i];
            }
            for (i = 0; i < NumberOfRegTypes; i++)
            {
                PCL_REG_D_back[i] = PCL_REG_D[dtnum, i];
            }
            LABEL_S_back = LABEL_S[dtnum];
            LABEL_J_back = LABEL_J[dtnum];

            ToolSel_back = ToolSel[dtnum];
        }
        private void Paste_DataStruct(int dtnum)
        {
            // Overwrites the tag with the clipboard slot; Comnt is not part of the slot, so the
            // destination keeps its own comment. Without a prior back-up, the slot still holds its
            // start values: zeros, empty labels and ToolSel -1.
            int i;

            for (i = 0; i < NumberOfSettings; i++)
            {
                PCL_SET_D[dtnum, i] = PCL_SET_D_back[i];
            }
            PMODE[dtnum] = PMODE_back;
            ErrorType[dtnum] = ErrorType_back;
            pulse_cw[dtnum] = pulse_cw_back;
            org_ope[dtnum] = org_ope_back;
            for (i = 0; i < NumberOfComDatas; i++)
            {
                COMM[dtnum, i] = COMM_back[i];
            }
            for (i = 0; i < NumberOfRegTypes; i++)
            {
                PCL_REG_D[dtnum, i] = PCL_REG_D_back[i];
            }
            LABEL_S[dtnum] = LABEL_S_back;
            LABEL_J[dtnum] = LABEL_J_back;

            ToolSel[dtnum] = ToolSel_back;
        }
        private int GetNextTagNumber()
        {
            // Returns the first index below FlowChart.RowCount whose UseTagNumber entry is false.
            // Example: with entries 0 and 1 in use and 2 free, the result is 2. When no entry in
            // that range is free, ch keeps its start value and 0 is returned.
            int i;
            int ch = 0;
            for (i = 0; i < FlowChart.RowCount; i++)
            {
                if (UseTagNumber[i] == false)
                {
                    ch = i;
                    break;
                }
            }
            return ch;
        }
        //--------------------------------------------------------------
        private void TabViewCont(int TabOnNum)
        {
            // Pages switch only when the requested tab differs from NowTab, NowTab is 0 or more,
            // and TabOnNum is below tb_max. The tb_* values must match the recorded page order,
            // because ChangeTabPageVisible uses recorded positions. Example: with NowTab 0 and
            // TabOnNum 3, page 0 is hidden, page 3 is shown and NowTab becomes 3.
            if (NowTab != TabOnNum)
            {
                if (0 <= NowTab && tb_max > TabOnNum)
                {
                    ChangeTabPageVisible(NowTab, false);
                    ChangeTabPageVisible(TabOnNum, true);
                    NowTab = TabOnNum;
                }
            }

            // This runs whether or not the pages were switched: the label and comment boxes are
            // disabled only for tb_non.
            if (TabOnNum == tb_non)
            {
                t_label.Enabled = false;
                t_comnt.Enabled = false;
            }
            else
            {
                t_label.Enabled = true;
                t_comnt.Enabled = true;
            }
        }
        //-----------------------------------------------------------------------
        //----------------------------------------------------------------------------
        //­----------------------------------------------------------------------------
        private void VariableClear()
        {
            // Resets all per-tag arrays, PCL_REG_PRE, REG and UseTagNumber, then empties the
            // jump-label list and the selection and mouse state. Comnt is not among the arrays
            // cleared here.
            int i, j;

            for (i = 0; i < MAX_TAG; i++)
            {
                for (j = 0; j < NumberOfRegTypes; j++)
                {
                    PCL_REG_D[i, j] = 0;
                }
                for (j = 0; j < NumberOfSettings; j++)
                {
                    PCL_SET_D[i, j] = 0;
                }
                PMODE[i] = 0;
                pulse_cw[i] = 0;
                org_ope[i] = false;
                ErrorType[i] = 0;
            }
            for (j = 0; j < NumberOfRegTypes; j++)
            {
                PCL_REG_PRE[j] = 0;
            }
            for (i = 0; i < MAX_TAG; i++)
            {
                for (j = 0; j < NumberOfComDatas; j++)
                {
                    COMM[i, j] = 0;
                }
                LABEL_S[i] = "";
                LABEL_J[i] = "";

                UseTagNumber[i] = false;
                ToolSel[i] = -1;
            }
            for (i = 0; i < MAX_REG; i++)
            {
                REG[i] = 0;
            }
            // フロー番号入替
            NextTagNumber = 0;
            c_jump_label.Items.Clear();
            SelRow = -1;
            MousePF = -1;
            RowIndexWork = 0;
        }
        //-----------------------------------------------------------------------
        // フローチャート位置調整
        private void SetFlowChartGrid()
        {
            // rg_ini_size is the margin in pixels around dg_cur inside the tool panel.
            const int rg_ini_size = 15;

            int x;
            int y;

            FlowChart.Columns[0].Width = LabelW;
            FlowChart.Columns[1].Width = FlowW;
            FlowChart.Columns[2].Width = JumpW;
            // The grid takes the width left beside the properties panel, and column 3 gets what
            // the fixed columns and the scroll bar leave. Example: a client width of 1000 and a
            // panel width of 300 give a grid of 697 and column 3 of 697 - 110 - 200 - 110 - 19 =
            // 258.
            x = ClientSize.Width - p_properties.Width - 3;
            FlowChart.Width = x;
            x = x - JumpW - FlowW - JumpW - ScrolW;
            FlowChart.Columns[3].Width = x;

            y = ClientSize.Height - menuStrip1.Height - p_menu.Height - 4;
            FlowChart.Height = y;
            p_properties.Left = FlowChart.Width + 2;
            p_properties.Top = FlowChart.Top;
            p_mess.Left = p_properties.Left;
            // The message panel starts 1 pixel below the properties panel and runs to the bottom
            // of the client area. The list view inside it fills the space under l_message.
            y = p_properties.Top + p_properties.Height + 1;
            p_mess.Top = y;
            p_mess.Width = p_properties.Width;
            y = ClientSize.Height - y - 1;
            p_mess.Height = y;
            y = y - l_message.Top - l_message.Height - 6;
            lv_Message.Height = y;
            lv_Message.Width = p_mess.Width - 6;

            p_menu.Width = ClientSize.Width - 2;

            p_tool_bar.Width = p_tool.Width;
            bt_exit.Left = p_tool_bar.Width - bt_exit.Width - 3;
            bt_exit.BackColor = Color.FromArgb(255, 255, 192);

            dg_cur.Top = p_tool_bar.Height + rg_ini_size;
            dg_cur.Width = p_tool.Width - 30;
            dg_cur.Left = rg_ini_size;
            dg_cur.Height = 122;
            dg_cur.Columns[1].Width = dg_cur.Width - CurH - 2;

            // p_tool is placed on the same spot as p_properties and takes its width.
            p_tool.Left = p_properties.Left;
            p_tool.Top = p_properties.Top;
            p_tool.Height = p_tool_bar.Height * 2 + 120 + 10;
            p_tool.Width = p_properties.Width;

            bt_tool.Left = p_menu.Width - bt_tool.Width - 2;
        }
        //-----------------------------------------------------------------------
        private void FlowChart_init()
        {
            Graphics g;

            g = this.CreateGraphics();

            // The per-tag data is reset before the grid is rebuilt, so no tag data survives a
            // re-initialisation.
            VariableClear();

            FlowChart.Rows.Clear();
            FlowChart.Rows.Add();
            FlowChart.Rows.Add();

            //
            FlowChart.Rows[0].Height = MarkerH;
            FlowChart.Rows[1].Height = SeparationH;
            FlowChart.Rows[2].Height = MarkerH;

            FlowChart[1, 0].Value = iml_st.Images[0];
            FlowChart[1, 1].Value = iml_tate.Images[0];
            FlowChart[1, 2].Value = iml_st.Images[1];
            // ジャンプマーカ
            FlowChart[0, 0].Value = iml_jmp.Images[2];
            FlowChart[0, 1].Value = iml_jmp.Images[2];
            FlowChart[0, 2].Value = iml_jmp.Images[2];
            FlowChart[2, 0].Value = iml_jmp.Images[2];
            FlowChart[2, 1].Value = iml_jmp.Images[2];
            FlowChart[2, 2].Value = iml_jmp.Images[2];

            //デフォルト確認
            FlowChart[0, 0].Tag = -10;
            FlowChart[0, 1].Tag = -1;
            FlowChart[0, 2].Tag = -20;
            g.Dispose();
        }
        //-----------------------------------------------------
        //
        private string NextLangage(StreamReader reader,int first,string str)
        {
            // When first is 0, str is taken as the current line; otherwise the next line is read.
            // Empty lines and lines starting with '#' are skipped. The first two characters of the
            // line that is kept are dropped, so a 6-character line yields its last 4. The caller
            // needs such a line of at least two characters before the end of the stream.
            string par;

            //読み込んだファイルの1行目から順番に表示する
            if (first == 0)
            {
                par = str;
            }
            else
            {
                par = reader.ReadLine();
            }

            while (par == "" || par[0] == '#')
            {
                par = reader.ReadLine();
            }

            string buf2 = par.Substring(2, (par.Length - 2));
            return buf2;
        }
    }
}
