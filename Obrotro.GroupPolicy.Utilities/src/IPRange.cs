/*
 * Turns IPv4 filter text into the first and last address of an inclusive range, four bytes each.
 * Parse picks the form by a dash, else a slash, else neither. Every address goes through
 * ParseAddress, a range is ordered with Compare, and a network is masked byte by byte.
 */
using System;
using System.Globalization;
using Obrotro.GroupPolicy.Utilities.Properties;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Reads a client IP filter: one IPv4 address ("10.0.0.1"), a range ("10.0.0.1-10.0.0.9") or
    /// a network ("10.0.0.0/24").
    /// </summary>
    public static class IPRange
    {
        /// <summary>
        /// Gives the first and last address of the range as 4 bytes each. Throws FormatException
        /// for empty or invalid text or a range whose first address is above its second; the
        /// outputs are set only on success.
        /// </summary>
        public static void Parse(string text, out byte[] start, out byte[] end)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
                throw new FormatException(Resources.ClientIPErrorEmptyString);

            byte[] first, last;
            // The dash is checked first, so text holding both goes to the range branch, where the
            // slash then makes ParseAddress fail.
            int dash = text.IndexOf('-');
            int slash = text.IndexOf('/');
            if (dash >= 0)
            {
                first = ParseAddress(text.Substring(0, dash));
                last = ParseAddress(text.Substring(dash + 1));
                if (Compare(first, last) > 0)
                    throw new FormatException(Resources.ClientIPErrorBadRange);
            }
            else if (slash >= 0)
            {
                byte[] address = ParseAddress(text.Substring(0, slash));
                int bits;
                // NumberStyles.None admits no sign or spaces, so the prefix must be plain digits
                // worth 0 to 32; an empty prefix fails too.
                if (!int.TryParse(text.Substring(slash + 1).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out bits) || bits > 32)
                    throw new FormatException(Resources.ClientIPErrorInvalid);

                first = new byte[4];
                last = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    // These are the network bits that fall in byte i, clamped to 0..8; /20 gives
                    // 8, 8, 4, 0.
                    int maskBits = Math.Max(0, Math.Min(8, bits - 8 * i));
                    byte mask = (byte)(0xFF00 >> maskBits);
                    first[i] = (byte)(address[i] & mask);
                    last[i] = (byte)(first[i] | ~mask);
                }
            }
            else
            {
                first = ParseAddress(text);
                last = (byte[])first.Clone();
            }

            start = first;
            end = last;
        }

        private static byte[] ParseAddress(string text)
        {
            string[] parts = text.Trim().Split('.');
            if (parts.Length != 4)
                throw new FormatException(Resources.ClientIPErrorInvalid);

            var address = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                // The length check rejects padded parts such as 0001, which byte.TryParse would
                // read as 1; an empty part fails TryParse.
                if (parts[i].Length > 3 || !byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out address[i]))
                    throw new FormatException(Resources.ClientIPErrorInvalid);
            }
            return address;
        }

        private static int Compare(byte[] lhs, byte[] rhs)
        {
            for (int i = 0; i < lhs.Length; i++)
            {
                if (lhs[i] != rhs[i])
                    return lhs[i].CompareTo(rhs[i]);
            }
            return 0;
        }
    }
}
