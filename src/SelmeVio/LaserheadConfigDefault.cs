/*
 * Loads the default cut-head configurations from DeflutMachineConfigParamters/LaserheadConfig.of
 * into a list and a lookup keyed by ModelName. The load runs on first class use and again on
 * OnReadFile through ObserverReadFile. GetDefaultData reads from that lookup, so it depends on a
 * prior successful load.
 */
using EMLoggerOp;
using EMUtils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SelmeVio
{
    public class LaserheadConfigDefault : ObserverReadFile
    {
        public static string ofFilePath;
        public static List<CutheadConfigData> ParaDatas = new List<CutheadConfigData>();

        public static Dictionary<string, CutheadConfigData> CutheadConfigDataDic;

        static LaserheadConfigDefault()
        {
            ofFilePath = Application.StartupPath + "/DeflutMachineConfigParamters/LaserheadConfig.of";
            ReadAllCutheadConfigFromXML();
        }


        //观察者 触发函数
        public void OnReadFile()
        {
            ReadAllCutheadConfigFromXML();
        }



        public static void ReadAllCutheadConfigFromXML()
        {
            try
            {
                // Rebuilt on every read, before the file check. A missing file leaves the lookup
                // empty while ParaDatas keeps its previous list.
                CutheadConfigDataDic = new Dictionary<string, CutheadConfigData>();

                if (File.Exists(ofFilePath))
                {
                    ParaDatas = EMXMLConfig.ReadXMLFile<List<CutheadConfigData>>(ofFilePath);

                    foreach (CutheadConfigData cutheadCof in ParaDatas)
                    {
                        // With duplicate model names the first entry wins and later ones are
                        // skipped.
                        if (!CutheadConfigDataDic.Keys.Contains(cutheadCof.ModelName))
                        {
                            CutheadConfigDataDic.Add(cutheadCof.ModelName, cutheadCof);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // The error is rethrown. Any entries added before the failure stay in the
                // dictionary.
                throw new Exception("LaserCutheadConfig.ReadAllCutheadConfigFromXML:" + ex.Message);
            }
        }

        public static CutheadConfigData GetDefaultData(string modelName)
        {
            // An unknown model name makes the Dictionary indexer throw KeyNotFoundException, and
            // so does a model absent because the file was missing.
            return CutheadConfigDataDic[modelName];
        }
    }
}
