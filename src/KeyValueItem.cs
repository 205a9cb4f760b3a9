/// <summary>
/// A display text and its value, as a combo box shows it through DisplayMember and ValueMember.
/// </summary>
public class KeyValueItem<TKey, TValue>
{
    public KeyValueItem(TKey key, TValue value)
    {
        Key = key;
        Value = value;
    }

    public TKey Key { get; }

    public TValue Value { get; }
}
