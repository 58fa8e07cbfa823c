using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Obrotro.GroupPolicy.Utilities;
using ScriptingLib;

namespace Obrotro.GroupPolicy.DataModel
{
    // Extensions available for the Interop object model, used to simplify the code base.
    // Most of the functionality to create data via the Interop model is overloaded to pass in the ComDisposer container.

    internal static class SelbeVelExtensions
    {
        // stores meta data within the Document
        public static void CreateMetaData(this IGPFDocument doc, ComDisposer com, string name, string value)
        {
            // The created metadata object is handed to the disposer so its COM reference is
            // released along with the rest of the batch.
            com.Add(doc.CreateMetaDataString(name, value));
        }

        // stores meta data within the Group
        public static void CreateMetaData(this IGPFGroup group, ComDisposer com, string name, string value)
        {
            com.Add(group.CreateMetaDataString(name, value));
        }

        // stores meta data within the Setting.
        public static void CreateMetaData(this IGPFSetting setting, ComDisposer com, string name, string value)
        {
            com.Add(setting.CreateMetaDataString(name, value));
        }

        // Helper function for argument creation
        public static IGPFParameter CreateParameter(this IGPFInput input, ComDisposer com, string name)
        {
            // The parameter is registered with the disposer before being returned, so callers must
            // not release it themselves.
            return com.Add(input.CreateParameter(name));
        }

        // For an encoded name, "ctxgroup_01_6869", the encoded portion would be decoded
        // to the actual setting value "hi". Always in UTF8.
        internal static string DecodeName(this string encoded)
        {
            // For Env vars, we prefix 'P'.
            var hex = encoded.Substring(encoded.LastIndexOf('_') + 1);
            // Only a single leading 'P' is stripped; hex digits never include 'P', so it cannot
            // clash with encoded data.
            if (hex.StartsWith("P"))
            {
                hex = hex.Substring(1);
            }

            // Everything after the last underscore is taken as the payload, so the depth field
            // never reaches the decoder.
            return Encoding.UTF8.GetString(FromHex(hex));
        }

        // Encodes a name at depth 0, e.g. "mo" gives "ctxgroup_00_6d6f".
        internal static string EncodeName(this string name)
        {
            return EncodeName(name, 0);
        }

        // Takes a given name ("mo"), places it according to a depth (2), and encodes the name in Hex
        // format. "ctxgroup_02_6d6f". There is an upper limit to the setting name, preferred to be
        // 256 characters or less. Always UTF8.
        internal static string EncodeName(string name, int depth)
        {
            // Depth is zero-padded to two digits, so depth 2 gives "02"; depths of 100 or more
            // widen the field.
            return string.Format(CultureInfo.InvariantCulture, "ctxgroup_{0:D2}_{1}", depth, ToHex(Encoding.UTF8.GetBytes(name)));
        }

        // Unsurprisingly, converts an array of bytes to a Hex ("d3df0b") string.
        private static string ToHex(byte[] bytes)
        {
            // Lower-case hex with two digits per byte: byte 0x6d gives "6d", so "mo" encodes as
            // "6d6f".
            return string.Join(string.Empty, bytes.Select(b => b.ToString("x2", CultureInfo.InvariantCulture)).ToArray());
        }

        // Takes a Hex ("D3DF0B") string and converts it to an array of bytes
        private static byte[] FromHex(string s)
        {
            // Each byte takes two hex characters, so "6869" yields two bytes.
            var bytes = new byte[s.Length/2];
            var index = 0;
            var i = 0;

            while (index < s.Length)
            {
                // Parsing is case-insensitive, so "D3" and "d3" decode to the same byte.
                bytes[i] = byte.Parse(s.Substring(index, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                index += 2;
                i += 1;
            }

            return bytes;
        }
    }
}
