/*
 * A string-to-string parameter dictionary that also carries a name and an integer count as public
 * fields.
 */
using System.Collections.Generic;

namespace NX_Fit_Lib.Data
{
    public class ParamLibrary:Dictionary<string, string>
    {
        /// <summary>
        /// 繰り返しパーツの繰り返し数
        /// </summary>
        public string SubBlockParamName;
        /// <summary>
        /// 繰り返しパーツの繰り返し数
        /// </summary>
        public int SubBlockParamCount;
    }
}
