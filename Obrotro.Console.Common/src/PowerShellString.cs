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
                    case '\'':
                    case '\u2018':
                    case '\u2019':
                    case '\u201A':
                    case '\u201B':
                        sb.Append(c).Append(c);
                        break;
                    // Inside single quotes PowerShell takes every other character literally,
                    // spaces, control characters, double quotes, backticks and brackets included,
                    // so they pass through unchanged.
                    default:
                        sb.Append(c);
                        break;
                }
            }

            return "'" + sb + "'";
        }
    }
}
