/*
 * Loads every cutting head record from LaserheadConfig.of into LaserHeadDataList and indexes the
 * records by ModelName in CutheadConfigDataDic. CurParaData returns the record for the model
 * chosen in AuxiliaryConfig. A fixed table maps model names to focus-control codes. The replace
 * methods swap in a deep copy of a record, and the dictionary must be rebuilt after each change to
 * the list, which UpdateDictionary does. Loading happens once in the static constructor and again
 * on OnReadFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using EMLoggerOp;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using EMUtils;

namespace SelmeVio
{
    public class LaserCutheadConfig : ObserverReadFile
    {
        /// <summary>
        /// Read and written as XML despite the .of extension.
        /// </summary>
        public static string ofFilePath = Application.StartupPath + "\\MachineConfigParamters\\LaserheadConfig.of";
        public static List<CutheadConfigData> LaserHeadDataList = new List<CutheadConfigData>();
        //激光头实例字典
        public static Dictionary<string, CutheadConfigData> CutheadConfigDataDic = null;
        //当前选中的激光头型号
        public static string SelectedModelName
            => AuxiliaryConfig.auxiliaryParaConfig.auxiliaryParameter.ModelName;

        //激光头调焦类型字典
        private static Dictionary<string, int> _cutHeadFocusDic = new Dictionary<string, int>()
        {
            {"BT210/240",0 },
            {"BM109",2},
            {"BM110",2},
            {"BM111",2},
            {"BM114S",2},
            {"BM115 100:150",2},
            {"BM115 100:200",2},
            {"BM04K",2},
            {"BM06K 100:150",2},
            {"BM06K 100:200",2},
            {"BS04K",10 },
            {"BS06K 100:150",10},
            {"BS06K 100:200",10},
            {"BS08K",10},
            {"BS08K 100:150",10},
            {"BS08K 100:200",10},
            {"BS12K 100:220",10},
            {"BS20K 100:300",10},
            {"BS12K",10},
            {"BS20K",10},
            {"BS30K",10},
            {"BS04KE",12},
            {"BS06KE 100:150",12},
            {"BS06KE 100:200",12},
            {"BS08KE 100:150",12},
            {"BS08KE 100:200",12},
            {"BS12KE 100:220",12},
            {"BS15KE 100:220",12},
            {"BS20KE 100:220",12},
            {"BS25KE 100:220",12},
            {"BS20KE 100:300",12},
            {"BS25KE 100:300",12},
            {"BS30KE 100:300",12},
            {"BS35KE 100:300",12},
            {"普雷Eco版仅调焦盒",3},
            {"普雷全功能调焦盒+调高盒",3}
        };

        #region 构造和静态加载
        //静态构造
        static LaserCutheadConfig()
        {         
            //加载xml文件
            ReadAllCutheadConfigFromXML();
        }

        #endregion

        #region 文件写入操作

        //更新调缓存
        public void OnReadFile()
        {
            // Rebuilds the dictionary from scratch, so references held to old records stay pointed
            // at the previous data.
            ReadAllCutheadConfigFromXML();
        }

        //从Xml文件加载数据到静态字典和集合
        public static void ReadAllCutheadConfigFromXML()
        {
            try
            {
                //创建字典
                CutheadConfigDataDic = new Dictionary<string, CutheadConfigData>();
                if (File.Exists(ofFilePath))
                {
                    LaserHeadDataList = EMXMLConfig.ReadXMLFile<List<CutheadConfigData>>(ofFilePath);
                    // The list must be assigned before the dictionary is rebuilt from it.
                    UpdateDictionary();
                }

            }
            catch (Exception ex)
            {
                // When this happens inside the static constructor, the wrapped error surfaces as a
                // TypeInitializationException.
                throw new Exception("LaserCutheadConfig.ReadAllCutheadConfigFromXML:" + ex.Message);
            }
        }

        //把整个字典按照静态集合更新一次
        private static void UpdateDictionary()
        {
            CutheadConfigDataDic.Clear();
            foreach (var cutheadCof in LaserHeadDataList)
            {
                // With duplicate ModelName values, the dictionary points at the first record in
                // list order.
                if (!CutheadConfigDataDic.Keys.Contains(cutheadCof.ModelName))
                    CutheadConfigDataDic.Add(cutheadCof.ModelName, cutheadCof);
            }
        }

        //在默认的配置参数对象上 覆盖对应型号的参数
        public static void ReplaceDatabyDefault(CutheadConfigData defaultData)
        {
            //要更新的数据行拷贝到外面
            var newLine = defaultData.CopyANewDate();
            //先删除中间集合中的那一行
            LaserHeadDataList.RemoveAll(data => data.ModelName == defaultData.ModelName);
            //将要更新的那一行插入   
            LaserHeadDataList.Add(newLine);
            //更新字典
            UpdateDictionary();
        }

        //在备份虑上共同来 在集合/字典里面 更新里面的数据
        public static void ReplaceDatabyBak(CutheadConfigData curBakData)
        {
            try
            {
                // Copying first means that later edits to the backup object do not leak into the
                // stored list.
                var newLine = curBakData.CopyANewDate();
                // The index is taken before removal, so the insert puts the copy back in the same
                // slot. For example, [A,B,C] with B replaced gives index 1, then [A,C], then
                // [A,B',C].
                int index = LaserHeadDataList.FindIndex(data => data.ModelName == curBakData.ModelName);
                //先删除中间集合中的那一行
                LaserHeadDataList.RemoveAll(data => data.ModelName == curBakData.ModelName);
                //将要更新的那一行插入
                LaserHeadDataList.Insert(index, newLine);
                //写进文件里面保存
                Write2File();
                //更新字典
                UpdateDictionary();
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user in a message box rather than thrown.
                MessageBox.Show($"ReplaceDatabyBak(){ex}");
            }
        }

        //把集合覆盖写到配置文件
        public static void Write2File()
        {
            try
            {
                //提前保证创建了下面的文件夹
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                // Overwrites the whole file with the list in its current order.
                EMXMLConfig.WriteXMLFile<List<CutheadConfigData>>(ofFilePath, LaserHeadDataList);
            }
            catch (Exception ex)
            {
                EMLogger.LogException($"{ex.Message}==>{ofFilePath}", true);
            }
        }
        #endregion 
        #region   静态函数

        //得到当前选中的激光头数据记录
        public static CutheadConfigData CurParaData
        {
            get
            {
                // The selected model's record is returned when the dictionary has one.
                if (CutheadConfigDataDic.Keys.Contains(SelectedModelName))
                {
                    return CutheadConfigDataDic[SelectedModelName];
                }
                //没有对应数据时走这里
                else
                {
                    // Otherwise the record keyed "BT210/240" is returned.
                    return CutheadConfigDataDic["BT210/240"];
                }
            }
        }

        //返回当前激光头的调焦类型
        public static int GetFocusControltype(string modelName)
        {
            // An unknown model returns 0, the same code as BT210/240.
            if (_cutHeadFocusDic.Keys.Contains(modelName))
            {
                return _cutHeadFocusDic[modelName];
            }
            else
                return 0;
        }

        //判断激光头型号是否有调焦类型
        public static bool CheckFocusControltype(string modelName)
        {
            // Lets callers tell an unknown model apart from a model whose code really is 0.
            if (_cutHeadFocusDic.Keys.Contains(modelName))
            {
                return true;
            }
            else
            {
                 return false;
            }
        }
        #endregion
        //实例方法
        public string GetFocustCtrlType(string modelName,bool isEtherCATDevice)
        {
            // Gives a readable label only for the Manual and CutheadAnalog codes. Other codes, and
            // models not in the table, return "未知类型".
            if (_cutHeadFocusDic.Keys.Contains(modelName))
            {
                var getType = _cutHeadFocusDic[modelName];
                if (getType == (int)FocusType.Manual)
                {
                    return "手动控制";
                }
                if (getType == (int)FocusType.CutheadAnalog)
                {
                    return "轴控制";
                }
            }
            return "未知类型";
        }

    }
}
