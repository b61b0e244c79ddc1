/*
 * Keeps the axis and direction of four dynamic jog buttons as a shared list stored in an XML file.
 * The static constructor loads the file, or the default X-, X+, Y+, Y- when the file is missing or
 * unreadable. Buttons 0 and 1 form the left/right pair and buttons 2 and 3 the up/down pair;
 * LeftRightExchange and UpDownExchange flip these pairs. ChangeAxisName swaps X and Y on every
 * button. SaveFile writes the current state back and logs any error.
 */
using EMLoggerOp;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelmeVio
{
    /// <summary>
    /// 手持盒上下卡外圈动态按钮的信息（自动 切换方向与上下卡按钮）
    /// </summary>
    public class RemoteDynamicButtonListOP
    {
        public static string strFilePath = Application.StartupPath + "\\MachineConfigParamters\\RemoteDynamicButtonList.xml";
        //当前的动态按钮列表
        public static RemoteDynamicButtonList remoteDynamicButtonList = null;


        static RemoteDynamicButtonListOP()
        {
            if (remoteDynamicButtonList is null)
            {
                ReadRemoteDynamicButtonListFile();
            }
        }



        public static void ReadRemoteDynamicButtonListFile()
        {
            try
            {
                if (System.IO.File.Exists(strFilePath))
                {
                    remoteDynamicButtonList = EMXMLConfig.ReadXMLFile<RemoteDynamicButtonList>(strFilePath);
                }
                else
                {
                    remoteDynamicButtonList = RemoteDynamicButtonList.GetDefault();
                }
            }
            catch (Exception ex)
            {
                EMLogger.LogException("读取文件出错，使用默认参数：" + ex.Message + "==>" + strFilePath, true);
                remoteDynamicButtonList = RemoteDynamicButtonList.GetDefault();
            }
        }

        public static void SaveFile()
        {
            try
            {
                EMXMLConfig.WriteXMLFile(strFilePath, remoteDynamicButtonList);
            }
            catch (Exception ex)
            {
                EMLogger.LogException(@"RemoteDynamicButtonListOP.SaveFile函数报错" + ex.Message + "==>" + strFilePath, true);
            }
        }
    }


    public class RemoteDynamicButtonList
    {
        /// <summary>
        /// Null after the parameterless constructor, so a list built that way needs buttons
        /// assigned before any exchange method is called.
        /// </summary>
        public List<RemoteDynamicButton> remoteDynamicButtons { get; set; }
        /// <summary>
        /// 左右交换状态
        /// </summary>
        public bool IsLeftRightExchanged { get; set; } = false;
        /// <summary>
        /// 上下交换状态
        /// </summary>
        public bool IsUpDownExchanged { get; set; } = false;
        /// <summary>
        /// 前后交换状态
        /// </summary>
        public bool IsAllExchanged { get; set; } = false;


        public RemoteDynamicButtonList()
        { }

        /// <summary>
        /// The order of entries defines the pairs used by the exchange methods, so reordering them
        /// changes which buttons get flipped.
        /// </summary>
        public static RemoteDynamicButtonList GetDefault()
        {
            return new RemoteDynamicButtonList
            {
                remoteDynamicButtons = new List<RemoteDynamicButton>
                {
                    new RemoteDynamicButton("X","-"),
                    new RemoteDynamicButton("X","+"),
                    new RemoteDynamicButton("Y","+"),
                    new RemoteDynamicButton("Y","-")
                }
            };
        }


        /// <summary>
        /// Copies each button of list into new objects. The exchange flags are not copied and stay
        /// false, and a null list or null button list throws NullReferenceException.
        /// </summary>
        public RemoteDynamicButtonList(RemoteDynamicButtonList list)
        {
            if (this.remoteDynamicButtons is null)
            {
                this.remoteDynamicButtons = new List<RemoteDynamicButton>();
            }
            else
            {
                this.remoteDynamicButtons.Clear();
            }
            list.remoteDynamicButtons.ForEach(v =>
            {
                this.remoteDynamicButtons.Add(new RemoteDynamicButton(v.AxisName,v.Direction));
            });
        }


        /// <summary>
        /// Only "+" and "-" are toggled; any other string is left as it is.
        /// </summary>
        private void ChangeDirection(RemoteDynamicButton remoteDynamicButton)
        {
            if (remoteDynamicButton.Direction == "+")
            {
                remoteDynamicButton.Direction = "-";
            }
            else if (remoteDynamicButton.Direction == "-")
            {
                remoteDynamicButton.Direction = "+";
            }
        }

        /// <summary>
        /// Swaps rather than sets: the default X-, X+, Y+, Y- becomes Y-, Y+, X+, X-. Axis names
        /// other than X or Y are unchanged.
        /// </summary>
        public void ChangeAxisName()
        {
            this.remoteDynamicButtons.ForEach(v =>
            {
                if (v.AxisName == "X")
                {
                    v.AxisName = "Y";
                }
                else if(v.AxisName=="Y")
                {
                    v.AxisName = "X";
                }
            });
        }

        /// <summary>
        /// Flips only buttons 0 and 1 and leaves IsLeftRightExchanged unchanged. A list with fewer
        /// than two buttons throws ArgumentOutOfRangeException.
        /// </summary>
        public void LeftRightExchange()
        {
            this.ChangeDirection(this.remoteDynamicButtons[0]);
            this.ChangeDirection(this.remoteDynamicButtons[1]);
        }
        /// <summary>
        /// Needs at least four buttons; otherwise indexing throws ArgumentOutOfRangeException.
        /// IsUpDownExchanged is not changed here.
        /// </summary>
        public void UpDownExchange()
        {
            this.ChangeDirection(this.remoteDynamicButtons[2]);
            this.ChangeDirection(this.remoteDynamicButtons[3]);
        }
    }

    public class RemoteDynamicButton
    {
        public string AxisName { get; set; } = "X";
        public string Direction { get; set; } = "+";

        public RemoteDynamicButton()
        { }

        public RemoteDynamicButton(string name, string direction)
        {
            this.AxisName = name;
            this.Direction = direction;
        }
    }
}
