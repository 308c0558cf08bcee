/*
 * Holds one expression token: its kind, a payload object and a pointer flag. The two getters read
 * the payload as a string or as a number.
 */
using System;
using QUT.Gppg;

namespace ExpressionConverter {

	public class ExpToken {
		public object Value = null;
		public ExpTokenKind Kind = ExpTokenKind.NONE;
		public bool IsPointer = false;

		public ExpToken() {
		}

		public ExpToken(ExpTokenKind t, object obj) {
			Kind = t;
			Value = obj;
		}

		public string GetValueAsString() {
			string ret = String.Empty;
			if (Value is string) {
				ret = (string)Value;
			}
			return ret;
		}

		public double GetValueAsDouble() {
			double ret;
			// If TryParse fails, ret is left at 0, so a payload that is not numeric reads as 0.
			double.TryParse(Value.ToString(), out ret);
			return ret;
		}
	}
}
