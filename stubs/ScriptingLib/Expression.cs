// Stand-in for the native policy engine (ScriptingLib): parses and evaluates the expression text held by
// parameters, and converts values between strings, integers, booleans, byte arrays and multi-strings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ScriptingLib
{
    /// <summary>A value or variable that an expression cannot use as it stands.</summary>
    internal sealed class GPFEvaluationException : Exception
    {
        internal GPFEvaluationException(string message) : base(message)
        {
        }
    }

    /// <summary>What an expression reads while it is evaluated.</summary>
    internal interface IGPFExpressionContext
    {
        /// <summary>The value of a variable (a data-set column, also as Input.column).</summary>
        object Variable(string name);

        /// <summary>The value of the named attribute, or null when it does not exist.</summary>
        object RegistryValue(string name);
    }

    /// <summary>
    /// Expression text: a string "..." (\\ is a backslash, \" a quote, any other backslash is kept), an
    /// integer, bytes 0x&lt;hex&gt;, true or false, a variable (dotted identifier) or a call Name(args).
    /// </summary>
    internal sealed class GPFExpression
    {
        // Function name -> fewest and most arguments.
        private static readonly Dictionary<string, int[]> Functions = new Dictionary<string, int[]>
        {
            { "And", new[] { 0, int.MaxValue } },
            { "Or", new[] { 0, int.MaxValue } },
            { "Not", new[] { 1, 1 } },
            { "Equal", new[] { 2, 2 } },
            { "NotEqual", new[] { 2, 2 } },
            { "If", new[] { 3, 3 } },
            { "RegistryValue", new[] { 1, 1 } },
            { "RegistryValueExists", new[] { 1, 1 } },
            { "Concat", new[] { 0, int.MaxValue } },
            { "IntToString", new[] { 1, 1 } },
            { "CurrentSession", new[] { 0, 0 } },
            { "BitAnd", new[] { 2, 2 } },
            { "WildcardMatch", new[] { 2, 2 } },
            { "IsStringInMultistring", new[] { 2, 3 } },
            { "IsIpInRange", new[] { 3, 3 } },
            { "BoolToByteArray", new[] { 1, 1 } },
        };

        private readonly object _literal;
        private readonly string _name;
        private readonly GPFExpression[] _arguments;

        private GPFExpression(object literal, string name, GPFExpression[] arguments)
        {
            _literal = literal;
            _name = name;
            _arguments = arguments;
        }

        /// <summary>Parses the text; FormatException when it is not a valid expression.</summary>
        internal static GPFExpression Parse(string text)
        {
            int position = 0;
            GPFExpression expression = ParseExpression(text ?? string.Empty, ref position);
            SkipSpace(text, ref position);
            if (position < text.Length)
                throw Error(text, position, "unexpected text");
            return expression;
        }

        internal static object Evaluate(string text, IGPFExpressionContext context) => Parse(text).Evaluate(context);

        private static GPFExpression ParseExpression(string text, ref int i)
        {
            SkipSpace(text, ref i);
            if (i >= text.Length)
                throw Error(text, i, "expression expected");

            char c = text[i];
            if (c == '"')
            {
                var value = new StringBuilder();
                for (i++; ; i++)
                {
                    if (i >= text.Length)
                        throw Error(text, i, "unterminated string");
                    if (text[i] == '"')
                        break;
                    if (text[i] == '\\' && i + 1 < text.Length && (text[i + 1] == '\\' || text[i + 1] == '"'))
                        i++;
                    value.Append(text[i]);
                }
                i++;
                return new GPFExpression(value.ToString(), null, null);
            }
            if (c == '0' && i + 1 < text.Length && (text[i + 1] == 'x' || text[i + 1] == 'X'))
            {
                int start = i += 2;
                while (i < text.Length && Uri.IsHexDigit(text[i])) i++;
                if ((i - start) % 2 != 0)
                    throw Error(text, i, "odd number of hex digits");
                var bytes = new byte[(i - start) / 2];
                for (int b = 0; b < bytes.Length; b++)
                    bytes[b] = byte.Parse(text.Substring(start + 2 * b, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                return new GPFExpression(bytes, null, null);
            }
            if (char.IsDigit(c) || c == '-')
            {
                int start = i++;
                while (i < text.Length && char.IsDigit(text[i])) i++;
                int number;
                if (!int.TryParse(text.Substring(start, i - start), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number))
                    throw Error(text, start, "bad integer");
                return new GPFExpression(number, null, null);
            }
            if (char.IsLetter(c) || c == '_')
            {
                int start = i;
                while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.')) i++;
                string name = text.Substring(start, i - start);
                SkipSpace(text, ref i);
                if (i < text.Length && text[i] == '(')
                {
                    int[] arity;
                    if (!Functions.TryGetValue(name, out arity))
                        throw Error(text, start, "unknown function " + name);
                    var arguments = new List<GPFExpression>();
                    i++;
                    SkipSpace(text, ref i);
                    if (i < text.Length && text[i] == ')')
                    {
                        i++;
                    }
                    else
                    {
                        while (true)
                        {
                            arguments.Add(ParseExpression(text, ref i));
                            SkipSpace(text, ref i);
                            if (i < text.Length && text[i] == ',') { i++; continue; }
                            if (i < text.Length && text[i] == ')') { i++; break; }
                            throw Error(text, i, "',' or ')' expected");
                        }
                    }
                    if (arguments.Count < arity[0] || arguments.Count > arity[1])
                        throw Error(text, start, name + " takes " + (arity[0] == arity[1] ? arity[0].ToString(CultureInfo.InvariantCulture) : "another number of") + " arguments");
                    return new GPFExpression(null, name, arguments.ToArray());
                }
                if (name == "true" || name == "false")
                    return new GPFExpression(name == "true", null, null);
                return new GPFExpression(null, name, null);
            }
            throw Error(text, i, "unexpected '" + c + "'");
        }

        private static void SkipSpace(string text, ref int i)
        {
            while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
        }

        private static FormatException Error(string text, int position, string message)
            => new FormatException("Expression " + text + ": " + message + " at " + position);

        /// <summary>
        /// Evaluates to a string, boxed int, bool, byte[] or string[] (multi-string). And, Or and If
        /// evaluate only the arguments they need.
        /// </summary>
        internal object Evaluate(IGPFExpressionContext context)
        {
            if (_name == null) return _literal;
            if (_arguments == null) return context.Variable(_name);

            switch (_name)
            {
                case "And":
                    return _arguments.All(a => GPFValue.ToBool(a.Evaluate(context)));
                case "Or":
                    return _arguments.Any(a => GPFValue.ToBool(a.Evaluate(context)));
                case "Not":
                    return !Bool(0, context);
                case "Equal":
                    return GPFValue.AreEqual(Arg(0, context), Arg(1, context));
                case "NotEqual":
                    return !GPFValue.AreEqual(Arg(0, context), Arg(1, context));
                case "If":
                    return Bool(0, context) ? Arg(1, context) : Arg(2, context);
                case "RegistryValue":
                    return context.RegistryValue(Str(0, context))
                           ?? throw new GPFEvaluationException("Registry value " + Str(0, context) + " does not exist");
                case "RegistryValueExists":
                    return context.RegistryValue(Str(0, context)) != null;
                case "Concat":
                    return string.Concat(_arguments.Select(a => GPFValue.ToStr(a.Evaluate(context))));
                case "IntToString":
                    return GPFValue.ToInt(Arg(0, context)).ToString(CultureInfo.InvariantCulture);
                case "CurrentSession":
                    return Process.GetCurrentProcess().SessionId;
                case "BitAnd":
                    return GPFValue.ToInt(Arg(0, context)) & GPFValue.ToInt(Arg(1, context));
                case "WildcardMatch":
                    return Regex.IsMatch(Str(1, context),
                        "^" + Regex.Escape(Str(0, context)).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
                        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline);
                case "IsStringInMultistring":
                    // Without the third argument the comparison ignores case (GUID text).
                    bool ignoreCase = _arguments.Length < 3 || Bool(2, context);
                    string wanted = Str(1, context);
                    return GPFValue.ToMulti(Arg(0, context)).Any(s => string.Equals(s, wanted,
                        ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal));
                case "IsIpInRange":
                    return GPFValue.IsIpInRange(Arg(0, context), Arg(1, context), Arg(2, context));
                case "BoolToByteArray":
                    return new[] { (byte)(Bool(0, context) ? 1 : 0) };
                default:
                    throw new GPFEvaluationException("Unknown function " + _name);
            }
        }

        private object Arg(int index, IGPFExpressionContext context) => _arguments[index].Evaluate(context);
        private bool Bool(int index, IGPFExpressionContext context) => GPFValue.ToBool(Arg(index, context));
        private string Str(int index, IGPFExpressionContext context) => GPFValue.ToStr(Arg(index, context));
    }

    /// <summary>
    /// Conversions: a string becomes UTF-16LE bytes with a terminating NUL, an int 4 bytes little-endian,
    /// strings a multi-string (each NUL-terminated, then a NUL), a bool one byte 1 or 0; bytes become a
    /// string without its trailing NULs.
    /// </summary>
    internal static class GPFValue
    {
        internal static byte[] ToBytes(object value)
        {
            if (value is byte[]) return (byte[])value;
            if (value is string) return Encoding.Unicode.GetBytes((string)value + "\0");
            if (value is bool) return new[] { (byte)((bool)value ? 1 : 0) };
            if (value is int || value is Enum)
            {
                int number = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                return new[] { (byte)number, (byte)(number >> 8), (byte)(number >> 16), (byte)(number >> 24) };
            }
            if (value is IEnumerable)
                return Encoding.Unicode.GetBytes(string.Concat(ToMulti(value).Select(s => s + "\0")) + "\0");
            throw new GPFEvaluationException("Cannot convert " + Describe(value) + " to bytes");
        }

        internal static string ToStr(object value)
        {
            if (value is string) return (string)value;
            if (value is byte[]) return Encoding.Unicode.GetString((byte[])value).TrimEnd('\0');
            if (value is bool) return (bool)value ? "true" : "false";
            if (value == null || (value is IEnumerable)) throw new GPFEvaluationException("Cannot convert " + Describe(value) + " to a string");
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static int ToInt(object value)
        {
            if (value is int) return (int)value;
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is Enum) return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            var bytes = value as byte[];
            if (bytes != null && bytes.Length == 4) return bytes[0] | bytes[1] << 8 | bytes[2] << 16 | bytes[3] << 24;
            int number;
            if (value is string && int.TryParse((string)value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) return number;
            if (value is IConvertible && !(value is string)) return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            throw new GPFEvaluationException("Cannot convert " + Describe(value) + " to an integer");
        }

        internal static bool ToBool(object value)
        {
            if (value is bool) return (bool)value;
            if (value is int) return (int)value != 0;
            throw new GPFEvaluationException("Cannot convert " + Describe(value) + " to a boolean");
        }

        internal static string[] ToMulti(object value)
        {
            if (value is string[]) return (string[])value;
            if (value is string) return new[] { (string)value };
            if (value is byte[])
                return Encoding.Unicode.GetString((byte[])value).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
            if (value is IEnumerable) return ((IEnumerable)value).Cast<object>().Select(ToStr).ToArray();
            return new[] { ToStr(value) };
        }

        /// <summary>Integers (or booleans) compare as numbers, byte arrays by content, anything else as text ignoring case.</summary>
        internal static bool AreEqual(object a, object b)
        {
            if (a is int || b is int || a is bool || b is bool) return ToInt(a) == ToInt(b);
            if (a is byte[] && b is byte[]) return ((byte[])a).SequenceEqual((byte[])b);
            return string.Equals(ToStr(a), ToStr(b), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Inclusive; the address and both ends (text or address bytes) must be of one length.</summary>
        internal static bool IsIpInRange(object ip, object start, object end)
        {
            byte[] address = Address(ip), low = Address(start), high = Address(end);
            if (address.Length == 0 || address.Length != low.Length || address.Length != high.Length) return false;
            return Compare(low, address) <= 0 && Compare(address, high) <= 0;
        }

        private static byte[] Address(object value)
        {
            if (value is byte[]) return (byte[])value;
            IPAddress address;
            return IPAddress.TryParse(ToStr(value).Trim(), out address) ? address.GetAddressBytes() : new byte[0];
        }

        private static int Compare(byte[] a, byte[] b)
        {
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i]) return a[i].CompareTo(b[i]);
            return 0;
        }

        /// <summary>Evidence typed by a registry kind: 4 (REG_DWORD) an int, 7 (REG_MULTI_SZ) strings, 3 (REG_BINARY) bytes, else a string.</summary>
        internal static object FromEvidence(object value, int kind)
        {
            switch (kind)
            {
                case 3: return ToBytes(value);
                case 4: return ToInt(value);
                case 7: return ToMulti(value);
                default: return ToStr(value);
            }
        }

        /// <summary>Registry data as text: strings, numbers, multi-strings joined by "; ", other data as hex.</summary>
        internal static string Display(int kind, byte[] data)
        {
            switch (kind)
            {
                case 1:
                case 2: return ToStr(data);
                case 4: return data.Length == 4 ? ToInt(data).ToString(CultureInfo.InvariantCulture) : BitConverter.ToString(data);
                case 7: return string.Join("; ", ToMulti(data));
                default: return BitConverter.ToString(data);
            }
        }

        private static string Describe(object value) => value == null ? "nothing" : value.GetType().Name;
    }
}
