/*
 * Parses one expression per Parse call: state is reset, the text is scanned with ';' appended, and
 * the generated Parse() result is combined with m_isSucceed. CatchError keeps only the first error
 * location yet raises ParseError for every error. The GetErrUnderLine overloads return the last
 * text and a caret line under that error or under each token equal to a word.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QUT.Gppg;

namespace ExpressionConverter.INEpression
{
    /// <summary>
    /// 終端記号 (値はBaseParserの表のもの)
    /// </summary>
    public enum Tokens { error = 95, EOF = 96, n = 97, v = 98,
        /// <summary>
        /// Each following name takes the next value, so SQRT is 110 and LOG10 is 119.
        /// Single-character tokens are returned as their char codes, all below 95, so they never
        /// meet these values.
        /// </summary>
        ABS = 109, SQRT, SIN, COS, TAN, ASIN, ACOS, ATAN, EXP, LOGE, LOG10 };

    /// <summary>
    /// 字句の値 (real: 数値, text: 名前)
    /// </summary>
    public struct ValueType
    {
        public double real;
        public string text;
    }

    public delegate void ParseErrorEventHandler(object sender, int line, int col);

    /// <summary>
    /// 式の構文解析 (1つのインスタンスで何度でも解析できる)
    /// </summary>
    public class Parser : BaseParser
    {
        public event ParseErrorEventHandler ParseError;

        string m_expText = string.Empty;    // 最後に解析した式
        /// <summary>
        /// Null means no error has been seen since the last Parse call.
        /// </summary>
        LexLocation m_errLoc = null;        // 最初のエラー位置

        public bool IsParserSucceed { get { return m_isSucceed; } }

        public INExpression GetResultExpression()
        {
            return m_resultExp;
        }

        public bool Parse(string exp)
        {
            m_expText = exp;
            m_resultExp.Clear();
            m_isSucceed = true;
            m_errLoc = null;
            yyerrok();
            // 文法は「式 ;」なので末尾に ; を付ける
            Scanner = new Scanner(exp + ";");
            // Both must hold: the generated Parse() must return true and m_isSucceed must still be
            // true after it runs.
            m_isSucceed = Parse() && m_isSucceed;
            return m_isSucceed;
        }

        protected override void CatchError(int line, int col)
        {
            // yylloc is the token being read when the error was found; later errors leave this
            // first location in place.
            if (m_errLoc == null) m_errLoc = Scanner.yylloc;
            if (ParseError != null) ParseError(this, line, col);
        }

        /// <summary>
        /// 式と、エラー位置に引いた下線
        /// </summary>
        public string[] GetErrUnderLine()
        {
            List<LexLocation> locs = new List<LexLocation>();
            if (m_errLoc != null) locs.Add(m_errLoc);
            return UnderLine(locs);
        }

        /// <summary>
        /// 式と、その中の名前 word に引いた下線
        /// </summary>
        public string[] GetErrUnderLine(string word)
        {
            List<LexLocation> locs = new List<LexLocation>();
            // Re-scans m_expText without the appended ';', so for "x+x*2" and word "x" it collects
            // columns 0-1 and 2-3 and yields "^ ^".
            Scanner sc = new Scanner(m_expText);
            while (sc.yylex() != (int)Tokens.EOF) {
                if (sc.yylval.text == word) locs.Add(sc.yylloc);
            }
            return UnderLine(locs);
        }

        string[] UnderLine(List<LexLocation> locs)
        {
            StringBuilder line = new StringBuilder();
            foreach (LexLocation loc in locs) {
                // 全角文字の下は全角で埋めて位置を揃える
                while (line.Length < loc.StartColumn) {
                    char c = m_expText[line.Length];
                    line.Append(c == '\t' ? '\t' : c > 0xFF ? '　' : ' ');
                }
                do {
                    // The length check matters because an error at the appended ';' sits one
                    // column past the text; a location of columns 2-3 for "1+" gives two spaces
                    // and one '^'.
                    line.Append(line.Length < m_expText.Length && m_expText[line.Length] > 0xFF ? '＾' : '^');
                } while (line.Length < loc.EndColumn);
            }
            return new string[] { m_expText, line.ToString() };
        }
    }
}
