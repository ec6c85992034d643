// Stand-in for the .NET Framework library Microsoft.JScript (Mono ships none): the script engine
// that Main.LogicalExpression uses to evaluate the weighing steps' conditions. It evaluates the
// expressions that those conditions become - true, false, && and || (also & and |), and
// parentheses - and throws on any other text, as a script error would.
using System;

namespace Microsoft.JScript.Vsa
{
    public class VsaEngine
    {
        public static VsaEngine CreateEngine()
        {
            return new VsaEngine();
        }
    }
}

namespace Microsoft.JScript
{
    public static class Eval
    {
        public static object JScriptEvaluate(object source, object unsafeOption, Vsa.VsaEngine engine)
        {
            string text = Convert.ToString(source).Replace(" ", "");
            int position = 0;
            bool value = Or(text, ref position);
            if (position != text.Length) throw new FormatException("Syntax error at " + position + ": " + text);
            return value;
        }

        private static bool Or(string text, ref int position)
        {
            bool value = And(text, ref position);
            while (position < text.Length && text[position] == '|')
            {
                position += position + 1 < text.Length && text[position + 1] == '|' ? 2 : 1;
                value = And(text, ref position) | value;
            }
            return value;
        }

        private static bool And(string text, ref int position)
        {
            bool value = Term(text, ref position);
            while (position < text.Length && text[position] == '&')
            {
                position += position + 1 < text.Length && text[position + 1] == '&' ? 2 : 1;
                value = Term(text, ref position) & value;
            }
            return value;
        }

        private static bool Term(string text, ref int position)
        {
            if (position < text.Length && text[position] == '(')
            {
                position++;
                bool value = Or(text, ref position);
                if (position >= text.Length || text[position] != ')') throw new FormatException("Expected ')' in " + text);
                position++;
                return value;
            }
            foreach (string word in new[] { "true", "false" })
            {
                if (string.CompareOrdinal(text, position, word, 0, word.Length) == 0)
                {
                    position += word.Length;
                    return word == "true";
                }
            }
            throw new FormatException("Syntax error at " + position + ": " + text);
        }
    }
}
