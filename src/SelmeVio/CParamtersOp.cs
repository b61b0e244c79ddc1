/*
 * Writes configuration objects to local files and INI form, then uploads those files and two
 * compensation files, with a local backup, to their remote paths. Uploads stop at the first one
 * that reports failure. An exception shows an error dialog instead of propagating.
 */
using EMUtils;
using EMUtils._02_FileOp.Ext;
using System;
using System.Windows.Forms;

namespace SelmeVio
{
    public class CParamtersOp
    {
        public static string strUserParamtersPath = Application.StartupPath + "\\MachineConfigParamters\\";
        /// <summary>
        /// 参数下载代理
        /// </summary>
        public static void WriteParaByDLL()
        {
            // The local files must be written before DownCncAndNCCfgFile runs, because the upload
            // reads them from disk.
            WriteIni.XYZABConfig.Write2File();
            WriteIni.XYZABConfig.Write2Ini();

            ManagerNcAxisConfig.Write2File();
            ManagerNcAxisConfig.Write2Ini();
            DownCncAndNCCfgFile();
        }



        public static void DownCncAndNCCfgFile()
        {
            try
            {
                string filePathReal = WriteIni.XYZABConfig.strCncConfigIniPath;
                // Order matters: a false return silently skips every later upload, so the
                // compensation files are sent only when both config files succeed.
                if (!FileUpDownLoadOp.Instance.PutFileToLinuxAndLocalBK(filePathReal, "CncConfig.of", PathManager.inst.strFtpParamterFile))
                {
                    return;
                }
                // The NC config target is reset to this fixed remote path on every call,
                // overwriting whatever PathManager held before.
                PathManager.inst.strFtpNCParamterFile = "/home/galtero/SolsaRex/config/Default/NcConfig.ini";
                filePathReal = ManagerNcAxisConfig.strNcConfigIniPath;
                if (!FileUpDownLoadOp.Instance.PutFileToLinuxAndLocalBK(filePathReal, "NcConfig.of", PathManager.inst.strFtpNCParamterFile))
                {
                    return;
                }
                // strUserParamtersPath ends with a backslash, so file names are appended to it
                // directly.
                filePathReal = strUserParamtersPath + "XCompenFile.ini";
                if (!FileUpDownLoadOp.Instance.PutFileToLinuxAndLocalBK(filePathReal, "XCompenFile.ini", PathManager.inst.strXAxisCompenFile))
                {
                    return;
                }
                filePathReal = strUserParamtersPath + "YCompenFile.ini";
                if (!FileUpDownLoadOp.Instance.PutFileToLinuxAndLocalBK(filePathReal, "YCompenFile.ini", PathManager.inst.strYAxisCompenFile))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                EMMsg.ShowError(ex.ToString() + "  Form_Messagebox.轴参数文件下发失败", "Error");
            }
        }
    }
}
