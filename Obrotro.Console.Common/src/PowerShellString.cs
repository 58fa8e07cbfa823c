using System;
using System.Linq;
using System.Text;

namespace Obrotro.Console.Common
{
    public static class PowerShellString
    {
        /// <summary>
        /// Returns the input inside single quotes. Single quote characters are doubled, including
        /// the typographic ones PowerShell also treats as quotes, so it's becomes 'it''s'. A null
        /// input throws.
        /// </summary>
        public static string Escape(string input)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char c in input)
            {
                switch (c)
                {
                    // Inside single quotes PowerShell takes spaces, control characters, double
                    // quotes, backticks and brackets literally, so they pass through unchanged,
                    // as do all other characters.
                    case ' ':
                    case '\n':
                    case '\r':
                    case '\t':
                    case '\a':
                    case '\b':
                    case '"':
                    case '\0':
                    case '`':
                    case '[':
                    case ']':
                        sb.Append(c);
                        break;
                    case '\'':
                    case '\u2018':
                    case '\u2019':
                    case '\u201A':
                    case '\u201B':
                        sb.Append(c).Append(c);
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }

            return "'" + sb + "'";
        }
    }
}
