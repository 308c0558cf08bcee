/*
 * Reorders a token list from source order into postfix order using an operator stack. Operands go
 * straight to the output, parentheses group sub-expressions, and each operator waits on the stack
 * until a later operator, a close or the end of input releases it.
 */
using System;
using System.Collections.Generic;

namespace ExpressionConverter {

	public static class RPNConverter {
		static class Msg {
			public const string 後置記法への変換時に不明なトークンが検出されました = "後置記法への変換時に不明なトークンが検出されました";
		}

		/// <summary>
		/// Higher numbers bind tighter, and an equal priority pops. So 1-2+3 gives 1 2 SUB 3 ADD,
		/// and 2^3^2 gives 2 3 POW 2 POW. MINUS shares POW's 25, so MINUS 2 POW 2 gives 2 MINUS 2
		/// POW.
		/// </summary>
		static Dictionary<ExpTokenKind, int> OpPriority
		= new Dictionary<ExpTokenKind, int>() {
			{ ExpTokenKind.ADD, 10 },
			{ ExpTokenKind.SUB, 10 },
			{ ExpTokenKind.MUL, 20 },
			{ ExpTokenKind.DIV, 20 },
			{ ExpTokenKind.MOD, 20 },
			{ ExpTokenKind.POW, 25 },

			{ ExpTokenKind.ABS, 30 },
			{ ExpTokenKind.SQRT, 30 },
			{ ExpTokenKind.SIN, 30 },
			{ ExpTokenKind.COS, 30 },
			{ ExpTokenKind.TAN, 30 },
			{ ExpTokenKind.ASIN, 30 },
			{ ExpTokenKind.ACOS, 30 },
			{ ExpTokenKind.ATAN, 30 },
			{ ExpTokenKind.EXP, 30 },
			{ ExpTokenKind.LOGE, 30 },
			{ ExpTokenKind.LOG10, 30 },

			{ ExpTokenKind.MINUS, 25 },
			{ ExpTokenKind.POINTER, 25 },

			{ ExpTokenKind.UM_NUMBER, 30 },
		};

		public static RPNExpression Convert(INExpression inExp) {
			RPNExpression retExp = new RPNExpression();
			Stack<ExpToken> opStack = new Stack<ExpToken>();

			foreach (ExpToken tok in inExp.ExpData) {
				switch (tok.Kind) {
					case ExpTokenKind.ID:
					case ExpTokenKind.NUMBER:
					case ExpTokenKind.UM_NUMBER:
						retExp.AddTail(tok);
						break;
					case ExpTokenKind.OPEN:
						opStack.Push(tok);
						break;
					case ExpTokenKind.CLOSE:
						// Pops operators back to the matching OPEN, which is dropped. If no OPEN
						// remains, Peek on the empty stack throws InvalidOperationException.
						while (opStack.Peek().Kind != ExpTokenKind.OPEN) {
							retExp.AddTail(opStack.Pop());
						}
						opStack.Pop();
						break;
					case ExpTokenKind.NONE:
						throw new FormatException(Msg.後置記法への変換時に不明なトークンが検出されました);
					default:
						while (opStack.Count > 0 && opStack.Peek().Kind != ExpTokenKind.OPEN) {
							// A prefix operator never pops anything, because its operand has not
							// been read yet. For any other incoming kind, OpPriority is looked up
							// for both tokens, and a kind missing from the map throws
							// KeyNotFoundException.
							if (IsPrefix(tok.Kind) || OpPriority[opStack.Peek().Kind] < OpPriority[tok.Kind])
								break;
							retExp.AddTail(opStack.Pop());
						}
						opStack.Push(tok);
						break;
				}
			}

			// Flushes the leftover operators, most recently pushed first.
			while (opStack.Count > 0) {
				retExp.AddTail(opStack.Pop());
			}
			return retExp;
		}

		private static bool IsPrefix(ExpTokenKind kind) {
			switch (kind) {
				case ExpTokenKind.MINUS:
				case ExpTokenKind.POINTER:
				case ExpTokenKind.ABS:
				case ExpTokenKind.SQRT:
				case ExpTokenKind.SIN:
				case ExpTokenKind.COS:
				case ExpTokenKind.TAN:
				case ExpTokenKind.ASIN:
				case ExpTokenKind.ACOS:
				case ExpTokenKind.ATAN:
				case ExpTokenKind.EXP:
				case ExpTokenKind.LOGE:
				case ExpTokenKind.LOG10:
					return true;
				default:
					return false;
			}
		}
	}
}
