/*
 * Keeps a fixed array of 50 fire-cut parameters in one shared object. It is loaded at type
 * initialization and on OnReadFile, and saved by Write2File. Loading copies values into the
 * existing array instead of replacing the object. All errors are logged rather than thrown.
 */
using EMLoggerOp;
using System;
using System.Windows.Forms;

namespace SelmeVio
{
    public class FireCutParasConfig : ObserverReadFile
    {
        public static ConfigFireCutPara ParaDatas = new ConfigFireCutPara();

        public static string FilePath = Application.StartupPath + "\\MachineConfigParamters\\FireCutParas.xml";

        static FireCutParasConfig()
        {
            ReadHDConfigFromXML();
        }

        public void OnReadFile()
        {
            ReadHDConfigFromXML();
        }


        public static void ReadHDConfigFromXML()
        {
            try
            {
                if (System.IO.File.Exists(FilePath))
                {
                    // Copying element by element keeps ParaDatas and its array as the same
                    // objects, so code already holding them sees the reloaded values.
                    var obj = EMXMLConfig.ReadXMLFile<ConfigFireCutPara>(FilePath);

                    // Loops over the length of the array read from the file. A shorter array
                    // leaves the later entries at their previous values. More than 50 entries
                    // throws at index 50, which is logged with the first 50 already copied.
                    for (int i = 0; i < obj.dFireCutParasArr.Length; i++)
                    {
                        FireCutParasConfig.ParaDatas.dFireCutParasArr[i] = obj.dFireCutParasArr[i];
                    }
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("FireCutParasConfig.ReadHDConfigFromXML():" + ex.Message, true);
            }
        }

        public static void Write2File()
        {
            try
            {
                if (!System.IO.Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }


                 EMXMLConfig.WriteXMLFile(FilePath,ParaDatas);
            }
            catch (Exception ex)
            {
                EMLogger.LogException("FireCutParasConfig.Write2File():" + ex.Message + "==>" + FilePath, true);
            }
        }
    }

    public class ConfigFireCutPara
    {
        public double[] dFireCutParasArr = new double[50];
    }
}
