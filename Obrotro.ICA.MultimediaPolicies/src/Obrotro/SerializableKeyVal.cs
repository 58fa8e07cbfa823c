namespace Obrotro
{
    /// <summary>
    /// A key and value pair that XML serialization can write, unlike KeyValuePair.
    /// </summary>
    public class SerializableKeyVal<TKey, TValue>
    {
        public TKey Key { get; set; }

        public TValue Value { get; set; }
    }
}
