/*
 * Parses ';'-separated "sv" strings into VersionToken bitmasks and presents a token as products
 * and versions that a user can select. In CreateFromString, P entries are only collected while the
 * string is read and are resolved at the end, so a W entry anywhere in the string sets the default
 * edition of every P entry. The KnownVersions table fixes the bit layout: a version's bit is its
 * index, and the All masks come from the lengths of the name tables. A decoder keeps a fixed
 * visible token and a mutable supported token. The product and version objects read both through
 * IsVisible and IsSelected and change the supported token through Select, which raises
 * PropertyChanged only when the mask actually changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Obrotro.GroupPolicy.Utilities.Properties;

namespace Obrotro.GroupPolicy.Utilities
{
    /// <summary>
    /// Reads "sv" strings into version tokens and lays a token out as products and versions for
    /// selection. An "sv" string is a ';'-separated list of entries:
    /// P=product[,min[,max[,edition]]] (product XA, XD or *; min and max inclusive, * or missing
    /// for open; edition M, S or B for the 7.x versions), S=scope,... (XD, AD, ConfigSlot),
    /// G=group,... (IG, ASD, RECEIVER, APPV or *) and W=MS,SS (the editions of the P entries that
    /// give none).
    /// </summary>
    public class VersionTokenDecoder : INotifyPropertyChanged
    {
        /// <summary>
        /// Scope bits follow this order in every decoder: a VersionTokenScope takes the next bit.
        /// </summary>
        private static readonly string[] ScopeNames = { "XD", "AD", "ConfigSlot" };

        /// <summary>
        /// A group's bit is its index in this table, so "G=ASD,APPV" gives (1 &lt;&lt; 1) | (1
        /// &lt;&lt; 3) = 10, and a name not in the table throws FormatException.
        /// </summary>
        private static readonly string[] GroupNames = { "IG", "ASD", "RECEIVER", "APPV" };

        /// <summary>
        /// This order sets the order of Products and of the product parts in the text that
        /// AppliesToStringFromToken builds.
        /// </summary>
        private static readonly string[] ProductNames = { "XA", "XD" };

        /// <summary>
        /// The known versions; the index is the version's bit. XenApp versions have no names of
        /// their own and count as one.
        /// </summary>
        private static readonly KnownVersion[] KnownVersions =
        {
            new KnownVersion("XA", null, WindowsEditionType.Both, () => Resources.ProductDisplayName_XA),
            new KnownVersion("XD", "5.0", WindowsEditionType.Both, () => Resources.VersionDisplayName_XD5_0),
            new KnownVersion("XD", "5.2", WindowsEditionType.Both, () => Resources.VersionDisplayName_XD5_2),
            new KnownVersion("XD", "5.6", WindowsEditionType.Both, () => Resources.VersionDisplayName_XD5_6),
            new KnownVersion("XD", "7.0", WindowsEditionType.MultiSession, () => Resources.VersionDisplayName_XD7_0_MS),
            new KnownVersion("XD", "7.0", WindowsEditionType.SingleSession, () => Resources.VersionDisplayName_XD7_0_SS),
            new KnownVersion("XD", "7.1", WindowsEditionType.MultiSession, () => Resources.VersionDisplayName_XD7_1_MS),
            new KnownVersion("XD", "7.1", WindowsEditionType.SingleSession, () => Resources.VersionDisplayName_XD7_1_SS),
            new KnownVersion("XD", "7.5", WindowsEditionType.MultiSession, () => Resources.VersionDisplayName_XD7_5_MS),
            new KnownVersion("XD", "7.5", WindowsEditionType.SingleSession, () => Resources.VersionDisplayName_XD7_5_SS),
            new KnownVersion("XD", "7.6", WindowsEditionType.MultiSession, () => Resources.VersionDisplayName_XD7_6_MS),
            new KnownVersion("XD", "7.6", WindowsEditionType.SingleSession, () => Resources.VersionDisplayName_XD7_6_SS),
            new KnownVersion("XD", "7.7", WindowsEditionType.MultiSession, () => Resources.VersionDisplayName_XD7_7_MS),
            new KnownVersion("XD", "7.7", WindowsEditionType.SingleSession, () => Resources.VersionDisplayName_XD7_7_SS),
            new KnownVersion("XD", "7.8", WindowsEditionType.MultiSession, () => Resources.VersionDisplayName_XD7_8_MS),
            new KnownVersion("XD", "7.8", WindowsEditionType.SingleSession, () => Resources.VersionDisplayName_XD7_8_SS),
            new KnownVersion("XD", "7.9", WindowsEditionType.MultiSession, () => Resources.VersionDisplayName_XD7_9_MS),
            new KnownVersion("XD", "7.9", WindowsEditionType.SingleSession, () => Resources.VersionDisplayName_XD7_9_SS),
        };

        /// <summary>
        /// The table has 18 entries, so this is (1 &lt;&lt; 18) - 1 = 262143. The int mask has room
        /// for at most 31 known versions.
        /// </summary>
        internal static readonly int AllVersions = (1 << KnownVersions.Length) - 1;
        /// <summary>
        /// Three scopes give 7 (binary 111).
        /// </summary>
        internal static readonly int AllScopes = (1 << ScopeNames.Length) - 1;
        /// <summary>
        /// Four groups give 15. "G=*" produces this value, and CanWrite treats it as no restriction
        /// on groups.
        /// </summary>
        internal static readonly int AllGroups = (1 << GroupNames.Length) - 1;

        /// <summary>
        /// The mask of the last scope created; VersionTokenScope takes the next one.
        /// </summary>
        internal int _nextScopeMask;

        /// <summary>
        /// This is the token that Select edits in place. Because VersionToken is a struct, the
        /// SupportedVersions getter hands out a copy that does not follow later selections.
        /// </summary>
        internal VersionToken _supportedVersions;

        /// <summary>
        /// Set once in the constructor. Only its version bits are read, and they decide which
        /// versions IsVisible reports.
        /// </summary>
        private readonly VersionToken _visibleVersions;

        public VersionTokenDecoder(VersionToken visibleVersions, VersionToken supportedVersions)
        {
            _visibleVersions = visibleVersions;
            _supportedVersions = supportedVersions;
            // Each scope is built with this decoder in ScopeNames order, which the per-scope bit
            // assignment relies on. Each product builds its version list from the static table at
            // once.
            Scopes = ScopeNames.Select(name => new VersionTokenScope(this, name)).ToList().AsReadOnly();
            Products = ProductNames.Select(name => new VersionTokenProduct(this, name)).ToList().AsReadOnly();
        }

        /// <summary>
        /// Raised only by Select, and only with the name "SupportedVersions".
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The selected versions and scopes.
        /// </summary>
        public VersionToken SupportedVersions
        {
            get { return _supportedVersions; }
        }

        public ReadOnlyCollection<VersionTokenScope> Scopes { get; private set; }

        public ReadOnlyCollection<VersionTokenProduct> Products { get; private set; }

        /// <summary>
        /// Counts the set bits of the visible versions within the table's range. For example, a
        /// visible mask of binary 110 gives 2.
        /// </summary>
        public int CountOfVisibleVersions()
        {
            return Enumerable.Range(0, KnownVersions.Length).Count(i => (_visibleVersions._versions & (1 << i)) != 0);
        }

        /// <summary>
        /// Null or blank text yields the default token, which names nothing. Any malformed entry
        /// throws FormatException.
        /// </summary>
        public static VersionToken CreateFromString(string text)
        {
            var token = new VersionToken();
            var productEntries = new List<string[]>();
            var edition = new VersionTokenWindowsEdition(WindowsEditionType.Both);

            // Empty entries are skipped, so a trailing ';' or ";;" is accepted.
            foreach (string entry in (text ?? string.Empty).Split(';'))
            {
                if (entry.Trim().Length == 0)
                    continue;

                int equals = entry.IndexOf('=');
                // An entry without '=' uses the whole entry as its name and gets one empty value.
                // Names are compared case-sensitively after trimming.
                string name = (equals < 0 ? entry : entry.Substring(0, equals)).Trim();
                string[] values = (equals < 0 ? string.Empty : entry.Substring(equals + 1)).Split(',').Select(v => v.Trim()).ToArray();

                switch (name)
                {
                    case "P":
                        // P entries are deferred until every W entry has been read.
                        productEntries.Add(values);
                        break;
                    case "S":
                        // Each scope sets its bit through the BitVector32 mask. For example,
                        // "S=XD,ConfigSlot" gives Data 5. An empty or unknown scope name throws.
                        foreach (string scope in values)
                            token._scopeStorage[1 << IndexOf(ScopeNames, scope, entry)] = true;
                        break;
                    case "G":
                        // "*" ORs in all four group bits, so "G=IG,*" is 15.
                        foreach (string group in values)
                            token._groups |= group == "*" ? AllGroups : 1 << IndexOf(GroupNames, group, entry);
                        break;
                    case "W":
                        bool multiSession = values.Contains("MS"), singleSession = values.Contains("SS");
                        // MS and SS together, or neither of them, give "B". MS alone gives "M" and
                        // SS alone gives "S". A later W entry replaces an earlier one, and values
                        // other than MS and SS are ignored.
                        edition = new VersionTokenWindowsEdition(multiSession == singleSession ? "B" : multiSession ? "M" : "S");
                        break;
                    default:
                        // The message is the whole offending entry.
                        throw new FormatException(entry);
                }
            }

            foreach (string[] values in productEntries)
                token._versions |= VersionsOf(values, edition);

            return token;
        }

        /// <summary>
        /// The versions a token names, per product: "All versions" for a product with every
        /// version, else the version names; Active Directory when the token names that scope.
        /// </summary>
        public static string AppliesToStringFromToken(VersionToken token)
        {
            // Example: a token with every XD version and the XA bit gives the XD "All versions"
            // text, then the list header separator, then the XA name. XA has only one version, so
            // it is never shown as "All versions". A token with no versions and no AD scope gives
            // "".
            var products = new List<string>();
            foreach (string product in ProductNames)
            {
                var versions = Enumerable.Range(0, KnownVersions.Length).Where(i => KnownVersions[i].Product == product).ToList();
                var supported = versions.Where(i => (token._versions & (1 << i)) != 0).ToList();
                if (supported.Count == 0)
                    continue;

                products.Add(supported.Count == versions.Count && versions.Count > 1
                    ? string.Format(Resources.VersionDisplayName_AllVersions, ProductDisplayName(product))
                    : string.Join(Resources.ListItemSeparator, supported.Select(i => KnownVersions[i].DisplayName())));
            }

            string text = string.Join(Resources.ListHeaderSeparator, products);
            // "AD" is index 1 in ScopeNames, so its scope mask is 2. AD is appended after the
            // products, or stands alone when no product matched.
            if (token._scopeStorage[1 << Array.IndexOf(ScopeNames, "AD")])
                text = text.Length == 0 ? Resources.ProductDisplayName_AD : text + Resources.ProductSeparator + Resources.ProductDisplayName_AD;

            return text;
        }

        internal static string ProductDisplayName(string product)
        {
            // Any product other than "XA" gets the XD name.
            return product == "XA" ? Resources.ProductDisplayName_XA : Resources.ProductDisplayName_XD;
        }

        internal IEnumerable<VersionTokenProductVersion> CreateVersions(VersionTokenProduct product)
        {
            // Yields one selectable entry per known version of the product, in table order: 17 for
            // XD and 1 for XA. Each entry's Mask is that version's single bit.
            return Enumerable.Range(0, KnownVersions.Length)
                .Where(i => KnownVersions[i].Product == product.Name)
                .Select(i => new VersionTokenProductVersion(this, product, 1 << i, KnownVersions[i].DisplayName()));
        }

        internal bool IsVisible(int mask)
        {
            // True if the mask shares any bit with the visible versions.
            return (_visibleVersions._versions & mask) != 0;
        }

        internal bool IsSelected(int mask)
        {
            // Every bit of the mask must be selected, so a multi-bit product mask needs all of its
            // versions. A mask of 0 counts as selected.
            return (_supportedVersions._versions & mask) == mask;
        }

        internal void Select(int mask, bool selected)
        {
            // Example: supported binary 0101 with Select(0011, false) becomes 0100.
            int versions = selected ? _supportedVersions._versions | mask : _supportedVersions._versions & ~mask;
            // Selecting something already selected, or clearing something already clear, raises no
            // event.
            if (versions == _supportedVersions._versions)
                return;

            // Only the version bits change; the scopes and groups of the selection stay as they
            // were.
            _supportedVersions._versions = versions;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("SupportedVersions"));
        }

        private static int IndexOf(string[] names, string name, string entry)
        {
            // Unknown names throw with the whole entry as the message.
            int index = Array.IndexOf(names, name);
            if (index < 0)
                throw new FormatException(entry);
            return index;
        }

        /// <summary>
        /// The versions of one P entry: the product's versions within min and max (a missing or
        /// "*" bound is open) of the entry's edition, else of the W entry's edition.
        /// </summary>
        private static int VersionsOf(string[] values, VersionTokenWindowsEdition edition)
        {
            // Split always returns at least one element, so values[0] exists. "P=" yields an empty
            // product, which throws. "*" takes the versions of both products.
            string product = values[0];
            if (product != "*" && !ProductNames.Contains(product))
                throw new FormatException(string.Join(",", values));

            // A bound needs at least major.minor (for example "7.5"), otherwise the Version
            // constructor throws.
            Version min = ParseBound(values, 1);
            Version max = ParseBound(values, 2);
            // A non-empty fourth value overrides the W edition for this entry only.
            if (values.Length > 3 && values[3].Length > 0)
                edition = new VersionTokenWindowsEdition(values[3]);

            int versions = 0;
            for (int i = 0; i < KnownVersions.Length; i++)
            {
                KnownVersion known = KnownVersions[i];
                if (product != "*" && known.Product != product)
                    continue;

                // Both bounds are inclusive. The XA entry has no number, so it passes any bounds.
                // For example, "P=XD,7.5,7.6" keeps indices 8 to 11, and the edition test then
                // chooses among them.
                if (known.Number != null && ((min != null && known.Number < min) || (max != null && known.Number > max)))
                    continue;

                // The table entry's edition is wrapped so that it compares against the edition
                // chosen for this entry.
                if (new VersionTokenWindowsEdition(known.Edition).Equals(edition))
                    versions |= 1 << i;
            }

            return versions;
        }

        private static Version ParseBound(string[] values, int index)
        {
            // A missing, empty or "*" bound gives null, which leaves that side open.
            return values.Length > index && values[index].Length > 0 && values[index] != "*" ? new Version(values[index]) : null;
        }

        private sealed class KnownVersion
        {
            internal KnownVersion(string product, string number, WindowsEditionType edition, Func<string> displayName)
            {
                Product = product;
                // A null number marks an entry whose version is not compared against the bounds.
                Number = number == null ? null : new Version(number);
                Edition = edition;
                DisplayName = displayName;
            }

            internal string Product { get; private set; }
            internal Version Number { get; private set; }
            internal WindowsEditionType Edition { get; private set; }
            /// <summary>
            /// A delegate, so the resource text is fetched each time a display name is needed.
            /// </summary>
            internal Func<string> DisplayName { get; private set; }
        }
    }

    /// <summary>
    /// What a version selector shows for a product or a version: whether it is visible and whether
    /// it is selected.
    /// </summary>
    public abstract class VersionTokenSelection
    {
        public abstract bool IsVisible { get; }
        public abstract bool IsSelected { get; set; }
    }

    /// <summary>
    /// A product with its versions; selecting it selects all its visible versions.
    /// </summary>
    public class VersionTokenProduct : VersionTokenSelection
    {
        private readonly VersionTokenDecoder _decoder;

        internal VersionTokenProduct(VersionTokenDecoder decoder, string name)
        {
            _decoder = decoder;
            Name = name;
            DisplayName = VersionTokenDecoder.ProductDisplayName(name);
            ProductVersions = decoder.CreateVersions(this).ToList().AsReadOnly();
        }

        internal string Name { get; private set; }

        public string DisplayName { get; private set; }

        public ReadOnlyCollection<VersionTokenProductVersion> ProductVersions { get; private set; }

        public override bool IsVisible
        {
            // Visible if at least one of its versions is visible.
            get { return ProductVersions.Any(v => v.IsVisible); }
        }

        public override bool IsSelected
        {
            // All() is true on an empty set, so the IsVisible term makes a product with no visible
            // version read as unselected.
            get { return ProductVersions.Where(v => v.IsVisible).All(v => v.IsSelected) && IsVisible; }
            // Each version has its own bit, so Sum equals a bitwise OR of the visible masks.
            // Hidden versions keep their state, and the whole change raises at most one event.
            set { _decoder.Select(ProductVersions.Where(v => v.IsVisible).Sum(v => v.Mask), value); }
        }
    }

    /// <summary>
    /// One version of a product; selecting it changes the decoder's SupportedVersions.
    /// </summary>
    public class VersionTokenProductVersion : VersionTokenSelection
    {
        private readonly VersionTokenDecoder _decoder;

        internal VersionTokenProductVersion(VersionTokenDecoder decoder, VersionTokenProduct product, int mask, string displayVersion)
        {
            _decoder = decoder;
            Mask = mask;
            Product = product;
            DisplayVersion = displayVersion;
        }

        internal int Mask { get; private set; }

        public VersionTokenProduct Product { get; private set; }

        public string DisplayVersion { get; private set; }

        public override bool IsVisible
        {
            get { return _decoder.IsVisible(Mask); }
        }

        public override bool IsSelected
        {
            get { return _decoder.IsSelected(Mask); }
            // Toggles only this version's single bit in the decoder's selection.
            set { _decoder.Select(Mask, value); }
        }
    }
}
