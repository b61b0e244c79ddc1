/*
 * Loads the user alarm table from LinuxWarningUser.xml into the static CustomAlarms object and
 * derives two lookup dictionaries of alarm IDs that block homing or motion. The static constructor
 * performs the first load, OnReadFile reruns it when the file changes, and SaveFile writes
 * CustomAlarms back to the same path. ReadCustomAlarmsFile always leaves CustomAlarms non-null: a
 * missing file or a read error gives an empty CustomAlarmXml. The dictionaries are rebuilt after
 * every load, so they always match the list that is currently loaded.
 */
using EMLoggerOp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SelmeVio
{
    public class CustomAlarmXmlOp : ObserverReadFile
    {
        /// <summary>
        /// Absolute path under the executable's startup folder; both loading and SaveFile use it.
        /// </summary>
        public static string strFilePath = Application.StartupPath + "\\MachineConfigParamters\\LinuxWarningUser.xml";
        /// <summary>
        /// Replaced as a whole on each load, so do not hold on to its List between loads.
        /// </summary>
        public static CustomAlarmXml CustomAlarms;
        //记录没有打开回零选项的字典
        public static Dictionary<int, bool> DicCustomAlarmNotAllowHome = new Dictionary<int, bool>();
        //记录没有打开运动允许项的字典
        public static Dictionary<int, bool> DicCustomAlarmNotAllowMove = new Dictionary<int, bool>();


        /// <summary>
        /// Runs once, before the first static member is touched, so the dictionaries are filled
        /// before any caller reads them.
        /// </summary>
        static CustomAlarmXmlOp()
        {
            ReadCustomAlarmsFile();
        }

        /// <summary>
        /// 更新文件的时候
        /// </summary>
        public void OnReadFile()
        {
            // Instance entry point through which a file change triggers a reload of the shared
            // static state.
            ReadCustomAlarmsFile();
        }

        /// <summary>
        /// The try block picks the source (file, or defaults when the file is absent or
        /// unreadable), and the finally block rebuilds both dictionaries from whatever result was
        /// picked.
        /// </summary>
        public static void ReadCustomAlarmsFile()
        {
            try
            {
                if (File.Exists(strFilePath))
                {
                    // Any exception from deserialization falls through to the catch, so a
                    // malformed file never leaves CustomAlarms half set.
                    CustomAlarms = EMXMLConfig.ReadXMLFile<CustomAlarmXml>(strFilePath);
                }
                else
                {
                    CustomAlarms = new CustomAlarmXml();
                }
            }
            catch (Exception ex)
            {
                // The error is only logged; an empty alarm list replaces it.
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + strFilePath, true);
                CustomAlarms = new CustomAlarmXml();
            }
            finally
            {
                //整理两个常规的集合字典
                DicCustomAlarmNotAllowHome.Clear();
                // Both dictionaries are cleared before refilling, so IDs from an earlier load do
                // not carry over.
                DicCustomAlarmNotAllowMove.Clear();
                // Guards against a file whose root element holds no AlarmID entries being
                // deserialized with a null List.
                if (CustomAlarms != null && CustomAlarms.List != null)
                {
                    // An ID is recorded only when its flag is false. For example, ID 5 with
                    // bAllowHome=false and bAllowMove=true goes into DicCustomAlarmNotAllowHome
                    // only.
                    foreach (var val in CustomAlarms.List)
                    {
                        //是否允许回零
                        if (!val.bAllowHome)
                        {
                            // If an ID appears twice, only the first entry counts; a later entry
                            // with the same ID neither throws nor overwrites it.
                            if (!DicCustomAlarmNotAllowHome.Keys.Contains(val.ID))
                            {
                                // The stored value is always false, so callers use these
                                // dictionaries as sets of keys.
                                DicCustomAlarmNotAllowHome.Add(val.ID, val.bAllowHome);
                            }
                        }
                        //是否允许运动
                        if (!val.bAllowMove)
                        {
                            if (!DicCustomAlarmNotAllowMove.Keys.Contains(val.ID))
                            {
                                // The same first-wins rule applies to the move dictionary.
                                DicCustomAlarmNotAllowMove.Add(val.ID, val.bAllowMove);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  保存文件
        /// </summary>
        public static void SaveFile()
        {
            try
            {
                // Serializes the entire in-memory table, which overwrites any edits made to the
                // file since the last load.
                EMXMLConfig.WriteXMLFile<CustomAlarmXml>(strFilePath, CustomAlarms);
            }
            catch (Exception ex)
            {
                // A failed write is only logged, and the in-memory table stays as it was.
                EMLogger.LogException("CustomAlarmXmlOp.SaveFile函数异常==>" + strFilePath + "异常:" + ex.Message, true);
            }
        }
    }


    #region 自定义告警配置对象--->CustomAlarmXml包含CustomAlarmXmlObj数组
    /// <summary>
    /// 总的XML内容
    /// </summary>
    [XmlRoot("AlarmSolutionFile")]
    public class CustomAlarmXml
    {
        /// <summary>
        /// XmlElement on the list makes each entry a repeated AlarmID element directly under
        /// AlarmSolutionFile, with no wrapper element.
        /// </summary>
        [XmlElement("AlarmID")]
        public List<CustomAlarmXmlObj> List;
        public CustomAlarmXml()
        {
            // A default instance starts with an empty list, not a null one.
            List = new List<CustomAlarmXmlObj>();
        }
    }

    /// <summary>
    /// 单条告警项
    /// </summary>
    [XmlRoot("AlarmID")]
    public class CustomAlarmXmlObj
    {
        /// <summary>
        /// 告警ID 从1开始，到647结束，因为与地址映射挂钩，所以不允许修改
        /// </summary>
        [XmlElement("ID")]
        public int ID;
        /// <summary>
        /// 报警类型，目前仅仅WID一种
        /// </summary>
        [XmlElement("Type")]
        public string Type;
        /// <summary>
        /// 简体中文
        /// </summary>
        [XmlElement("zh-CN")]
        public string strChinese;
        /// <summary>
        ///  美语
        /// </summary>
        [XmlElement("en-US")]
        public string strEnglish;
        /// <summary>
        /// 俄语
        /// </summary>
        [XmlElement("ru-RU")]
        public string strRuru;

        /// <summary>
        /// 告警开关类型 1表示告警 0表示故障 故障弹框，告警不弹框
        /// </summary>
        [XmlElement("strSwitchTypeValue")]
        public int strSwitchTypeValue;

        /// <summary>
        /// 暂停标识
        /// </summary>
        [XmlElement("IsPause")]
        public bool IsPause;


        //是否允许回零
        public bool bAllowHome;
        //是否允许运动
        public bool bAllowMove;


        //滤波时间,默认10ms
        public int nFilteringTime;

        /// <summary>
        /// 禁用HDI告警信息
        /// </summary>
        [XmlElement("IsHDIOLinked")]
        public bool IsHDIOLinked = true;

        /// <summary>
        /// XmlSerializer calls this constructor before it applies the file's elements, so any
        /// element missing from an AlarmID entry keeps the default set here. bAllowHome, bAllowMove
        /// and nFilteringTime have no XmlElement attribute and are read and written under their
        /// field names.
        /// </summary>
        public CustomAlarmXmlObj()
        {
            ID = 0;
            Type = "WID";//PID-不使用
            strChinese = "";
            strEnglish = "";
            strRuru = "";
            strSwitchTypeValue = 1;
            IsPause = true;
            bAllowHome = true;
            bAllowMove = true;
            nFilteringTime = 10;
        }
    }
    #endregion 

}
