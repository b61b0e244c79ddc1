/*
 * Keeps eight X/Y mark positions in a shared instance, Inst. It is read from MarkPosPara.of on
 * first class use and on OnReadFile through ObserverReadFile. Write2File copies new positions into
 * Inst and serializes it back.
 */
using System;
using System.Collections.Generic;
using EMLoggerOp;
using EMUtils;
using System.IO;
using System.Windows.Forms;

namespace SelmeVio
{
    /// <summary>
    /// 标记位置参数类
    /// </summary>
    public class MarkPosPara:ObserverReadFile
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so this default
        /// instance exists and is then replaced if the file loads.
        /// </summary>
        public static MarkPosPara Inst = new MarkPosPara();

        /// <summary>
        /// Default length is eight. A loaded file can change the array lengths.
        /// </summary>
        public double[] XPos = new double[] { 100, 100, 100, 100, 100, 100, 100, 100 };
        public double[] YPos = new double[] { 100, 100, 100, 100, 100, 100, 100, 100 };

        /// <summary>
        /// 标记位置参数文件
        /// </summary>
        private static string strFilePath;

        /// <summary>
        /// Taken only by Write2File. Reads do not lock.
        /// </summary>
        public static object LockObj;

        /// <summary>
        /// 构造函数
        /// </summary>
        static MarkPosPara()
        {
            strFilePath = Application.StartupPath + "\\" + "MachineConfigParamters" +"\\" + "MarkPosPara.of";

            LockObj = new object();
            ReadMarkPosParFromXML();
        }

        //观察者 触发函数
        public void OnReadFile()
        {
            ReadMarkPosParFromXML();
        }

        /// <summary>
        /// 保存参数到文件
        /// </summary>
        public static void Write2File(List<double> XPosArr, List<double> YPosArr)
        {
            lock (LockObj)
            {
                try
                {
                    // Copies as many entries as XPosArr holds and indexes YPosArr with the same i.
                    // Entries past that count keep their old values. An index out of range in any
                    // of the three arrays throws; the catch logs it, leaving earlier entries
                    // copied and the file unwritten.
                    for (int i = 0; i < XPosArr.Count; i++)
                    {
                        Inst.XPos[i] = XPosArr[i];
                        Inst.YPos[i] = YPosArr[i];
                    }

                    // Serializes the whole instance, including any entries not passed in.
                    EMXMLConfig.WriteXMLFile<MarkPosPara>(strFilePath, Inst);
                }
                catch (Exception ex)
                {
                    EMLogger.LogException(ex.Message + "==>" + strFilePath, true);
                }
            }

        }

        /// <summary>
        /// 从XML文件读入标记位置参数
        /// </summary>
        public static void ReadMarkPosParFromXML()
        {
            try
            {
                if (File.Exists(strFilePath))
                {
                    // Replaces Inst. Holders of the old reference keep seeing the previous arrays.
                    Inst = EMXMLConfig.ReadXMLFile<MarkPosPara>(strFilePath);
                }
            }
            catch (Exception ex)
            {
                // Rethrown wrapped. During the static constructor this surfaces as a
                // TypeInitializationException.
                throw new Exception("MarkPosPar.ReadMarkPosParFromXML:" + ex.Message);
            }
        }
    }

}
