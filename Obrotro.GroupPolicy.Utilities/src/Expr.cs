using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Builds the expression text that the policy engine evaluates (IGPFParameter.SetExpression).
    /// The text is: a string in double quotes (\\ is a backslash, \" a quote), a decimal integer,
    /// bytes as 0x followed by hex digits, true or false, a variable as a dotted name, or a call
    /// Name(arg,arg,...). The same expression always gives the same text.
    /// </summary>
    public static class Expr
    {
        public static FABoolean And(params FABoolean[] terms)
        {
            return And((IEnumerable<FABoolean>)terms);
        }

        /// <summary>
        /// With no terms the result is true.
        /// </summary>
        public static FABoolean And(IEnumerable<FABoolean> terms)
        {
            return new FABoolean(Call("And", terms));
        }

        public static FABoolean Or(params FABoolean[] terms)
        {
            return Or((IEnumerable<FABoolean>)terms);
        }

        /// <summary>
        /// With no terms the result is false.
        /// </summary>
        public static FABoolean Or(IEnumerable<FABoolean> terms)
        {
            return new FABoolean(Call("Or", terms));
        }

        public static FABoolean Not(FABoolean term)
        {
            return new FABoolean(Call("Not", term));
        }

        public static FABoolean Equal(FAInteger lhs, FAInteger rhs)
        {
            return new FABoolean(Call("Equal", lhs, rhs));
        }

        /// <summary>
        /// Strings compare ignoring case.
        /// </summary>
        public static FABoolean Equal(FAString lhs, FAString rhs)
        {
            return new FABoolean(Call("Equal", lhs, rhs));
        }

        public static FABoolean NotEqual(FAInteger lhs, FAInteger rhs)
        {
            return new FABoolean(Call("NotEqual", lhs, rhs));
        }

        public static FAByteArray If(FABoolean condition, FAByteArray whenTrue, FAByteArray whenFalse)
        {
            return new FAByteArray(Call("If", condition, whenTrue, whenFalse));
        }

        /// <summary>
        /// The value of the named registry attribute (client evidence).
        /// </summary>
        public static FARegistryValue RegistryValue(string name)
        {
            return new FARegistryValue(Call("RegistryValue", LiteralString(name)));
        }

        public static FABoolean RegistryValueExists(string name)
        {
            return new FABoolean(Call("RegistryValueExists", LiteralString(name)));
        }

        public static FAString LiteralString(string text)
        {
            return new FAString(Quote(text));
        }

        public static FAString Concat(params FAString[] parts)
        {
            return new FAString(Call("Concat", parts));
        }

        public static FAString IntToString(FAInteger value)
        {
            return new FAString(Call("IntToString", value));
        }

        /// <summary>
        /// The number of the client's session.
        /// </summary>
        public static FAInteger CurrentSession()
        {
            return new FAInteger(Call("CurrentSession"));
        }

        public static FAString StringVar(string name)
        {
            return new FAString(name);
        }

        public static FAInteger IntegerVar(string name)
        {
            return new FAInteger(name);
        }

        public static FAByteArray ByteArrayVar(string name)
        {
            return new FAByteArray(name);
        }

        /// <summary>
        /// Takes the text of a boolean expression as it is (e.g. an earlier FABoolean.Value).
        /// </summary>
        public static FABoolean BoolVar(string expression)
        {
            return new FABoolean(expression);
        }

        public static FAInteger BitAnd(int mask, FAInteger value)
        {
            return new FAInteger(Call("BitAnd", (FAInteger)mask, value));
        }

        /// <summary>
        /// Matches <paramref name="text"/> against a pattern of * and ? wildcards, ignoring case.
        /// </summary>
        public static FABoolean WildcardMatch(FAString pattern, FAString text)
        {
            return new FABoolean(Call("WildcardMatch", pattern, text));
        }

        /// <summary>
        /// Whether the multi-string holds the string; the two-argument form ignores case.
        /// </summary>
        public static FABoolean IsStringInMultistring(FAString multiString, FAString value)
        {
            return new FABoolean(Call("IsStringInMultistring", multiString, value));
        }

        public static FABoolean IsStringInMultistring(FAString multiString, FAString value, bool ignoreCase)
        {
            return new FABoolean(Call("IsStringInMultistring", multiString, value, new FABoolean(ignoreCase ? "true" : "false")));
        }

        /// <summary>
        /// Whether the address lies between start and end, both included.
        /// </summary>
        public static FABoolean IsIpInRange(FAString address, FAByteArray start, FAByteArray end)
        {
            return new FABoolean(Call("IsIpInRange", address, start, end));
        }

        public static FAByteArray BoolToByteArray(FABoolean value)
        {
            return new FAByteArray(Call("BoolToByteArray", value));
        }

        private static string Call(string name, params FAExpression[] arguments)
        {
            return Call(name, (IEnumerable<FAExpression>)arguments);
        }

        private static string Call(string name, IEnumerable<FAExpression> arguments)
        {
            return name + "(" + string.Join(",", arguments.Select(a => a.Value)) + ")";
        }

        /// <summary>
        /// Strings are embedded as written (code literals carry their escapes already); only a
        /// quote not yet escaped gets a backslash, and so does a trailing odd backslash, which
        /// would otherwise escape the closing quote.
        /// </summary>
        private static string Quote(string text)
        {
            var quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in text ?? string.Empty)
            {
                if (c == '"' && backslashes % 2 == 0)
                    quoted.Append('\\');
                quoted.Append(c);
                backslashes = c == '\\' ? backslashes + 1 : 0;
            }
            if (backslashes % 2 == 1)
                quoted.Append('\\');
            return quoted.Append('"').ToString();
        }

        internal static string ToText(string value)
        {
            return Quote(value);
        }

        internal static string ToText(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        internal static string ToText(byte[] value)
        {
            return "0x" + BitConverter.ToString(value ?? new byte[0]).Replace("-", string.Empty);
        }
    }

    /// <summary>
    /// An expression of the policy engine; <see cref="Value"/> is its text.
    /// </summary>
    public abstract class FAExpression
    {
        protected FAExpression(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }

    public sealed class FABoolean : FAExpression
    {
        internal FABoolean(string value)
            : base(value)
        {
        }
    }

    public sealed class FAString : FAExpression
    {
        internal FAString(string value)
            : base(value)
        {
        }

        public static implicit operator FAString(string value)
        {
            return new FAString(Expr.ToText(value));
        }
    }

    public sealed class FAInteger : FAExpression
    {
        internal FAInteger(string value)
            : base(value)
        {
        }

        public static implicit operator FAInteger(int value)
        {
            return new FAInteger(Expr.ToText(value));
        }
    }

    public sealed class FAByteArray : FAExpression
    {
        /// <summary>
        /// No bytes.
        /// </summary>
        public static readonly FAByteArray Empty = new FAByteArray(Expr.ToText(new byte[0]));

        internal FAByteArray(string value)
            : base(value)
        {
        }

        public static implicit operator FAByteArray(byte[] value)
        {
            return new FAByteArray(Expr.ToText(value));
        }
    }

    /// <summary>
    /// A registry attribute's value, used as a string, an integer or bytes as the call needs.
    /// </summary>
    public sealed class FARegistryValue : FAExpression
    {
        internal FARegistryValue(string value)
            : base(value)
        {
        }

        public static implicit operator FAString(FARegistryValue value)
        {
            return new FAString(value.Value);
        }

        public static implicit operator FAInteger(FARegistryValue value)
        {
            return new FAInteger(value.Value);
        }

        public static implicit operator FAByteArray(FARegistryValue value)
        {
            return new FAByteArray(value.Value);
        }
    }
}
