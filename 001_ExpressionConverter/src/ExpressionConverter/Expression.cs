/*
 * Holds an arithmetic expression as an ordered token list that callers grow at the tail or head,
 * or extend with another infix expression's tokens, and that ToString renders as space-separated
 * text. The untyped AddTail classifies a value by its runtime type: strings become ID tokens and
 * doubles become UM_NUMBER tokens, each with a pointer flag. INExpression and RPNExpression add no
 * members and only mark infix or postfix order.
 */
using System;
using System.Collections.Generic;

namespace ExpressionConverter
{
    /// <summary>
    /// Expressionを表現するクラス
    /// </summary>
    public class Expression   {
        /// <summary>
        /// Impl
        /// </summary>
        protected List<ExpToken> expData = new List<ExpToken>();
        /// <summary>
        /// Definition
        /// </summary>
        public List<ExpToken> ExpData {
            // Returns the live list, so edits made through it change this expression.
            get { return this.expData; }
            // Later Add, Insert and Clear calls act on the assigned list.
            set { this.expData = value; }
        }


        /// <summary>
        /// 数式の出力
        /// </summary>
        public override string ToString() {
            string ret = string.Empty;
            // Each token is emitted with one leading space, so an empty list gives an empty string
            // and NUMBER 1, ADD, NUMBER 2 gives " 1 + 2".
            foreach( ExpToken t in this.expData){
                string txt = string.Empty;

                switch (t.Kind) {
                    case ExpTokenKind.ADD: txt = "+"; break;
                    case ExpTokenKind.SUB: txt = "-"; break;
                    case ExpTokenKind.MUL: txt = "×"; break;
                    case ExpTokenKind.DIV: txt = "/"; break;
                    case ExpTokenKind.MOD: txt = "%"; break;
                    case ExpTokenKind.POW: txt = "^"; break;
                    case ExpTokenKind.OPEN: txt = "("; break;
                    case ExpTokenKind.CLOSE: txt = ")"; break;
                    // A pointer ID x prints as "$x".
                    case ExpTokenKind.ID: 
                        if (t.IsPointer) { txt = "$"; } else { txt = ""; } 
                        txt += t.Value.ToString(); 
                        break;
                    case ExpTokenKind.UM_NUMBER:
                        // UM_NUMBER always gets @, with $ before it for pointers: 3 as a pointer
                        // prints "$@3".
                        if (t.IsPointer) { txt = "$@"; } else { txt = "@"; }
                        txt += t.Value.ToString(); 
                        break;
                    case ExpTokenKind.NUMBER: txt = t.Value.ToString(); break;
                    default: txt = t.Kind.ToString(); break;
                }

                ret += " " + txt;
            }
            return ret;
        }



        /// <summary>
        /// 後ろ尾方向に項を追加する
        /// </summary>
        public void AddTail(ExpTokenKind t) {
            this.expData.Add(new ExpToken(t, null));
        }

        public void AddTail(ExpTokenKind t,object obj) {
            this.expData.Add(new ExpToken(t, obj));
        }
        public void AddTail(ExpToken t) {
            this.expData.Add(t);
        }
        /// <summary>
        /// 後ろ方向に項を追加する型が不明な場合
        /// </summary>
        public void AddTail(Object obj,bool isPointer) {
            // Only string and double are handled; null or any other type, such as an int, adds
            // nothing and raises no error.
            if (obj is string) {
                string s = (string)obj;
                ExpToken t = new ExpToken();
                t.Kind = ExpTokenKind.ID;
                t.IsPointer = isPointer;
                t.Value = s;
                this.expData.Add(t);
            } else if (obj is double) {
                double d = (double)obj;
                ExpToken t = new ExpToken();
                t.Kind = ExpTokenKind.UM_NUMBER;
                t.IsPointer = isPointer;
                t.Value = d;
                this.expData.Add(t);
            }
        }
        /// <summary>
        /// 先頭方向に項を追加する
        /// </summary>
        public void AddHead(ExpTokenKind t) {
            // Inserting at index 0 shifts every existing token, and successive calls build the
            // list in reverse: AddHead(A) then AddHead(B) gives B A.
            this.expData.Insert(0, new ExpToken(t, null));
        }
        /// <summary>
        /// 先頭方向に項を追加する
        /// </summary>
        public void AddHead(ExpTokenKind t,object obj) {
            this.expData.Insert(0, new ExpToken(t, obj));
        }

        /// <summary>
        /// 指定された演算式を後ろに足す
        /// </summary>
        internal void AddRange(INExpression m_tmpExp) {
            // Appends the other expression's tokens in their order after this one's.
            this.expData.AddRange( m_tmpExp.expData);
        }
        /// <summary>
        /// 全ての式を消す
        /// </summary>
        internal void Clear() {
            this.expData.Clear();
        }
    }

    /// <summary>
    /// 中間記法
    /// </summary>
    public class INExpression : Expression{

    }

    /// <summary>
    /// 後置記法
    /// </summary>
    public class RPNExpression : Expression{

    }
}
