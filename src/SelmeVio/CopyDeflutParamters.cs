/*
 * Merges one folder tree into another without overwriting anything: missing files are copied and
 * subfolders are merged recursively.
 */
using System;
using System.Windows.Forms;

namespace SelmeVio
{
    public class CopyDeflutParamters
    {
        /// <summary>
        /// 将工艺文件里面不存在的文件拷贝到工艺文件中
        /// </summary>
        /// <param name="sourceFolder"></param>
        /// <param name="destFolder"></param>
        public static void CopyFolder2(string sourceFolder, string destFolder)
        {
            try
            {
                if (!System.IO.Directory.Exists(destFolder))
                {
                    System.IO.Directory.CreateDirectory(destFolder);
                }
                // Returns both files and subfolders. For example, merging a source holding a.txt
                // and sub\b.txt into a destination that already has a.txt copies only sub\b.txt.
                string[] files = System.IO.Directory.GetFileSystemEntries(sourceFolder);
                foreach (string file in files)
                {
                    // Create destination path
                    string dest = System.IO.Path.Combine(destFolder, System.IO.Path.GetFileName(file));
                    if (System.IO.Directory.Exists(file))
                    {
                        // Each recursive call has its own catch, so a failure inside a subfolder
                        // shows a message and the parent loop goes on with the next entry.
                        CopyFolder2(file, dest);
                    }
                    else if (!System.IO.File.Exists(dest))
                    {
                        System.IO.File.Copy(file, dest);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
