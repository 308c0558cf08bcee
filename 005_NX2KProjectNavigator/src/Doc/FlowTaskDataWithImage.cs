/*
 * Extends FlowTaskData with a list of flow images; the constructor starts it as an empty list, and
 * the setter replaces the whole list.
 */
using System.Collections.Generic;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.Doc
{
    public class FlowTaskDataWithImage : FlowTaskData
    {
        List<FlowImageData> m_images;

        /// <summary>
        /// フロー画像
        /// </summary>
        public List<FlowImageData> Images
        {
            get { return m_images; }
            set { m_images = value; }
        }

        public FlowTaskDataWithImage()
            :base()
        {
            this.m_images = new List<FlowImageData>();
        }
    }
}
