using System;
using System.Collections;
using System.Linq;

namespace Obrotro.GroupPolicy.PowerShellProvider.PathWalking
{
    /// <summary>
    /// Represents an item within a dictionary. 
    /// Modifying the Key property will remove this item from the dictionary and reinsert it under a new key.
    /// Modifying the Value property will update the dictionary entry at the current key.
    /// This class emulates the <see cref="System.Collections.Generic.IDictionary{TKey,TValue}"/> interface.
    /// </summary>
    public class DictionaryItem
    {
        /// <summary>
        /// The item is tied to its value, not its key, so it keeps tracking the entry after a
        /// rename.
        /// </summary>
        internal IDictionary _dict;
        object _item;

        internal DictionaryItem(IDictionary dict, object item)
        {
            _dict = dict;
            _item = item;
        }

        /// <summary>
        /// Gets or sets key at which this item is accessed in the dictionary.
        /// Modifying this property will remove this item from the dictionary and reinsert it under a new key.
        /// </summary>
        public object Key
        {
            get
            {
                // Single throws when no key or more than one key holds this value.
                return _dict.Keys.Cast<object>().Single(k => Equals(_dict[k], _item));
            }

            set
            {
                var oldKey = Key;
                if (oldKey != null)
                    _dict.Remove(Key);
                // Re-inserting under the new key goes through conversion to the dictionary's key
                // type.
                _dict.ConvertAndAdd(value, _item);
            }
        }

        /// <summary>
        /// Gets or sets the value associated with the item.
        /// Modifying this property will change the dictionary entry at the current key.
        /// </summary>
        public object Value
        {
            get
            {
                return _item;
            }

            set
            {
                var key = Key;
                _item = value;
                _dict.ConvertAndAdd(key, value);
            }
        }
    }

    /// <summary>
    /// Represents an item within a dictionary. 
    /// Modifying the Key property will remove this item from the dictionary and reinsert it under a new key.
    /// Modifying the Value property will update the dictionary entry at the current key.
    /// This class emulates the <see cref="System.Collections.Generic.IDictionary{TKey,TValue}"/> interface.
    /// </summary>
    public class DictionaryItem<TKey, TValue> : DictionaryItem
    {
        internal DictionaryItem(IDictionary dict, TValue item)
            : base(dict, item)
        {
        }

        /// <summary>
        /// Gets or sets key at which this item is accessed in the dictionary.
        /// Modifying this property will remove this item from the dictionary and re-insert it under a new key.
        /// </summary>
        public new TKey Key
        {
            get
            {
                return (TKey)base.Key;
            }

            set
            {
                base.Key = value;
            }
        }

        /// <summary>
        /// Gets or sets the value associated with the item.
        /// Modifying this property will change the dictionary entry at the current key.
        /// </summary>
        public new TValue Value
        {
            get
            {
                return (TValue)base.Value;
            }

            set
            {
                base.Value = value;
            }
        }
    }
}
