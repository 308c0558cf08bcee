/*
 * Tests ExpressionConverter's Parser and RPNConverter. Each test parses a string, converts the
 * result to RPN, and compares the printed RPN or its tokens. Printed output puts a space before
 * every token, shows multiplication as ×, unary minus as MINUS, and function names in upper case
 * after their argument. Error tests use the ParseError event and GetErrUnderLine, and they reuse
 * one Parser across failures.
 */
using System.Linq;
using ExpressionConverter;
using ExpressionConverter.INEpression;
using Xunit;

namespace Tests
{
    public class ExpressionTests
    {
        // The compiler's job: parse, convert to RPN, read each token's kind and value.
        [Fact]
        public void ParsesAndConvertsToRpn()
        {
            Parser p = new Parser();
            p.Parse("sin(@100)+$abc*2");
            Assert.True(p.IsParserSucceed);
            RPNExpression rpn = RPNConverter.Convert(p.GetResultExpression());

            Assert.Equal(" @100 SIN $abc 2 × +", rpn.ToString());
            Assert.Equal(new[] { ExpTokenKind.UM_NUMBER, ExpTokenKind.SIN, ExpTokenKind.ID, ExpTokenKind.NUMBER, ExpTokenKind.MUL, ExpTokenKind.ADD },
                rpn.ExpData.Select(t => t.Kind).ToArray());
            // @100 is a user memory number token holding 100 that is not a pointer, while $abc is
            // an ID token named abc that is a pointer.
            Assert.Equal(100.0, rpn.ExpData[0].GetValueAsDouble());
            Assert.False(rpn.ExpData[0].IsPointer);
            Assert.Equal("abc", rpn.ExpData[2].GetValueAsString());
            Assert.True(rpn.ExpData[2].IsPointer);
        }

        [Theory]
        [InlineData("a-b*c^2", " a b c 2 ^ × -")]
        [InlineData("(a+b)*c", " a b + c ×")]
        [InlineData("-x%3", " x MINUS 3 %")]
        [InlineData("log10($@5)/変数Ａ", " $@5 LOG10 変数Ａ /")]
        [InlineData("_a+COUNT_A*2", " _a COUNT_A 2 × +")]
        [InlineData("2^-3", " 2 3 MINUS ^")]
        public void Precedence(string exp, string rpn)
        {
            // Each case checks precedence: ^ binds tighter than × and %, which bind tighter than +
            // and -. In 2^-3, unary minus applies to 3 before ^ does.
            Parser p = new Parser();
            Assert.True(p.Parse(exp));
            Assert.Equal(rpn, RPNConverter.Convert(p.GetResultExpression()).ToString());
        }

        [Fact]
        public void WrongExpressionIsUnderlinedAndParserRecovers()
        {
            Parser p = new Parser();
            string pos = "";
            p.ParseError += (sender, line, col) => pos += line + "," + col + ";";

            Assert.False(p.Parse("1+*2"));
            Assert.Equal("1,2;", pos);
            Assert.Equal(new[] { "1+*2", "  ^" }, p.GetErrUnderLine());

            Assert.False(p.Parse("(変数+b"));    // missing ')': error at the end
            // Each full-width character in the line is matched by a full-width space in the
            // underline, so the caret lines up one place past "b".
            Assert.Equal(new[] { "(変数+b", " 　　  ^" }, p.GetErrUnderLine());

            Assert.True(p.Parse("1+2"));
            Assert.Equal(" 1 + 2", p.GetResultExpression().ToString());
        }

        [Fact]
        public void UnderlinesAName()
        {
            Parser p = new Parser();
            p.Parse("ab+a*$a");
            // Only whole-name matches of a are marked: indices 3 and 6 (the a after $), not the a
            // inside ab.
            Assert.Equal(new[] { "ab+a*$a", "   ^  ^" }, p.GetErrUnderLine("a"));
        }

        // The user memory name check accepts what parses alone.
        [Theory]
        [InlineData("かなカナ漢字1", true)]
        [InlineData("abc", true)]
        [InlineData("123UM", false)]
        [InlineData("sin", false)]
        [InlineData("COUNT_A", true)]
        [InlineData("_a", true)]
        [InlineData("", false)]
        public void NameCheck(string name, bool ok)
        {
            // A name is accepted only if it parses on its own. Leading digits, a function name and
            // the empty string all fail.
            Parser p = new Parser();
            p.Parse(name);
            Assert.Equal(ok, p.IsParserSucceed);
        }
    }
}
