using System;
using System.IO;
using System.Windows.Forms;
using EMLoggerOp;

namespace SelmeVio
{
    /// <summary>
    /// Shared hardware flags, loaded by the static constructor and reloaded through OnReadFile.
    /// ParaDatas is replaced rather than updated in place, so references taken earlier keep the old
    /// object.
    /// </summary>
    public class HDInfoConfig : ObserverReadFile
    {
        //非通用Nc轴的各种属性标识
        public static ConfigInfoSendHmiPara ParaDatas = new ConfigInfoSendHmiPara();

        //文件形式存储
        public static string FilePath = Application.StartupPath + "\\MachineConfigParamters\\HDInfoSendHmiPar.xml";

        //静态构造
        static HDInfoConfig()
        {
            //加载xml文件
            ReadHDConfigFromXML();
        }

        #region 文件读写相关函数

        public void OnReadFile()
        {
            ReadHDConfigFromXML();
        }
        /// <summary>
        /// 读取配置文件的Xml形式 并赋值给静态对象ConfigInfoSendHmiPara类
        /// </summary>
        public static void ReadHDConfigFromXML()
        {
            try
            {
                // With no file, ParaDatas keeps its current values: the defaults on first load, or
                // the last loaded values on a reload.
                if (File.Exists(FilePath))
                {
                    ParaDatas = EMXMLConfig.ReadXMLFile<ConfigInfoSendHmiPara>(FilePath);
                }
            }
            catch (Exception ex)
            {
                // A read error is only logged, so type initialization never fails here and the
                // previous values stay.
                EMLogger.LogException("HDInfoConfig.ReadHDConfigFromXML():" + ex.Message, true);
            }
        }
        #endregion

        #region 文件写入操作

        /// <summary>
        /// 把各种配置好的参数写入.xml文件中
        /// </summary>
        public static void Write2File()
        {
            try
            {
                //提前保证创建了下面的文件夹
                if (!Directory.Exists(Application.StartupPath + "/MachineConfigParamters"))
                {
                    // The folder must exist before writing, because FilePath points into it.
                    Directory.CreateDirectory(Application.StartupPath + "/MachineConfigParamters");
                }
                // Overwrites the file with the whole current object.
                EMXMLConfig.WriteXMLFile<ConfigInfoSendHmiPara>(FilePath, ParaDatas);
            }
            catch (Exception ex)
            {
                // Write failures are only logged; callers get no indication that saving failed.
                EMLogger.LogException("HDInfoConfig.Write2File():" + $"{ex.Message}==>{FilePath}", true);
            }
        }
        #endregion
    }

    //用于上传自定义配置结构的信息
    public class ConfigInfoSendHmiPara
    {
        /// <summary>  
        /// 调焦器切割头标识
        /// </summary>
        public bool bIsLGR = false;


        /// <summary>  
        /// 通用nc轴1是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis1 = false;
        /// <summary>  
        /// 通用nc轴2是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis2 = false;
        /// <summary>  
        /// 通用nc轴3是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis3 = false;
        /// <summary>  
        /// 通用nc轴4是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis4 = false;
        /// <summary>  
        /// 通用nc轴5是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis5 = false;
        /// <summary>  
        /// 通用nc轴6是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis6 = false;
        /// <summary>  
        /// 通用nc轴7是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis7 = false;
        /// <summary>  
        /// 通用nc轴8是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis8 = false;
        /// <summary>  
        /// 通用nc轴9是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis9 = false;

        /// <summary>  
        /// 通用nc轴10是否配置
        /// </summary>
        public bool bIsConfigGeneralNCaxis10 = false;

        /// <summary>  
        /// //切割头轴的实际从站数量
        /// </summary>

        public int nBS12KESlavesNumber = -1;
        /// <summary>  
        /// X1驱动器类型是否为华昌
        /// </summary>
        public bool bIsX1UsedCDHD = false;

        /// <summary>  
        /// 虚拟Z轴的模拟器是否打开
        /// </summary>
        public bool bIsZaxiSimulateConfig = false;

        public bool bIsTRUMPFESI = false;

        /// <summary>  
        /// 是否设置BSKE类型
        /// </summary>
        public bool bSetBSKEType = true;

        /// <summary>  
        /// 当前BSKE型号，0=BS04KE, 1=BS06KE, 2=BS08KE, 3=BS12KE, 4=BS15KE ，5=BS20KE , 6=BS25KE, 7=BS30KE, 8=BS35KE
        /// </summary>
        public int nCurrentReadBSKEType = 0;
        /// <summary>  
        /// 型号提示信息
        /// </summary>
        public string sBSKETypeTips = "";

        /// <summary>  
        /// BSKE主板硬件版本
        /// </summary>
        public int nBSKEHardVer = 0;
        /// <summary>  
        /// BSKEwifi硬件版本
        /// </summary>
        public int nBSKEWifiHardVer = 0;

        /// <summary>  
        /// 是否为BSK系列切割头
        /// </summary>
        public bool bIsBSKESeries = false;

        /// <summary>  
        /// 是否需要焦点偏移
        /// </summary>
        public bool bIsNeedFocusShift = false;

        /// <summary>  
        /// BSK系列切割头名称 
        /// </summary>
        public string sBSKSeriesCutHeadName = "";
    }
}
