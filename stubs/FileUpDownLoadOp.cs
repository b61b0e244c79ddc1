// 替代品(stand-in): 厂家 EMUtils._02_FileOp.Ext.FileUpDownLoadOp 的替代。
// Linux CNC 控制器是一台设备, 这里不连接它: 文件拷贝到代表控制器磁盘的文件夹下的 linuxPath,
// 该文件夹由环境变量 SELMEVIO_CONTROLLER_DIR 指定, 默认为启动目录旁边的 LinuxController 文件夹。
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using EMLoggerOp;

namespace EMUtils._02_FileOp.Ext
{
    public class FileUpDownLoadOp
    {
        public static FileUpDownLoadOp Instance = new FileUpDownLoadOp();

        /// <summary>
        /// 代表控制器磁盘的文件夹
        /// </summary>
        private string ControllerRoot
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("SELMEVIO_CONTROLLER_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Path.GetDirectoryName(Application.StartupPath.TrimEnd('/', '\\')), "LinuxController");
                }
                return dir;
            }
        }

        /// <summary>
        /// 本地备份文件夹
        /// </summary>
        private string LocalBackupFolder = Path.Combine(Application.StartupPath, "LinuxBK");

        /// <summary>
        /// 本进程放到控制器上的文件(控制器一侧的路径)
        /// </summary>
        public List<string> PutFiles = new List<string>();

        /// <summary>
        /// 把本地文件放到控制器的linuxPath, 并在本地保留名为backupName的备份; 本地文件不存在时返回false
        /// </summary>
        public bool PutFileToLinuxAndLocalBK(string localFile, string backupName, string linuxPath)
        {
            if (!File.Exists(localFile))
            {
                EMLogger.LogException("PutFileToLinuxAndLocalBK: 本地文件不存在==>" + localFile, true);
                return false;
            }
            string target = Path.Combine(ControllerRoot, linuxPath.TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(localFile, target, true);
            PutFiles.Add(target);

            Directory.CreateDirectory(LocalBackupFolder);
            File.Copy(localFile, Path.Combine(LocalBackupFolder, backupName), true);
            return true;
        }
    }
}
