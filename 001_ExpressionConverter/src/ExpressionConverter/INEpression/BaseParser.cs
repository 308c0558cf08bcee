/*
 * Table-driven shift-reduce parser for one expression terminated by ';'. As it reduces rules, it
 * appends tokens to m_resultExp in the left-to-right order they appear in the input. The static
 * constructor builds the state and rule tables once, and Initialize hands them to the base parser.
 * DoAction then runs for each reduced rule: leaf rules emit a token, while rules that combine
 * sub-expressions emit nothing because their parts have already been emitted. A syntax error goes
 * to the CatchError hook and clears m_isSucceed.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using QUT.Gppg;

namespace ExpressionConverter.INEpression
{
    public class BaseParser : ShiftReduceParser<ValueType, LexLocation>
    {
        /// <summary>
        /// TerminalToString consults this first, but only when it is non-null.
        /// </summary>
        static Dictionary<int, string> aliasses;

        /// <summary>
        /// Indexed by rule number. rules[0] is never assigned, because rule numbers start at 1,
        /// matching the DoAction cases and the negative table actions.
        /// </summary>
        static Rule[] rules = new Rule[36];
        static State[] states = new State[48];
        /// <summary>
        /// Entry i names nonterminal code -(i+1), so -1 is Expression, -3 is expr and -10 is
        /// pointer; the rule bodies below and the DoAction comments agree with this.
        /// </summary>
        static string[] nonTerms = new string[] { "Expression", "$accept", "expr", "open", "close", "plusMinus", 
      "op2", "fun", "indirect", "pointer", };

        static BaseParser()
        {
            // Each State takes flat (token, action) pairs, then (nonterminal, target) goto pairs.
            // A positive action is the state to shift into, and a negative one is the rule to
            // reduce by. State 0 lists every token that can start an expr.
            states[0] = new State(new int[] { 40, 17, 43, 20, 45, 21, 109, 26, 110, 27, 111, 28, 112, 29, 113, 30,
				114, 31, 115, 32, 116, 33, 117, 34, 118, 35, 119, 36, 97, 37, 98, 38, 64, 41, 36, 46,
				95, 47 }, new int[] { -1, 1, -3, 3, -4, 13, -6, 18, -8, 22, -9, 39, -10, 42 });
            states[1] = new State(new int[] { 96, 2 });
            states[2] = new State(-1);
            states[3] = new State(new int[] { 59, 4, 45, 7, 43, 8, 47, 9, 42, 10, 37, 11, 94, 12 }, new int[] { -7, 5 });
            // A State built from a single number reduces by that rule with no token table. State 4
            // is reached by shifting ';' in state 3, so it reduces rule 2.
            states[4] = new State(-2);
            states[5] = new State(new int[] { 40, 17, 43, 20, 45, 21, 109, 26, 110, 27, 111, 28, 112, 29, 113, 30,
				114, 31, 115, 32, 116, 33, 117, 34, 118, 35, 119, 36, 97, 37, 98, 38, 64, 41, 36, 46,
				95, 47 }, new int[] { -3, 6, -4, 13, -6, 18, -8, 22, -9, 39, -10, 42 });
            // After expr op2 expr, a further operator token shifts and extends the chain, and only
            // ';' or ')' reduce rule 5. The grammar therefore gives operators no precedence; they
            // are simply emitted in input order.
            states[6] = new State(new int[] { 45, 7, 43, 8, 47, 9, 42, 10, 37, 11, 94, 12, 59, -5, 41, -5 }, new int[] { -7, 5 });
            states[7] = new State(-19);
            states[8] = new State(-20);
            states[9] = new State(-21);
            states[10] = new State(-22);
            states[11] = new State(-23);
            states[12] = new State(-24);
            states[13] = new State(new int[] { 40, 17, 43, 20, 45, 21, 109, 26, 110, 27, 111, 28, 112, 29, 113, 30,
				114, 31, 115, 32, 116, 33, 117, 34, 118, 35, 119, 36, 97, 37, 98, 38, 64, 41, 36, 46,
				95, 47 }, new int[] { -3, 14, -4, 13, -6, 18, -8, 22, -9, 39, -10, 42 });
            states[14] = new State(new int[] { 41, 16, 45, 7, 43, 8, 47, 9, 42, 10, 37, 11, 94, 12 }, new int[] { -5, 15, -7, 5 });
            states[15] = new State(-3);
            states[16] = new State(-18);
            states[17] = new State(-17);
            states[18] = new State(new int[] { 40, 17, 43, 20, 45, 21, 109, 26, 110, 27, 111, 28, 112, 29, 113, 30,
				114, 31, 115, 32, 116, 33, 117, 34, 118, 35, 119, 36, 97, 37, 98, 38, 64, 41, 36, 46,
				95, 47 }, new int[] { -3, 19, -4, 13, -6, 18, -8, 22, -9, 39, -10, 42 });
            // After a unary sign and an expr, a following operator shifts the same way, so rule 4
            // is reduced only at ';' or ')'.
            states[19] = new State(new int[] { 45, 7, 43, 8, 47, 9, 42, 10, 37, 11, 94, 12, 59, -4, 41, -4 }, new int[] { -7, 5 });
            states[20] = new State(-13);
            states[21] = new State(-14);
            // After a function token, only '(' is accepted, because rule 6 requires fun, open,
            // expr, close.
            states[22] = new State(new int[] { 40, 17 }, new int[] { -4, 23 });
            states[23] = new State(new int[] { 40, 17, 43, 20, 45, 21, 109, 26, 110, 27, 111, 28, 112, 29, 113, 30,
				114, 31, 115, 32, 116, 33, 117, 34, 118, 35, 119, 36, 97, 37, 98, 38, 64, 41, 36, 46,
				95, 47 }, new int[] { -3, 24, -4, 13, -6, 18, -8, 22, -9, 39, -10, 42 });
            states[24] = new State(new int[] { 41, 16, 45, 7, 43, 8, 47, 9, 42, 10, 37, 11, 94, 12 }, new int[] { -5, 25, -7, 5 });
            states[25] = new State(-6);
            states[26] = new State(-25);
            states[27] = new State(-26);
            states[28] = new State(-27);
            states[29] = new State(-28);
            states[30] = new State(-29);
            states[31] = new State(-30);
            states[32] = new State(-31);
            states[33] = new State(-32);
            states[34] = new State(-33);
            states[35] = new State(-34);
            states[36] = new State(-35);
            states[37] = new State(-7);
            states[38] = new State(-8);
            // After an indirect token, only a number token may follow.
            states[39] = new State(new int[] { 97, 40 });
            states[40] = new State(-9);
            states[41] = new State(-16);
            // After a pointer token, either a name token (rule 10) or an indirect token followed
            // by a number (rule 11) may follow.
            states[42] = new State(new int[] { 98, 43, 64, 41 }, new int[] { -9, 44 });
            states[43] = new State(-10);
            states[44] = new State(new int[] { 97, 45 });
            states[45] = new State(-11);
            states[46] = new State(-15);
            states[47] = new State(-12);

            // Stamps each state with its own index, since the actions and gotos refer to states by
            // these numbers.
            for (int index = 0; index < states.Length; ++index)
                states[index].number = index;


            // Each Rule gives its left-hand nonterminal and its right-hand symbols. Negative codes
            // are nonterminals from nonTerms, and positive codes are terminals.
            rules[1] = new Rule(-2, new int[] { -1, 96 });
            rules[2] = new Rule(-1, new int[] { -3, 59 });
            rules[3] = new Rule(-3, new int[] { -4, -3, -5 });
            rules[4] = new Rule(-3, new int[] { -6, -3 });
            rules[5] = new Rule(-3, new int[] { -3, -7, -3 });
            rules[6] = new Rule(-3, new int[] { -8, -4, -3, -5 });
            rules[7] = new Rule(-3, new int[] { 97 });
            rules[8] = new Rule(-3, new int[] { 98 });
            rules[9] = new Rule(-3, new int[] { -9, 97 });
            rules[10] = new Rule(-3, new int[] { -10, 98 });
            rules[11] = new Rule(-3, new int[] { -10, -9, 97 });
            rules[12] = new Rule(-3, new int[] { 95 });
            rules[13] = new Rule(-6, new int[] { 43 });
            rules[14] = new Rule(-6, new int[] { 45 });
            rules[15] = new Rule(-10, new int[] { 36 });
            rules[16] = new Rule(-9, new int[] { 64 });
            rules[17] = new Rule(-4, new int[] { 40 });
            rules[18] = new Rule(-5, new int[] { 41 });
            rules[19] = new Rule(-7, new int[] { 45 });
            rules[20] = new Rule(-7, new int[] { 43 });
            rules[21] = new Rule(-7, new int[] { 47 });
            rules[22] = new Rule(-7, new int[] { 42 });
            rules[23] = new Rule(-7, new int[] { 37 });
            rules[24] = new Rule(-7, new int[] { 94 });
            rules[25] = new Rule(-8, new int[] { 109 });
            rules[26] = new Rule(-8, new int[] { 110 });
            rules[27] = new Rule(-8, new int[] { 111 });
            rules[28] = new Rule(-8, new int[] { 112 });
            rules[29] = new Rule(-8, new int[] { 113 });
            rules[30] = new Rule(-8, new int[] { 114 });
            rules[31] = new Rule(-8, new int[] { 115 });
            rules[32] = new Rule(-8, new int[] { 116 });
            rules[33] = new Rule(-8, new int[] { 117 });
            rules[34] = new Rule(-8, new int[] { 118 });
            rules[35] = new Rule(-8, new int[] { 119 });
        }

        /// <summary>
        /// Registers the special error and EOF codes from Tokens, then the static tables, with the
        /// shift-reduce base.
        /// </summary>
        protected override void Initialize()
        {
            InitSpecialTokens((int)Tokens.error, (int)Tokens.EOF);
            InitStates(states);
            InitRules(rules);
            InitNonTerminals(nonTerms);
        }

        /// <summary>
        /// Runs once per reduction, with the rule number as the action. An operator token is
        /// reduced to op2 in its own state before the right operand is read, so leaf reductions
        /// happen in input order. For example, the tokens SIN ( v ) - n ; yield SIN, OPEN, ID,
        /// CLOSE, SUB, NUMBER.
        /// </summary>
        protected override void DoAction(int action)
        {
            switch (action)
            {
                // Rules 2 to 6 only combine parts whose tokens were already emitted, so they add
                // nothing.
                case 2: // Expression -> expr, ';'
                    break;
                case 3: // expr -> open, expr, close
                    break;
                case 4: // expr -> plusMinus, expr
                    break;
                case 5: // expr -> expr, op2, expr
                    break;
                case 6: // expr -> fun, open, expr, close
                    break;
                case 7: // expr -> n
                    {
                        // Depth - 1 is the top of the value stack, which holds the semantic value
                        // of the rule's last right-hand symbol, here the number token's real.
                        m_resultExp.AddTail(ExpTokenKind.NUMBER, ValueStack[ValueStack.Depth - 1].real);
                    }
                    break;
                case 8: // expr -> v
                    {
                        m_resultExp.AddTail(ExpTokenKind.ID, ValueStack[ValueStack.Depth - 1].text);
                    }
                    break;
                case 9: // expr -> indirect, n
                    {
                        // The top value is the number after the indirect token. It goes to the
                        // AddTail overload that takes a flag rather than a kind, with the flag
                        // false.
                        m_resultExp.AddTail(ValueStack[ValueStack.Depth - 1].real, false);
                    }
                    break;
                case 10: // expr -> pointer, v
                    {
                        // Same overload, but with the name token's text and the flag true.
                        m_resultExp.AddTail(ValueStack[ValueStack.Depth - 1].text, true);
                    }
                    break;
                case 11: // expr -> pointer, indirect, n
                    {
                        // Three symbols are on the stack, but only the final number's value is
                        // read. The flag is true, which is what separates this rule from rule 9.
                        m_resultExp.AddTail(ValueStack[ValueStack.Depth - 1].real, true);
                    }
                    break;
                case 12: // expr -> error
                    {
                        // Reports the scanner's current token position to the hook, then marks the
                        // parse as failed; nothing in this class sets the flag back to true.
                        CatchError(((Scanner)Scanner).TokenLine, ((Scanner)Scanner).TokenColumn);
                        m_isSucceed = false;
                    }
                    break;
                // Only unary minus emits a token. Rule 13, unary plus, has no case, so +x and x
                // produce the same tokens.
                case 14: // plusMinus -> '-'
                    {
                        m_resultExp.AddTail(ExpTokenKind.MINUS);
                    }
                    break;
                case 17: // open -> '('
                    {
                        m_resultExp.AddTail(ExpTokenKind.OPEN);
                    }
                    break;
                case 18: // close -> ')'
                    {
                        m_resultExp.AddTail(ExpTokenKind.CLOSE);
                    }
                    break;
                // The '-' token becomes SUB in operator position, while rule 14 turned it into
                // MINUS in sign position.
                case 19: // op2 -> '-'
                    {
                        m_resultExp.AddTail(ExpTokenKind.SUB);
                    }
                    break;
                case 20: // op2 -> '+'
                    {
                        m_resultExp.AddTail(ExpTokenKind.ADD);
                    }
                    break;
                case 21: // op2 -> '/'
                    {
                        m_resultExp.AddTail(ExpTokenKind.DIV);
                    }
                    break;
                case 22: // op2 -> '*'
                    {
                        m_resultExp.AddTail(ExpTokenKind.MUL);
                    }
                    break;
                case 23: // op2 -> '%'
                    {
                        m_resultExp.AddTail(ExpTokenKind.MOD);
                    }
                    break;
                case 24: // op2 -> '^'
                    {
                        m_resultExp.AddTail(ExpTokenKind.POW);
                    }
                    break;
                // Each function rule emits its own kind, ahead of the OPEN emitted by the rule 17
                // reduction that follows.
                case 25: // fun -> ABS
                    {
                        m_resultExp.AddTail(ExpTokenKind.ABS);
                    }
                    break;
                case 26: // fun -> SQRT
                    {
                        m_resultExp.AddTail(ExpTokenKind.SQRT);
                    }
                    break;
                case 27: // fun -> SIN
                    {
                        m_resultExp.AddTail(ExpTokenKind.SIN);
                    }
                    break;
                case 28: // fun -> COS
                    {
                        m_resultExp.AddTail(ExpTokenKind.COS);
                    }
                    break;
                case 29: // fun -> TAN
                    {
                        m_resultExp.AddTail(ExpTokenKind.TAN);
                    }
                    break;
                case 30: // fun -> ASIN
                    {
                        m_resultExp.AddTail(ExpTokenKind.ASIN);
                    }
                    break;
                case 31: // fun -> ACOS
                    {
                        m_resultExp.AddTail(ExpTokenKind.ACOS);
                    }
                    break;
                case 32: // fun -> ATAN
                    {
                        m_resultExp.AddTail(ExpTokenKind.ATAN);
                    }
                    break;
                case 33: // fun -> EXP
                    {
                        m_resultExp.AddTail(ExpTokenKind.EXP);
                    }
                    break;
                case 34: // fun -> LOGE
                    {
                        m_resultExp.AddTail(ExpTokenKind.LOGE);
                    }
                    break;
                case 35: // fun -> LOG10
                    {
                        m_resultExp.AddTail(ExpTokenKind.LOG10);
                    }
                    break;
            }
        }

        /// <summary>
        /// Uses an alias if one exists, then a named Tokens member. A code with no named member
        /// formats back to its own digits, so the comparison fails and the code is shown as a
        /// character instead.
        /// </summary>
        protected override string TerminalToString(int terminal)
        {
            if (aliasses != null && aliasses.ContainsKey(terminal))
                return aliasses[terminal];
            else if (((Tokens)terminal).ToString() != terminal.ToString(CultureInfo.InvariantCulture))
                return ((Tokens)terminal).ToString();
            else
                return CharToString((char)terminal);
        }
        /// <summary>
        /// This class never clears or replaces it, so a reused parser instance appends to its
        /// earlier result.
        /// </summary>
        protected INExpression m_resultExp = new INExpression(); // 返還用の式
        protected bool m_isSucceed = true; // 成功したかどうか

        /// <summary>
        /// No scanner is passed here, so one must be assigned to Scanner before parsing; the error
        /// action casts it to Scanner.
        /// </summary>
        public BaseParser()
            : base(null) { }

        // Scanメソッドでエラーが発生したときの処理を後で実装できるようにするための
        // メソッド
        protected virtual void CatchError( int line, int col ) {}
    }
}
