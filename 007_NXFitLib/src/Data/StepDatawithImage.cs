/*
 * Extends StepData with one public int field, labelNum.
 */
using System.Xml.Serialization;

namespace NX_Fit_Lib.Data
{
    public class StepDatawithImage : StepData
    {
        public int labelNum;
    }
}
