/*
 * Minimal scanner contract: subclasses must implement yylex, while yylloc and yyerror do nothing
 * unless overridden.
 */
namespace QUT.Gppg {
	public abstract class AbstractScanner<TValue, TSpan> where TSpan : IMerge<TSpan> {
		public TValue yylval;

		public virtual TSpan yylloc {get {return default(TSpan);} set {}}

		public virtual void yyerror(string format, params object[] args) {
		}

		public abstract int yylex();
	}
}
