/*
 * Sends text receipts and raw control byte sequences to the parallel port that CreateFile opens
 * under the name held in m_LPTn. PrintDataSet opens the port through OpenPrinter, writes fixed
 * label lines with dictionary values through WriteSW and closes the port through ClosePrinter. The
 * m_sw and m_fs fields carry the open port between those three calls. PrintESC opens its own
 * handle and writes bytes to the stream directly, without the writer.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;

namespace JiGuang.PersonalEdition.UC
{
    /// <summary>
    /// 消费打印类
    /// </summary>
    public class ClsPrintLPT
    {
        #region Win32 API 相应常数定义
        /// <summary>
        /// These access flags are combined in CreateFile so the port handle can be both read and
        /// written; OPEN_EXISTING makes the call fail instead of creating anything when the device
        /// is absent.
        /// </summary>
        private const UInt32 GENERIC_WRITE = 0x40000000;
        private const UInt32 GENERIC_READ = 0x80000000;
        private const int OPEN_EXISTING = 3;
        #endregion Win32 API 相应常数定义
        #region DllImport
        [DllImport("kernel32.dll", EntryPoint = "CreateFile", CharSet = CharSet.Auto)]
        static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode, int lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);
        #endregion DllImport

        /// <summary>
        /// Handle, stream and writer are replaced on every open and are usable only after a
        /// successful open within the same print call.
        /// </summary>
        private IntPtr m_intPtr;
        private FileStream m_fs;
        private StreamWriter m_sw;
        private string m_LPTn;
        //*****************************************************   
        //构造函数   
        //--------------------------------------------------------
        public ClsPrintLPT()
        {
            // Both print paths pass this device name to CreateFile.
            m_LPTn = "lPt1";
        } //ClsPrintLPT() 构造函数*end*
        //****************************************************************   
        //函数名：  OpenPrinter()   
        //功能：    打开LPT口   
        //返回值：  TRUE -- 成功 FALSE -- 不成功
        //----------------------------------------------------------------
        private bool OpenPrinter()
        {
            // Share mode 0 requests exclusive access, so the call fails while another handle holds
            // the port; a return of -1 is the invalid-handle value tested next.
            m_intPtr = CreateFile(m_LPTn, GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
            if (m_intPtr.ToInt32() == -1)//打开失败
            { MessageBox.Show("不能打开打印口，请检查打印机是否与计算机连好！", "接口调用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return false; }
            else
            {
                // The FileStream takes over the raw handle, so closing the stream also closes the
                // port handle.
                m_fs = new FileStream(m_intPtr, FileAccess.ReadWrite);
                // Text is encoded with the system's default ANSI code page before it reaches the
                // printer.
                m_sw = new StreamWriter(m_fs, System.Text.Encoding.Default);
                return true;
            }
        }//OpenPrinter() 函数*end*
        //*******************************************************************   
        //函数名： WriteSW()   
        //功能：   往打印口写信息     
        //--------------------------------------------------------------------
        private void WriteSW(string sInfo)
        {
            // WriteLine appends Environment.NewLine, so a caller that also adds "\n" gets an extra
            // line feed after that line; m_sw is null unless OpenPrinter has succeeded first.
            m_sw.WriteLine(sInfo);
        } //WriteSW() 函数*end*
        //*********************************************************************   
        //函数名： ClosePrinter()   
        //功能：   关闭打印口     
        //---------------------------------------------------------------------
        private void ClosePrinter()
        {
            // Closing the writer flushes buffered text to the port and also closes the underlying
            // stream, so the following stream close has nothing left to release.
            m_sw.Close();
            m_fs.Close();
        } //ClosePrinter() 函数*end*
        //****************************************************************************   
        //函数名：  PrintDataSet   
        //功能：    打印消费小票       
        //---------------------------------------------------------------------------
        public bool PrintDataSet(Dictionary<string,string> dic)
        {
            // Any exception, such as a KeyNotFoundException when dic lacks one of the six keys
            // read below, becomes a false return.
            try
            {
                // When the port cannot be opened nothing is printed and the method returns false;
                // a port opened here is closed by this call, also when writing fails.
                if (OpenPrinter())
                {
                    try
                    {
                        WriteSW(@"------------------------------------------" + "\n");
                        WriteSW(@"          易记发票     消费管理系统" + "\n");
                        // Each value follows a fixed-width label: with dic["mac_num"] = "A01" the
                        // label, its padding spaces and A01 print on one line. Lines written
                        // before a missing key are still flushed when ClosePrinter runs.
                        WriteSW(@"机器编号:                      " + dic["mac_num"]);
                        WriteSW(@"记录类型:                      " + dic["m_type"]);
                        WriteSW(@"交易流水:                      " + dic["order_num"]);
                        WriteSW(@"店铺名:                        " + dic["store_name"]);
                        WriteSW(@"交易日期:                      " + dic["order_date"]);
                        WriteSW(@"消费品名:                      " + dic["goods_name"]);
                        WriteSW(@"------------------------------------------");
                    }
                    finally
                    {
                        ClosePrinter();
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #region 打印命令
        //****************************************************************************   
        //函数名：  PrintESC()   
        //功能：    发送打印机控制命令       
        //---------------------------------------------------------------------------
        public void PrintESC(int iSelect)
        {
            String Buf;

            //*****************************************************   
            //创建句柄   
            //--------------------------------------------------------
            m_intPtr = CreateFile(m_LPTn, GENERIC_READ | GENERIC_WRITE, 0, 0, OPEN_EXISTING, 0, 0);
            // The open and its failure handling match OpenPrinter, but no StreamWriter is created
            // because bytes are written to the stream directly.
            if (m_intPtr.ToInt32() == -1)//打开失败
            { MessageBox.Show("不能打开打印口，请检查打印机是否与计算机连好！", "接口调用", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }
            else
                m_fs = new FileStream(m_intPtr, FileAccess.ReadWrite);

            // Cases 0 and 1 build different command strings; 2 and every other value send the same
            // one.
            switch (iSelect)
            {
                case (0):
                    Buf = (char)27 + "@" + (char)27 + "j" + (char)0xff + (char)27 + "j" + (char)0x7d;
                    break;
                case (1):
                    Buf = (char)27 + "@" + (char)27 + "J" + (char)0xff;
                    break;
                case (2):
                    Buf = (char)27 + "@" + (char)12;
                    break;
                default:
                    Buf = (char)27 + "@" + (char)12;
                    break;
            }
            // The buffer is always 80 bytes and all 80 are written: the command bytes come first
            // and the rest stay zero, so case 2 sends 3 command bytes followed by 77 zeros. A
            // command must fit in 80 characters, and each byte cast keeps only the low 8 bits,
            // which is enough because every character here is at most 0xff.
            Byte[] byteBuf = new Byte[80];
            for (int i = 0; i < Buf.Length; i++)
                byteBuf[i] = (byte)Buf[i];
            try
            {
                m_fs.Write(byteBuf, 0, byteBuf.Length);
            }
            finally
            {
                // Closing the FileStream releases the port handle opened above, also when the write fails.
                m_fs.Close();
            }
        }//PrintESC() 函数*end* 
        #endregion 打印命令
    }
}
