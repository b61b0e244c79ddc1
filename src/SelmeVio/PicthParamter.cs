/*
 * Holds pitch compensation tables as three lists: commanded positions, positive errors and
 * negative errors.
 */
using System.Collections.Generic;


namespace SelmeVio
{
    /// <summary>
    /// 螺距补偿参数
    /// </summary>
    public class PicthParamter
    {
        public List<double> list_CommandPost;
        public List<double> list_PostiveError;
        public List<double> list_NegativeError;

        /// <summary>
        /// Creates all three lists empty, so they are non-null before any data is added.
        /// </summary>
        public PicthParamter()
        {
            list_CommandPost = new List<double>();
            list_PostiveError = new List<double>();
            list_NegativeError = new List<double>();
        }
    }
}
