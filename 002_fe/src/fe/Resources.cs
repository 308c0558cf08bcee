/*
 * Returns the Properties.Resources string for a key in its Culture, or null when the key is
 * absent.
 */
using System;

namespace fe
{
    /// <summary>
    /// 文字列リソース（Properties.Resources）をキーで引く
    /// </summary>
    public class Resources
    {
        public static string GetString(string key)
        {
            return Properties.Resources.ResourceManager.GetString(key, Properties.Resources.Culture);
        }
    }
}
