/*
 * Command-line runner that collects expressions from a test-case file, a directory of them, or a
 * single -e argument, parses each in infix form and, when parsing succeeds, converts the result to
 * RPN. All report text is accumulated and written to the console once at the end. The exit code is
 * 1 for bad arguments or if any case fails to parse, otherwise 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using ExpressionConverter.INEpression;

namespace ExpressionConverter
{
    class Program
    {
        /// <summary>
        /// メイン
        /// </summary>
        static int Main(string[] args)
        {
            string resultTxt = "//////////////////////////////////////// TESTING @ " + DateTime.Now + "////////////////////////////////////////"  + Environment.NewLine;

            // テストケースを集める
            Dictionary<string,string> testCase = new Dictionary<string,string>();

            // -i accepts a directory, read for its .txt files, or a single file; a path that is
            // neither prints the path and the current directory before the help so a wrong
            // relative path can be spotted, and exits with 1.
            if( args.Length >= 2 && args[0] == "-i"){
                string dicName = args[1];
                if(Directory.Exists(dicName)){
                    testCase = readTestCase(dicName);
                }else if(File.Exists(dicName)){
                    testCase = readTestCaseFromFile(dicName);
                }else{
                    Console.Write("-i " + dicName + Environment.NewLine);
                    Console.Write(Environment.CurrentDirectory + Environment.NewLine);
                    Console.Write(help());
                    return 1;
                }
            }else if(args.Length >= 2 && args[0] == "-e"){
                testCase.Add("test1", args[1]);
            }else if(args.Length >= 1 && args[0] == "-help"){
                Console.Write(help());
                return 0;
            }else{
                Console.Write(help());
                return 1;
            }

            int retCode = 0;
            // One parser instance is reused for every case, and its result and status are read
            // right after each Parse call.
            INEpression.Parser p = new Parser();
            string errPos = string.Empty;
            p.ParseError += (object sender, int line, int col) =>
            {
                errPos += "(" + line + "," + col + "), ";
            };
            // テストケース
            foreach (var t in testCase)
            {
                // パース処理
                p.Parse(t.Value);
                // 出力文
                resultTxt += Line("[test : " + t.Key + "]");
                resultTxt += Line("\t [Input Expr   ] " + t.Value);

                resultTxt += Line("\t [parse result ] " + p.GetResultExpression().ToString());
                // RPN conversion runs only on a successful parse; a failure prints the parser's
                // underline lines and sets the exit code without stopping the remaining cases.
                if (p.IsParserSucceed)
                {
                    resultTxt += Line("\t [RPN Expr     ] " + RPNConverter.Convert( p.GetResultExpression()).ToString());
                }else{
                    resultTxt += Line("\t [ @@@@@@@@@@ FAIL @@@@@@@@@@@ ]") + Environment.NewLine;
                    // どこでエラったかを示すように下線を引く
                    foreach( string pos in p.GetErrUnderLine()){
                        resultTxt += pos + Environment.NewLine;
                    }
                    // NGが一件でもあれば、エラーコードを返す
                    retCode = 1;
                }
            }
            Console.Write(resultTxt);
            return retCode;
        }


        /// <summary>
        /// Help
        /// </summary>
        static string help()
        {
            string ret = Environment.NewLine;
            ret += "====使用方法=====" + Environment.NewLine;
            ret += "./ExpressionConverter [OPTION]" + Environment.NewLine;
            ret += "[OPTION]" + Environment.NewLine;
            ret += "-i INPUT : INPUTはTestCase.txt または TestCase.txtが存在するディレクトリ" + Environment.NewLine;
            ret += "-e EXP   : EXPは解析対象の式" + Environment.NewLine;
            ret += "--help   : 使用方法の表示"+Environment.NewLine;
            ret += "[戻り値]" + Environment.NewLine;
            ret += "    0    : 成功" + Environment.NewLine;
            ret += "    1    : 失敗" + Environment.NewLine;
            ret += "===============" + Environment.NewLine;
            return ret;
        }
        /// <summary>
        /// 指定されたディレクトリにあるtxtファイルのテストケースをDictionaryに展開し返す
        /// </summary>
        /// <param name="testCaseDic">テストケースの場所</param>
        /// <returns>valueにテストケースを格納したDictionary</returns>
        static Dictionary<string,string> readTestCase(string testCaseDic){
            Dictionary<string,string> ret = new Dictionary<string,string>();

            // GetFiles lists only the top level of the directory, and files not ending in .txt
            // yield no cases. Keys carry the file path, so lines from different files cannot
            // collide in Add.
            foreach( string fileName in Directory.GetFiles(testCaseDic)){
                // ファイル名:行数
                foreach (KeyValuePair<string, string> fTestCase in readTestCaseFromFile(fileName))
                {
                    ret.Add(fTestCase.Key, fTestCase.Value);
                }
            }
            return ret;
        }
        /// <summary>
        /// 引数で指定されたテストケースを全て列挙する
        /// //から始まるのはコメント行 各行からコメント部分は排除してreturnする
        /// </summary>
        /// <param name="filePath">テスト項目が記載されているファイルのパス</param>
        /// <returns>テストケースのリスト</returns>
        static Dictionary<string,string> readTestCaseFromFile(string filePath){
            Dictionary<string,string> ret = new Dictionary<string,string>();
            
            // txtファイルのみ対象
            if( ! filePath.EndsWith(".txt") ) { return ret; }

            StreamReader sr = new StreamReader(filePath);
            int li = 0;
            while (! sr.EndOfStream)
            {
                li++;
                string line = sr.ReadLine();
                line = line.Trim();
                // Lines are trimmed first, so indented // comments and whitespace-only lines are
                // skipped too.
                if ( line == null || line.StartsWith("//") || line.Length <= 0) continue;
                ret.Add(filePath + " Line:" + li, line);
            }
            sr.Close();

            return ret;
        }

        static string Line(string str){
            return str + Environment.NewLine;
        }
    }
}
