/*
 * Runs the parameter write once, then prints both ini file paths and each PutFiles entry to the
 * console.
 */
using System;
using EMUtils._02_FileOp.Ext;
using SelmeVio.WriteIni;

namespace SelmeVio.Example
{
    /// <summary>
    /// HMI的参数下载: 各参数类首次使用时读入启动目录下 MachineConfigParamters/*.of, 然后下载
    /// </summary>
    class Program
    {
        static void Main()
        {
            CParamtersOp.WriteParaByDLL();

            Console.WriteLine("CncConfig.ini: " + XYZABConfig.strCncConfigIniPath);
            Console.WriteLine("NcConfig.ini:  " + ManagerNcAxisConfig.strNcConfigIniPath);
            // PutFiles is read only after WriteParaByDLL returns, so this prints the list as it
            // stands after the write.
            foreach (string file in FileUpDownLoadOp.Instance.PutFiles)
            {
                Console.WriteLine("controller:    " + file);
            }
        }
    }
}
