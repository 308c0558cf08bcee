/*
 * Holds one search hit: its text parts, the task IDs it belongs to and a step number, with a
 * display string for lists.
 */
using System.Collections.Generic;

namespace NX2K_Project_Navigator.Search
{
    public class SearchItem
    {
        public List<string> SearchContent { get; set; }
        public List<uint> TaskID { get; set; }
        public int StepID { get; set; }
        public SearchItem() { }
        public SearchItem(List<string> content, List<uint> taskID, int stepID)
        {
            SearchContent = content;
            TaskID = taskID;
            StepID = stepID;
        }

        public override string ToString()
        {
            // Parts are joined with " : ", so ["A", "B"] shows as "A : B". An empty list gives an
            // empty string and a null list gives null.
            if (SearchContent != null)
            {
                string strValue = "";
                for (int i = 0; i < SearchContent.Count; i++)
                {
                    if (i > 0)
                    {
                        strValue += " : ";
                    }
                    strValue += SearchContent[i];
                }
                return strValue;
            }
            else
                return null;
        }
    }
}
