/*
 * Wraps one static FTD2XX handle that every instance shares. LSI_Open picks a device by
 * description and sets it up, LSI_Write and LSI_Read move raw bytes, and LSI_Close releases the
 * handle. Callers must open the device before writing or reading, and each read gathers whatever
 * the device queues after the preceding write. LSI_Write turns short writes into errors, and
 * LSI_Read does the same for missing replies. Failures are written to the debug output and
 * returned as FT_STATUS values.
 */
using System;
using System.Threading;
using FTD2XX_NET;
using System.Diagnostics;

namespace PCL6115_EV2
{
    class clsFTDI
    {
        //FTDIクラスを用いて、デバイスを制御する
        public static FTDI ftHandle = new FTDI();

        /// <summary>
        /// Opens the first device whose description matches, resets it, sets timeouts, switches the
        /// bit mode and enables MPSSE. After any failed step, the handle is closed again.
        /// </summary>
        public FTDI.FT_STATUS LSI_Open(string description)
        {
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
            //FTDIのデバイスを選択
            ftStatus = ftHandle.OpenByDescription(description);

            // When the handle did not open, the status from OpenByDescription is returned as is,
            // and nothing needs closing.
            if (false == ftHandle.IsOpen)
            {
                Debug.WriteLine("Error: FTDI.penByDescription! [ " + ftStatus.ToString() + " ]");
                return ftStatus;
            }

            ftStatus = ftHandle.ResetDevice();
            if (FTDI.FT_STATUS.FT_OK != ftStatus)
            {
                Debug.WriteLine("Error: FTDI.ResetDevice! [ " + ftStatus.ToString() + " ]");
                ftHandle.Close();
                return ftStatus;
            }

            //タイムアウトの設定を行う（単位はms）
            UInt32 read_timeout = 1000;
            UInt32 write_timeout = 1000;
            // Every later Read or Write on the handle gives up after 1000 ms.
            ftStatus = ftHandle.SetTimeouts(read_timeout, write_timeout);
            if (FTDI.FT_STATUS.FT_OK != ftStatus)
            {
                Debug.WriteLine("Error: FTDI.SetTimeouts! [ " + ftStatus.ToString() + " ]");
                ftHandle.Close();
                return ftStatus;
            }

            //FT2232HMode設定
            Byte ucMask = 0x00;
            Byte ucMode = 0x02;
            ftStatus = ftHandle.SetBitMode(ucMask, ucMode);
            if (FTDI.FT_STATUS.FT_OK != ftStatus)
            {
                Debug.WriteLine("Error: FTDI.SetBitMode! [ " + ftStatus.ToString() + " ]");
                ftHandle.Close();
                return ftStatus;
            }

            //MPSSE mode (MPSSEのenable)
            UInt32 numBytesToWrite = 3;
            UInt32 numBytesWritten = 0;
            Byte[] dataBuffer = { 0x86, 0x02, 0x00 };
            ftStatus = ftHandle.Write(dataBuffer,(int)numBytesToWrite,ref numBytesWritten);
            if (FTDI.FT_STATUS.FT_OK != ftStatus)
            {
                Debug.WriteLine("Error: FTDI.Write! [ " + ftStatus.ToString() + " ]");
                ftHandle.Close();
                return ftStatus;
            }

            return ftStatus;
        }

        //終了処理                                                    
        public FTDI.FT_STATUS LSI_Close()
        {
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;

            // Close's status is returned on both paths; the IsOpen check only decides whether an
            // error line is logged.
            ftStatus = ftHandle.Close();
            if (true == ftHandle.IsOpen)
            {
                Debug.WriteLine("Error: FTDI.Close! [" + ftStatus.ToString() + "]");
                return ftStatus;
            }

            return ftStatus;
        }


        //USBデータライト処理
        public FTDI.FT_STATUS LSI_Write(Byte[] dataBuffer, Int32 numBytesToWrite)
        {

            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
            UInt32 numBytesWritten = 0;
            // A short write returns FT_OTHER_ERROR even though the library reported FT_OK, so
            // callers see a failure in both cases.
            ftStatus = ftHandle.Write(dataBuffer, numBytesToWrite, ref numBytesWritten);
            if (FTDI.FT_STATUS.FT_OK != ftStatus)
            {
                Debug.WriteLine("Error: FTDI.Write! [ " + ftStatus.ToString() + " ]");
                return ftStatus;
            }
            if (numBytesToWrite != numBytesWritten)
            {
                Debug.WriteLine("Error: FTDI.Write! [ numBytesToWrite: " + numBytesToWrite.ToString() + " /= numBytesWritten: " + numBytesWritten.ToString() + " ]");
                return FTDI.FT_STATUS.FT_OTHER_ERROR;
            }

            return ftStatus;
        }

        //USBデータリード処理
        public FTDI.FT_STATUS LSI_Read(ref Byte[] dataBuffer,ref UInt32 numBytesRead)
        {

            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
            UInt32 numBytesAvailable = 0;

            //RX_FIFO内のデータ量を確認して、受信可能となるまでループ
            UInt32 preBytesAvailable = 0;
            // Polls every 10 ms until the pending byte count is nonzero and unchanged since the
            // previous poll, meaning the reply has stopped growing. With no reply after 100 polls
            // (the 1000 ms read timeout set at open), it returns an error.
            int emptyPolls = 0;
            do
            {
                Thread.Sleep(10);
                preBytesAvailable = numBytesAvailable;
                ftStatus = ftHandle.GetRxBytesAvailable(ref numBytesAvailable);
                if (FTDI.FT_STATUS.FT_OK != ftStatus)
                {
                    Debug.WriteLine("Error: FTDI.GetRxBytesAvailable! [" + ftStatus.ToString() + "]");
                    return ftStatus;
                }
            } while ((preBytesAvailable != numBytesAvailable) || (0 == numBytesAvailable && ++emptyPolls < 100));
            if (0 == numBytesAvailable)
            {
                Debug.WriteLine("Error: FTDI.GetRxBytesAvailable! [ no reply ]");
                return FTDI.FT_STATUS.FT_OTHER_ERROR;
            }


            //RX_FIFO内のデータが全部送られるまで送り続ける
            // Each pass reads into pass and is appended to dataBuffer after the earlier passes;
            // numBytesRead ends as the total.
            Byte[] pass = new Byte[dataBuffer.Length];
            // The reply gathered so far goes to the start of dataBuffer, overwriting whatever the
            // caller left there.
            UInt32 total = 0;
            do
            {
                // Sleep(0) only yields the thread. The loop keeps reading for as long as the queue
                // still reports bytes after a pass.
                Thread.Sleep(0);
                preBytesAvailable = numBytesAvailable;
                // Each pass requests the count seen before it. numBytesRead first receives that
                // pass's count and is then replaced with the running total.
                ftStatus = ftHandle.Read(pass, preBytesAvailable, ref numBytesRead);
                if (FTDI.FT_STATUS.FT_OK != ftStatus)
                {
                    Debug.WriteLine("Error: FTDI.Read! [" + ftStatus.ToString() + "]");
                    return ftStatus;
                }
                // The whole reply must fit in dataBuffer. With the 1024-byte buffers that
                // accessPCL passes, a total above 1024 makes Array.Copy throw.
                Array.Copy(pass, 0, dataBuffer, total, numBytesRead);
                total += numBytesRead;
                numBytesRead = total;
                ftStatus = ftHandle.GetRxBytesAvailable(ref numBytesAvailable);
                if (FTDI.FT_STATUS.FT_OK != ftStatus)
                {
                    Debug.WriteLine("Error: FTDI.GetRxBytesAvailable! [" + ftStatus.ToString() + "]");
                    return ftStatus;
                }
            } while (numBytesAvailable != 0);

            return ftStatus;
        }
    }
}
