/*
 * Gives each test empty working folders under the start directory. It also provides helpers for
 * writing input files, reading ini files, counting log lines and re-running static initializers.
 * Parallel runs are turned off because the tests share these folders and static state.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using IniParser;
using IniParser.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelmeVio.Tests
{
    /// <summary>
    /// 每个测试开始时清空启动目录下本库的文件夹, 测试自己写它要读的文件
    /// </summary>
    public abstract class StartupFolderTest
    {
        protected static readonly string Startup = Application.StartupPath;
        /// <summary>
        /// This path is rooted, so Path.Combine(Startup, dir) in the cleanup loop leaves it
        /// unchanged and it is deleted as well.
        /// </summary>
        protected static readonly string ControllerDir = Path.Combine(Path.GetTempPath(), "SelmeVioController");

        protected StartupFolderTest()
        {
            foreach (string dir in new[] { "MachineConfigParamters", "System", "BreakTask", "DefultBreakTask", "PowerOFFBreakTask", "DeflutMachineConfigParamters", "LinuxBK", ControllerDir })
            {
                string path = Path.Combine(Startup, dir);
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
            }
            Environment.SetEnvironmentVariable("SELMEVIO_CONTROLLER_DIR", ControllerDir);
        }

        protected static string Config(string name) => Path.Combine(Startup, "MachineConfigParamters", name);

        protected static void WriteFile(string path, string text)
        {
            // Parent folders are created because the constructor may have just deleted them.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        protected static int LogLines()
        {
            string log = Path.Combine(Startup, "EMLogger.log");
            // A missing log counts as zero lines.
            return File.Exists(log) ? File.ReadAllLines(log).Length : 0;
        }

        protected static IniData ReadIni(string path) => new FileIniDataParser().ReadFile(path, Encoding.UTF8);

        /// <summary>
        /// 重新执行静态构造, 让只在首次使用时读文件的类再读一次
        /// </summary>
        protected static void Reload(Type type) => type.TypeInitializer.Invoke(null, null);
    }
}
