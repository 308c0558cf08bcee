using System;
using QUT.Gppg;

namespace ExpressionConverter.INEpression
{
  /// <summary>
  /// Base class for the scanner that feeds the parser.
  /// Holds the location data the parser reads from the scanner.
  /// </summary>
  public abstract class ScanBase : QUT.Gppg.AbstractScanner<ValueType, LexLocation>
  {
    /// <summary>
    /// Starts non-null so yylloc can be read before any token is scanned.
    /// </summary>
    private LexLocation __yylloc = new LexLocation();

    // Exposes the scanner location through the base class property
    public override LexLocation yylloc
    {
      get { return __yylloc; }
      set { __yylloc = value; }
    }

    protected virtual bool yywrap() { return true; }
  }
}
