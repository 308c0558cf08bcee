using System;
using System.Collections.Generic;
using System.Globalization;
using QUT.Gppg;

namespace ExpressionConverter.INEpression
{
    /// <summary>
    /// 式の字句解析(1行)
    /// 数値、名前(英字・ひらがな・カタカナ・漢字・_で始まり、英数字・_等が続く)、関数名、( ) + - * / % ^ ; $ @
    /// </summary>
    public class Scanner : ScanBase
    {
        /// <summary>
        /// Lookup is exact and case-sensitive, so "sin" is a function but "SIN" is scanned as a
        /// name (v).
        /// </summary>
        static Dictionary<string, Tokens> funWords = new Dictionary<string, Tokens>() {
            { "abs", Tokens.ABS },
            { "sqrt", Tokens.SQRT },
            { "sin", Tokens.SIN },
            { "cos", Tokens.COS },
            { "tan", Tokens.TAN },
            { "asin", Tokens.ASIN },
            { "acos", Tokens.ACOS },
            { "atan", Tokens.ATAN },
            { "exp", Tokens.EXP },
            { "loge", Tokens.LOGE },
            { "log10", Tokens.LOG10 },
        };

        string m_text;  // 解析対象
        int m_pos = 0;  // 次に読む位置

        public Scanner(string text)
        {
            m_text = text;
        }

        // 直前に読んだトークンの位置(行は1から、列は0から)
        public int TokenLine { get { return yylloc.StartLine; } }
        public int TokenColumn { get { return yylloc.StartColumn; } }

        public override int yylex()
        {
            while (m_pos < m_text.Length && char.IsWhiteSpace(m_text[m_pos])) m_pos++;

            int start = m_pos;
            int token;
            // A fresh value per token leaves real at 0 for everything but numbers.
            yylval = new ValueType();
            if (m_pos >= m_text.Length) {
                token = (int)Tokens.EOF;
            } else if (IsDigit(m_text[m_pos])) {
                while (m_pos < m_text.Length && IsDigit(m_text[m_pos])) m_pos++;
                // A fraction is read only when a digit follows the dot: "3.25" is one number,
                // while "3." gives 3 and then '.' as an error token; "1e5" gives 1 and then the
                // name "e5".
                if (m_pos + 1 < m_text.Length && m_text[m_pos] == '.' && IsDigit(m_text[m_pos + 1])) {
                    m_pos++;
                    while (m_pos < m_text.Length && IsDigit(m_text[m_pos])) m_pos++;
                }
                yylval.real = double.Parse(m_text.Substring(start, m_pos - start), CultureInfo.InvariantCulture);
                token = (int)Tokens.n;
            } else if (char.IsLetter(m_text[m_pos]) || m_text[m_pos] == '_') {
                while (m_pos < m_text.Length && (char.IsLetterOrDigit(m_text[m_pos]) || m_text[m_pos] == '_')) m_pos++;
                Tokens fun;
                token = funWords.TryGetValue(m_text.Substring(start, m_pos - start), out fun) ? (int)fun : (int)Tokens.v;
            } else if ("()+-*/%^;$@".IndexOf(m_text[m_pos]) >= 0) {
                // The character code itself is the token, e.g. '(' is 40.
                token = m_text[m_pos++];
            } else {
                // 使えない文字
                m_pos++;
                token = (int)Tokens.error;
            }
            yylval.text = m_text.Substring(start, m_pos - start);
            // The end column is exclusive; Parser.UnderLine uses it to size the caret run.
            yylloc = new LexLocation(1, start, 1, m_pos);
            return token;
        }

        /// <summary>
        /// Only ASCII 0-9, unlike char.IsDigit, so full-width digits never start a number.
        /// </summary>
        static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }
    }
}
