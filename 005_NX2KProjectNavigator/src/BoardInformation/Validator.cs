/*
 * Checks text the user typed and returns error text rather than throwing. Each method starts from
 * an empty message and appends one line per rule broken, so a caller can treat an empty result as
 * a pass and still show every problem at once. Field-specific messages are built by putting the
 * caller's field name in front of a fixed fragment from Msg.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NX2K_Project_Navigator.BoardInformation
{
    class Validator
    {
        public Validator()
        {
        }

        #region NullValidation
        /// <summary>
        /// 入力値が空なら入力を促すメッセージを表示
        /// </summary>
        /// <param name="name">タブ名</param>
        /// <param name="value">入力値</param>
        /// <returns>入力を促すメッセージ</returns>
        public string NullNameValidation(string name, string value)
        {
            string message = string.Empty;

            if (string.IsNullOrEmpty(value))
            {
                message = name + Msg.__を入力してください後;
            }
            return message;
        }

        /// <summary>
        /// 空欄チェック
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public string ProjectNameValidation(string name)
        {
            string message = string.Empty;
            // These characters are rejected in a project name. The loop walks this list in order,
            // not the name, so "a/b?" collects " ? " before " / ".
            List<string> asw = new List<string>() { ";", "|", ",", "*", "?", "\"", "<", ">", "\\", "/"};

            if (string.IsNullOrEmpty(name))
            {
                message = message + Msg.プロジェクト名を入力してください + "\r\n";
            }
            else
            {
                // Reached only for non-empty names. A name that Trim reduces to nothing is all
                // whitespace. The checks below still run, so one name can collect several lines.
                if (!string.IsNullOrEmpty(name) && string.IsNullOrEmpty(name.Trim()))
                {
                    message = message + Msg.入力されたプロジェクト名が空白のみです文字を入力してください + "\r\n";
                }
                // Length counts UTF-16 chars, so the limit of 64 is in characters, not bytes.
                if (name.Length > 64)
                {
                    message = message + Msg.プロジェクト名は最大64文字までです + "\r\n";
                }
                string notContains = string.Empty;
                foreach (string a in asw){
                    if (name.Contains(a))
                    {
                        notContains = notContains + " "  + a + " ";
                    }
                }
                if (!string.IsNullOrEmpty(notContains))
                {
                    notContains.TrimEnd(',');
                    message = message + Msg.プロジェクト名に次の文字を含めることはできません + "\n\r" + notContains + "\r\n";
                }
                // A tilde is not in the rejected list, so it is refused only as the last
                // character.
                if (name.EndsWith("~")){
                    message = message + Msg.プロジェクト名の末尾にチルドをつけることはできません + "\n\r";
                }
            }
            return message;
        }

        /// <summary>
        /// プロジェクト名とジョブ名のバリデーション
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string NameValidation(string name, string value)
        {
            string message = string.Empty;

            // A null value is treated as empty and passes both checks; reporting a missing value
            // is left to NullNameValidation.
            if(value == null){
                value = "";
            }
            if (value.Length > 64)
            {
                // For example, with name "ジョブ名" and 65 characters the line reads "ジョブ名
                // は最大64文字までです。".
                message = message + name + Msg.__は最大64文字までです後 + "\r\n";
            }
            if (!string.IsNullOrEmpty(value) && string.IsNullOrEmpty(value.Trim()))
            {
                message = message + name + Msg.__が空白のみで入力されています文字を入力してください後 + "\r\n";
            }
            return message;
        }
        #endregion

        public string CheckValidateNumber(string Number)
        {
            string message = string.Empty;

            return message;
        }
        private static class Msg{
            public const string __を入力してください前 = "";
            public const string __を入力してください後 = "　を入力してください。";

            public const string プロジェクト名を入力してください = "プロジェクト名を入力してください。";
            public const string 入力されたプロジェクト名が空白のみです文字を入力してください = "入力されたプロジェクト名が空白のみです。文字を入力してください。";
            public const string プロジェクト名は最大64文字までです = "プロジェクト名は最大64文字までです。";
            public const string プロジェクト名に次の文字を含めることはできません = "プロジェクト名に次の文字を含めることはできません。　";
            public const string プロジェクト名の末尾にチルドをつけることはできません = "プロジェクト名の末尾に ~ をつけることはできません。";

            public const string __は最大64文字までです前 = "";
            public const string __は最大64文字までです後 = " は最大64文字までです。";
            public const string __が空白のみで入力されています文字を入力してください前 = "";
            public const string __が空白のみで入力されています文字を入力してください後 = " が空白のみで入力されています。文字を入力してください。";


        }
    }

}
