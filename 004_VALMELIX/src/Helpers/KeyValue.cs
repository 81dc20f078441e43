namespace VALMELIX.Helpers
{
    /// <summary>
    /// Элемент выпадающего списка: ключ, текст и группа.
    /// </summary>
    public class KeyValue<T>
    {
        public T Key { get; set; }
        public string Value { get; set; }
        public string Group { get; set; }
        public bool IsUsed { get; set; } = true;

        public KeyValue(T key, string value)
        {
            Key = key;
            Value = value;
        }

        public KeyValue(T key, string value, string group) : this(key, value)
        {
            Group = group;
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
