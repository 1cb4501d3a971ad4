// Stand-in for FTD2XX_NET, the managed wrapper of the USB bridge driver, and for the PCL6115
// board behind the bridge. Neither the driver nor the board can be had here, so this plain
// stand-in keeps the controller's 32-bit registers in memory and answers the byte stream that
// accessPCL builds. Only the members that clsFTDI calls are here.
using System;
using System.Collections.Generic;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_OTHER_ERROR = 18
        }

        // Main status of a stopped axis: the low four bits are 8.
        const uint MainStatusStopped = 0x0008;
        const byte PresetPulse = 0x80;
        const byte Counter = 0xA3;

        readonly Dictionary<byte, uint> registers = new Dictionary<byte, uint>();
        readonly Queue<byte> rxQueue = new Queue<byte>();

        public bool IsOpen { get; private set; }

        public FT_STATUS OpenByDescription(string description)
        {
            IsOpen = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            IsOpen = false;
            rxQueue.Clear();
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS ResetDevice()
        {
            return Status();
        }

        public FT_STATUS SetTimeouts(uint readTimeout, uint writeTimeout)
        {
            return Status();
        }

        public FT_STATUS SetBitMode(byte mask, byte mode)
        {
            return Status();
        }

        public FT_STATUS GetRxBytesAvailable(ref uint rxQueueBytes)
        {
            rxQueueBytes = (uint)rxQueue.Count;
            return Status();
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            while (numBytesRead < numBytesToRead && rxQueue.Count > 0)
            {
                dataBuffer[numBytesRead++] = rxQueue.Dequeue();
            }
            return Status();
        }

        /// <summary>
        /// Takes set-up commands (0x80, 0x86: 3 bytes), write transfers (0x11) and read-write
        /// transfers (0x35). A transfer is followed by a two-byte length n-1 and n payload bytes.
        /// </summary>
        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            if (!IsOpen)
            {
                return FT_STATUS.FT_OTHER_ERROR;
            }
            int i = 0;
            while (i < numBytesToWrite)
            {
                byte op = dataBuffer[i];
                if (op == 0x11 || op == 0x35)
                {
                    int n = dataBuffer[i + 1] + dataBuffer[i + 2] * 256 + 1;
                    byte[] payload = new byte[n];
                    Array.Copy(dataBuffer, i + 3, payload, 0, n);
                    if (op == 0x11)
                    {
                        WriteTransfer(payload);
                    }
                    else
                    {
                        ReadWriteTransfer(payload);
                    }
                    i += 3 + n;
                }
                else
                {
                    i += 3;
                }
            }
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        void WriteTransfer(byte[] p)
        {
            if (p.Length == 6)
            {
                registers[p[1]] = BitConverter.ToUInt32(p, 2);
            }
            else if (p.Length == 2 && p[1] >= 0x50 && p[1] <= 0x53)
            {
                // A start command moves the axis by the preset pulse amount, which is signed.
                registers[Counter] = (uint)((int)Register(Counter) + (int)Register(PresetPulse));
            }
        }

        void ReadWriteTransfer(byte[] p)
        {
            byte[] reply = new byte[p.Length];
            if (p[0] == 0x01 && p.Length == 6)
            {
                BitConverter.GetBytes(Register((byte)(p[1] - 0x40))).CopyTo(reply, 2);
            }
            else if (p[0] == 0x11)
            {
                reply[1] = (byte)MainStatusStopped;
            }
            foreach (byte b in reply)
            {
                rxQueue.Enqueue(b);
            }
        }

        uint Register(byte code)
        {
            uint value;
            registers.TryGetValue(code, out value);
            return value;
        }

        FT_STATUS Status()
        {
            return IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_OTHER_ERROR;
        }
    }
}
