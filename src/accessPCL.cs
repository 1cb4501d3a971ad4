/*
 * Builds byte frames for the LSI, sends them over the USB link held by clsFTDI, and decodes the
 * replies into status words and 32-bit register values. Every frame has the same three-byte
 * prefix, a mode byte, a command body and the same three-byte suffix. The read methods join
 * several frames in one local buffer, send them with a single LSI_Write, and collect the combined
 * reply with a single LSI_Read into that same buffer. The write methods either send one frame at
 * once or, in the PileUp variants, append frames to PileUpBuffer so that SendUsb can deliver them
 * in one write. Because every clsFTDI shares one static handle, the device must be opened through
 * clsFTDI.LSI_Open before any of these calls.
 */
using System;
using FTD2XX_NET;
using System.Runtime.InteropServices;

namespace PCL6115_EV2
{
    /// <summary>
    /// The byte fields are register addresses that callers pass as the comm byte to Read_REG, to
    /// Write_REG or to ReadAllData's RegR array. Each read address is its write address plus 0x40:
    /// RRMV 0xd0 matches WRMV 0x90, and RREST 0xf2 matches WREST 0xb2. The preset read block sits
    /// 0x10 below the read block.
    /// </summary>
    public class accessPCL
    {
        //FTDIのインスタンスの作成
        clsFTDI hFTDI = new clsFTDI();

        //まとめ書き用のバッファを生成
        byte[] PileUpBuffer = new byte[1024];

        //PCL6115領域(read)

        //モーターパラメータ
        public byte RRMV = 0xd0;    //MV参照値
        public byte RRFL = 0xd1;    //FL１段目始速度
        public byte RRFH = 0xd2;    //FH１段目終速度
        public byte RRUR = 0xd3;    //加速率
        public byte RRDR = 0xd4;    //減速率
        public byte RRMG = 0xd5;    //MG２段目始速度
        public byte RRDP = 0xd6;    //加速異常点
        public byte RRMD = 0xd7;    //減速起動点
        public byte RRIP = 0xd8;    //インデックスパルス数
        public byte RRUS = 0xd9;    //加速ステップ
        public byte RRDS = 0xda;    //減速ステップ
        //カウンタ関連
        public byte RRENV1 = 0xdc;  //エンコーダON/OFFフィルタ
        public byte RRENV2 = 0xdd;  //エンコーダZ相フィルタ
        public byte RRENV3 = 0xde;  //パルサフィルタ
        public byte RRCUN1 = 0xe3;  //アップダウン設定
        public byte RRCUN2 = 0xe4;  //アップダウン現在値
        //比較動作関連
        public byte RRCMP1 = 0xe7;  //比較条件設定
        public byte RRCMP2 = 0xe8;  //比較データ
        public byte RRCMP3 = 0xe9;  //比較座標高
        public byte RRCMP4 = 0xea;  //比較座標低
        public byte RRIRQ = 0xec;   //割り込み要因
        //PLO/LTCH
        public byte RRLTC1 = 0xed;  //ラッチデータ
        public byte RRLTC2 = 0xee;  //ラッチ動作設定
        //ST/INT
        public byte RRSTS = 0xf1;   //ステータス高
        public byte RREST = 0xf2;   //機械系端子ステータス
        public byte RRIST = 0xf3;   //インタフェース端子ステータス
        //ドライブ関連
        public byte RRPLS = 0xf4;   //ドライブパルス数
        public byte RRSPD = 0xf5;   //駆動速度
        public byte RRSDC = 0xf6;   //指令速度

        //PCL6115領域(preset_read)
        //モーターパラメータ
        public byte RPRMV = 0xc0;    //MV参照値
        public byte RPRFL = 0xc1;    //FL１段目始速度
        public byte RPRFH = 0xc2;    //FH１段目終速度
        public byte RPRUR = 0xc3;    //加速率
        public byte RPRDR = 0xc4;    //減速率
        public byte RPRMG = 0xc5;    //MG２段目始速度
        public byte RPRDP = 0xc6;    //加速異常点
        public byte RPRMD = 0xc7;    //減速起動点
        public byte RPRIP = 0xc8;    //インデックスパルス数
        public byte RPRUS = 0xc9;    //加速ステップ
        public byte RPRDS = 0xca;    //減速ステップ

        /// <summary>
        /// These two are the only read addresses above the preset block that have no counterpart
        /// among the 0xd0 motor parameters; they still equal WRGPM and WRGPD plus 0x40.
        /// </summary>
        public byte RRGPM = 0xfa;   //汎用カウンタモード
        public byte RRGPD = 0xfb;   //汎用カウンタデータ



        //PCL6115領域(write)

        //モーターパラメータ
        public byte WRMV = 0x90;    //MV参照値
        public byte WRFL = 0x91;    //FL１段目始速度
        public byte WRFH = 0x92;    //FH１段目終速度
        public byte WRUR = 0x93;    //加速率
        public byte WRDR = 0x94;    //減速率
        public byte WRMG = 0x95;    //MG２段目始速度
        public byte WRDP = 0x96;    //加速異常点
        public byte WRMD = 0x97;    //減速起動点
        public byte WRIP = 0x98;    //インデックスパルス数
        public byte WRUS = 0x99;    //加速ステップ
        public byte WRDS = 0x9a;    //減速ステップ
        //カウンタ関連
        public byte WRENV1 = 0x9c;  //エンコーダON/OFFフィルタ
        public byte WRENV2 = 0x9d;  //エンコーダZ相フィルタ
        public byte WRENV3 = 0x9e;  //パルサフィルタ
        public byte WRCUN1 = 0xa3;  //アップダウン設定
        public byte WRCUN2 = 0xa4;  //アップダウン現在値
        //比較動作関連
        public byte WRCMP1 = 0xa7;  //比較条件設定
        public byte WRCMP2 = 0xa8;  //比較データ
        public byte WRCMP3 = 0xa9;  //比較座標高
        public byte WRCMP4 = 0xaa;  //比較座標低
        public byte WRIRQ = 0xac;   //割り込み要因

        public byte WREST = 0xb2;   //機械系端子ステータス
        public byte WRIST = 0xb3;   //インタフェース端子ステータス

        //PCL6115領域(preset_write)
        public byte WPRMV = 0x80;    //MV参照値
        public byte WPRFL = 0x81;    //FL１段目始速度
        public byte WPRFH = 0x82;    //FH１段目終速度
        public byte WPRUR = 0x83;    //加速率
        public byte WPRDR = 0x84;    //減速率
        public byte WPRMG = 0x85;    //MG２段目始速度
        public byte WPRDP = 0x86;    //加速異常点
        public byte WPRMD = 0x87;    //減速起動点
        public byte WPRIP = 0x88;    //インデックスパルス数
        public byte WPRUS = 0x89;    //加速ステップ
        public byte WPRDS = 0x8a;    //減速ステップ

        public byte WRGPM = 0xba;   //汎用カウンタモード
        public byte WRGPD = 0xbb;   //汎用カウンタデータ



        /// <summary>
        /// Overlays four bytes on one Int32 so that a value can be split without shifts. Byte0
        /// shares the lowest address of Word, which on a little-endian machine is the least
        /// significant byte. For example, Word 0x80001D40 gives Byte0 0x40, Byte1 0x1D, Byte2 0x00
        /// and Byte3 0x80.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct TBytes
        {
            [FieldOffset(0)] public Byte Byte0;
            [FieldOffset(1)] public Byte Byte1;
            [FieldOffset(2)] public Byte Byte2;
            [FieldOffset(3)] public Byte Byte3;
            [FieldOffset(0)] public Int32 Word;
        }

        //Status読み出し処理
        public FTDI.FT_STATUS Read_STATUS(ref UInt32 mainS, ref UInt32 subS)
        {
            // Two 12-byte frames are built that differ only in the status address byte, 0x11 and
            // then 0x31. One 24-byte write therefore brings both replies back in a single read.
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            Byte[] LSI_Buffer = new Byte[1024];
            Int32 index = 0;
            UInt32 RxEvent = 0;

            //有効化
            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;
            //制御モード
            LSI_Buffer[index] = 0x35;
            index++;

            //イベント
            LSI_Buffer[index] = 0x02;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            //ステータスアドレス
            LSI_Buffer[index] = 0x11;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;

            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x08;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;


            //有効化
            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;
            //制御モード
            LSI_Buffer[index] = 0x35;
            index++;

            //イベント
            LSI_Buffer[index] = 0x02;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            //ステータスアドレス
            LSI_Buffer[index] = 0x31;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;

            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x08;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;


            // LSI_Read copies the reply over the start of LSI_Buffer, so the request bytes at
            // those positions are replaced and any bytes past the reply keep their request
            // contents.
            ftStatus = hFTDI.LSI_Write(LSI_Buffer, index);
            if (FTDI.FT_STATUS.FT_OK == ftStatus)
            {
                ftStatus = hFTDI.LSI_Read(ref LSI_Buffer,ref RxEvent);
            }
            // The first status value is in reply bytes 1 and 2 and the second in bytes 4 and 5,
            // low byte first: byte 1 = 0x34 and byte 2 = 0x12 give mainS 0x1234. These lines run
            // whether or not the transfer succeeded, so only an FT_OK return means that mainS and
            // subS came from the device.
            mainS = (UInt32)LSI_Buffer[2] * 256 + (UInt32)LSI_Buffer[1];
            subS = (UInt32)LSI_Buffer[5] * 256 + (UInt32)LSI_Buffer[4];

            return ftStatus;
        }


        //REG読み出しプリセットレジスタ処理
        public FTDI.FT_STATUS Read_REG(ref UInt32 REGX,Int32 comm)
        {
            // Sends one 15-byte frame whose fourth body byte is the register address. Only the low
            // 8 bits of comm reach the frame.
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            Byte[] LSI_Buffer = new Byte[1024];
            Int32 index = 0;
            UInt32 RxEvent = 0;

            //有効化
            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;
            //制御モード
            LSI_Buffer[index] = 0x35;
            index++;

            //読み出しレジスタで指定したアドレスのデータをリード
            LSI_Buffer[index] = 0x05;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x01;
            index++;
            LSI_Buffer[index] = (byte)comm;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;

            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x08;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;



            ftStatus = hFTDI.LSI_Write(LSI_Buffer, index);
            if (FTDI.FT_STATUS.FT_OK == ftStatus)
            {
                ftStatus = hFTDI.LSI_Read(ref LSI_Buffer,ref RxEvent);
            }
            // The 32-bit value sits in reply bytes 2 to 5, least significant first: 0x78, 0x56,
            // 0x34, 0x12 there give REGX 0x12345678. As in Read_STATUS, REGX is assigned even
            // after a failed transfer.
            REGX = LSI_Buffer[5] * 256u * 256u * 256u + LSI_Buffer[4] * 256u * 256u + LSI_Buffer[3] * 256u + LSI_Buffer[2];

            return ftStatus;
        }

        //REG総読み出しプリセットレジスタ処理
        public FTDI.FT_STATUS ReadAllData(ref int[] RegR,ref int[] ReadF,int MaxReg,int AllF,ref UInt32[] RegV_X)
        {
            // Slots 0 and 1 of RegV_X receive the two status words. Each slot i from 2 to MaxReg-1
            // receives the register at address RegR[i] when AllF is 1 or ReadF[i] is 1, and
            // unselected slots keep their old values. RegR, ReadF and RegV_X need at least MaxReg
            // entries. With MaxReg of 2 or less, only the status words are read.
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            Byte[] LSI_Buffer = new Byte[1024];
            Int32 index = 0;
            UInt32 RxEvent = 0;

            //ステータス読み出し
            for (int i = 0; i < 2; i++)
            {
                //有効化
                LSI_Buffer[index] = 0x80;
                index++;
                LSI_Buffer[index] = 0x00;
                index++;
                LSI_Buffer[index] = 0x0b;
                index++;
                //制御モード
                LSI_Buffer[index] = 0x35;
                index++;

                //イベント
                LSI_Buffer[index] = 0x02;
                index++;
                LSI_Buffer[index] = 0x00;
                index++;
                //ステータスアドレス
                if (0 == i)
                {
                    // With i = 0 this loop builds the same frame as Read_STATUS's first one, and
                    // with i = 1 its second.
                    LSI_Buffer[index] = 0x11;
                }
                else
                {
                    LSI_Buffer[index] = 0x31;
                }
                index++;
                LSI_Buffer[index] = 0x00;
                index++;
                LSI_Buffer[index] = 0x00;
                index++;

                LSI_Buffer[index] = 0x80;
                index++;
                LSI_Buffer[index] = 0x08;
                index++;
                LSI_Buffer[index] = 0x0b;
                index++;
            }

            //有効化
            for (int i = 2; i < MaxReg; i++)
            {
                // The request is 24 bytes of status plus 15 bytes per selected register, so at
                // most 66 registers fit in the 1024-byte buffer (24 + 66 × 15 = 1014). This
                // selection test must match the one in the decoding loop below, or the reply
                // offsets shift.
                if ((1 == AllF)||(1 == ReadF[i]))
                {
                    //有効化
                    LSI_Buffer[index] = 0x80;
                    index++;
                    LSI_Buffer[index] = 0x00;
                    index++;
                    LSI_Buffer[index] = 0x0b;
                    index++;
                    //制御モード
                    LSI_Buffer[index] = 0x35;
                    index++;

                    //読み出しレジスタで指定したアドレスのデータをリード
                    LSI_Buffer[index] = 0x05;
                    index++;
                    LSI_Buffer[index] = 0x00;
                    index++;
                    LSI_Buffer[index] = 0x01;
                    index++;
                    LSI_Buffer[index] = (byte)RegR[i];
                    index++;
                    LSI_Buffer[index] = 0x00;
                    index++;
                    LSI_Buffer[index] = 0x00;
                    index++;
                    LSI_Buffer[index] = 0x00;
                    index++;
                    LSI_Buffer[index] = 0x00;
                    index++;
                    
                    LSI_Buffer[index] = 0x80;
                    index++;
                    LSI_Buffer[index] = 0x08;
                    index++;
                    LSI_Buffer[index] = 0x0b;
                    index++;

                }
            }
            ftStatus = hFTDI.LSI_Write(LSI_Buffer, index);
            if (FTDI.FT_STATUS.FT_OK == ftStatus)
            {
                // Decoding follows any successful write, including when this read returns an
                // error, so RegV_X is valid only when FT_OK is returned.
                ftStatus = hFTDI.LSI_Read(ref LSI_Buffer,ref RxEvent);

                RegV_X[0] = (UInt32)LSI_Buffer[2] * 256 + (UInt32)LSI_Buffer[1];
                RegV_X[1] = (UInt32)LSI_Buffer[5] * 256 + (UInt32)LSI_Buffer[4];

                // The two status replies fill the first 6 reply bytes, and each register reply
                // takes 6 more with its value starting 2 bytes in. So the first selected register
                // is read from bytes 8 to 11, the second from 14 to 17, and the third from 20 to
                // 23.
                Int32 idx = 8;
                for (int i = 2; i < MaxReg; i++)
                {
                    if ((1 == AllF)||(1 == ReadF[i]))
                    {
                        RegV_X[i] = LSI_Buffer[idx + 3] * 256u * 256u * 256u + LSI_Buffer[idx + 2] * 256u * 256u + LSI_Buffer[idx + 1] * 256u + LSI_Buffer[idx]; ;
                        idx = idx + 6;
                    }
                }

            }
            
            return ftStatus;
        }




        //REG書き込みプリセット処理
        public FTDI.FT_STATUS Write_REG(Int32 RegD,Byte Jsc,Byte comm)
        {
            // Sends one 15-byte frame: mode 0x11, command 0x05 with Jsc and the address comm, then
            // the four bytes of RegD, least significant first, through TBytes. Nothing is read
            // back, so the returned status only reports the USB write.
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            Byte[] LSI_Buffer = new Byte[1024];
            Int32 index = 0;
            TBytes REGV;
            REGV = default(TBytes);
            REGV.Word=RegD;

            //有効化
            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;
            //制御モード
            LSI_Buffer[index] = 0x11;
            index++;

            //書き込みレジスタで指定したアドレスにデータを設定し、書き込む
            LSI_Buffer[index] = 0x05;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = Jsc;
            index++;
            LSI_Buffer[index] = comm;
            index++;

            LSI_Buffer[index] = REGV.Byte0;
            index++;
            LSI_Buffer[index] = REGV.Byte1;
            index++;
            LSI_Buffer[index] = REGV.Byte2;
            index++;
            LSI_Buffer[index] = REGV.Byte3;
            index++;

            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x08;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;


            ftStatus = hFTDI.LSI_Write(LSI_Buffer, index);

            return ftStatus;
        }


        //REG書き込みプリセット処理のバッファ書き込み版
        public void Write_REG_PileUp(UInt32 RegD,Byte Jsc,Byte comm,ref int index)
        {
            // Appends to PileUpBuffer the same 15 bytes that Write_REG would send, starting at
            // index and leaving index 15 higher. Nothing reaches the device until SendUsb, and
            // callers must stop before index + 15 exceeds 1024.
            TBytes REGV;
            REGV = default(TBytes);
            // In an unchecked context the cast keeps the bit pattern, so 0x80001D40 splits into
            // 0x40, 0x1D, 0x00, 0x80, exactly as in Write_REG.
            REGV.Word = (Int32)RegD;

            //有効化
            PileUpBuffer[index] = 0x80;
            index++;
            PileUpBuffer[index] = 0x00;
            index++;
            PileUpBuffer[index] = 0x0b;
            index++;
            //制御モード
            PileUpBuffer[index] = 0x11;
            index++;

            //書き込みレジスタで指定したアドレスにデータを設定し、書き込む
            PileUpBuffer[index] = 0x05;
            index++;
            PileUpBuffer[index] = 0x00;
            index++;
            PileUpBuffer[index] = Jsc;
            index++;
            PileUpBuffer[index] = comm;
            index++;

            PileUpBuffer[index] = REGV.Byte0;
            index++;
            PileUpBuffer[index] = REGV.Byte1;
            index++;
            PileUpBuffer[index] = REGV.Byte2;
            index++;
            PileUpBuffer[index] = REGV.Byte3;
            index++;

            PileUpBuffer[index] = 0x80;
            index++;
            PileUpBuffer[index] = 0x08;
            index++;
            PileUpBuffer[index] = 0x0b;
            index++;

        }

        //COM書き込みプリセット処理
        public FTDI.FT_STATUS Write_COM(Byte Jsc,Byte comm)
        {
            // Sends an 11-byte frame in which the 0x01 command is followed only by Jsc and comm,
            // with no data bytes and no reply read.
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            Byte[] LSI_Buffer = new Byte[1024];
            Int32 index = 0;

            //有効化
            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;
            //制御モード
            LSI_Buffer[index] = 0x11;
            index++;

            //書き込みレジスタで指定したアドレスにデータを設定し、書き込む
            LSI_Buffer[index] = 0x01;
            index++;
            LSI_Buffer[index] = 0x00;
            index++;
            LSI_Buffer[index] = Jsc;
            index++;
            LSI_Buffer[index] = comm;
            index++;

            LSI_Buffer[index] = 0x80;
            index++;
            LSI_Buffer[index] = 0x08;
            index++;
            LSI_Buffer[index] = 0x0b;
            index++;


            ftStatus = hFTDI.LSI_Write(LSI_Buffer, index);

            return ftStatus;
        }


        //COM書き込みプリセット処理のバッファ書き込み版
        public void Write_COM_PileUp(Byte Jsc,Byte comm,ref int index)
        {

            //有効化
            PileUpBuffer[index] = 0x80;
            // Appends the same 11 bytes that Write_COM would send, starting at index, which ends
            // 11 higher.
            index++;
            PileUpBuffer[index] = 0x00;
            index++;
            PileUpBuffer[index] = 0x0b;
            index++;
            //制御モード
            PileUpBuffer[index] = 0x11;
            index++;

            //書き込みレジスタで指定したアドレスにデータを設定し、書き込む
            PileUpBuffer[index] = 0x01;
            index++;
            PileUpBuffer[index] = 0x00;
            index++;
            PileUpBuffer[index] = Jsc;
            index++;
            PileUpBuffer[index] = comm;
            index++;

            PileUpBuffer[index] = 0x80;
            index++;
            PileUpBuffer[index] = 0x08;
            index++;
            PileUpBuffer[index] = 0x0b;
            index++;
        }
        //バッファ書き込みUSB送信処理
        public FTDI.FT_STATUS SendUsb(ref int index)
        {
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            // With index 0 nothing is sent and FT_OK is returned. Otherwise the first index bytes
            // of PileUpBuffer go out in one write and index returns to 0 whatever the status, so
            // frames from a failed send are not resent.
            if (index > 0)
            {
                ftStatus = hFTDI.LSI_Write(PileUpBuffer, index);
                index = 0;
            }
            return ftStatus;
        }

        //初期化処理サブルーチン
        public FTDI.FT_STATUS InitPCL6115STK_sub(Byte com,UInt32 data)
        {
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            // Jsc is fixed at 0. The UInt32 data is cast to Int32, which keeps its bits in an
            // unchecked context.
            ftStatus = Write_REG((Int32)data, 0x00, com);

            return ftStatus;
        }

        //初期化処理
        public FTDI.FT_STATUS InitPCL6115STK()
        {
            Int32 index;
            // The two register writes below go out at once, and their statuses are discarded; only
            // the status of the batched send is returned. The addresses 0x9c and 0x9d equal WRENV1
            // and WRENV2.
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            //RENV1->2
            InitPCL6115STK_sub(0x9c, 2);
            //RENV2
            InitPCL6115STK_sub(0x9d, 0x80001d40);

            //各事象の割込み禁止解除
            index = 0;
            // Five 11-byte command frames with Jsc 1 are piled from index 0, so SendUsb sends 55
            // bytes in one write. Anything left in PileUpBuffer from an earlier unsent batch is
            // overwritten.
            Write_COM_PileUp(0x01, 0x13, ref index);
            Write_COM_PileUp(0x01, 0x14, ref index);
            Write_COM_PileUp(0x01, 0x15, ref index);
            Write_COM_PileUp(0x01, 0x16, ref index);
            Write_COM_PileUp(0x01, 0x17, ref index);
            ftStatus = SendUsb(ref index);
            return ftStatus;
        }

    }
}
