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
                    case ' ':
                        sb.Append(c);
                        break;
                    case '\n':
                        sb.Append("`n");
                        break;
                    case '\r':
                        sb.Append("`r");
                        break;
                    case '\t':
                        sb.Append("`t");
                        break;
                    case '\a':
                        sb.Append("`a");
                        break;
                    case '\b':
                        sb.Append("`b");
                        break;
                    case '"':
                        sb.Append("`\"");
                        break;
                    case '\0':
                        sb.Append("`0");
                        break;
                    case '\'':
                    case '\u2018':
                    case '\u2019':
                    case '\u201A':
                    case '\u201B':
                        sb.Append(c).Append(c);
                        break;
                    // Backticks, brackets, double quotes and the listed control characters get
                    // backtick forms. All other characters, spaces included, pass through
                    // unchanged.
                    case '`':
                        sb.Append("``");
                        break;
                    case '[':
                        sb.Append("`[");
                        break;
                    case ']':
                        sb.Append("`]");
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
