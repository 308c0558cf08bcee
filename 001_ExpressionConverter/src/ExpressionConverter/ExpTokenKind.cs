using System;

namespace ExpressionConverter {

	/// <summary>
	/// 式のトークン種別
	/// </summary>
	public enum ExpTokenKind {
		NONE,
		ID,			// 変数名
		NUMBER,		// 数値
		UM_NUMBER,	// @アドレス
		OPEN,
		CLOSE,
		ADD,
		SUB,
		MUL,
		DIV,
		MOD,
		POW,
		ABS,
		SQRT,
		SIN,
		COS,
		TAN,
		ASIN,
		ACOS,
		ATAN,
		EXP,
		LOGE,
		LOG10,
		MINUS,		// 単項マイナス
		POINTER,

		// The parser does not produce these; the navigator's compiler maps them to its operation codes.
		EXP_OP_BITNOT,
		EXP_OP_SHIFTL,
		EXP_OP_BITAND,
		EXP_OP_BITXOR,
		EXP_OP_BITOR,
		EXP_CMP_LT,
		EXP_CMP_GT,
		EXP_CMP_LE,
		EXP_CMP_GE,
		EXP_CMP_EQ,
		EXP_CMP_NE,
		EXP_CMP_AN,
		EXP_CMP_OR,
	}
}
