/*
 * Presents an existing Dictionary through IDictionary while rejecting every mutating member.
 * Lookups, counts and enumeration forward to the wrapped dictionary, which is held by reference,
 * so changes made to it elsewhere show through this view. The mutators all throw
 * NotSupportedException with one message fetched once in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace A;

public sealed class ReadOnlyDictionary<TKey, TValue> : IDictionary<TKey, TValue>
{
    private readonly Dictionary<TKey, TValue> _dictionary;
    private readonly string _message;

    public ReadOnlyDictionary(Dictionary<TKey, TValue> dictionary)
    {
        // The message text comes from StringPool and is shared by all the throwing members below.
        _message = StringPool.Get(1135);
        _dictionary = dictionary;
    }

    void IDictionary<TKey, TValue>.Add(TKey key, TValue value)
    {
        throw new NotSupportedException(_message);
    }

    public bool ContainsKey(TKey key) => _dictionary.ContainsKey(key);

    public ICollection<TKey> Keys => _dictionary.Keys;

    bool IDictionary<TKey, TValue>.Remove(TKey key)
    {
        throw new NotSupportedException(_message);
    }

    public bool TryGetValue(TKey key, out TValue value) => _dictionary.TryGetValue(key, out value);

    public ICollection<TValue> Values => _dictionary.Values;

    public TValue this[TKey key] => _dictionary[key];

    public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
    {
        foreach (KeyValuePair<TKey, TValue> keyValuePair in _dictionary)
        {
            array[arrayIndex] = keyValuePair;
            // Each pair is written at arrayIndex, which then advances by a step read from
            // ConstantPool; writing past the array's end throws IndexOutOfRangeException from the
            // array itself.
            arrayIndex += ConstantPool.GetInt32(224);
        }
    }

    TValue IDictionary<TKey, TValue>.this[TKey key]
    {
        get
        {
            return this[key];
        }
        set => throw new NotSupportedException(_message);
    }

    void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item)
    {
        throw new NotSupportedException(_message);
    }

    void ICollection<KeyValuePair<TKey, TValue>>.Clear()
    {
        throw new NotSupportedException(_message);
    }

    public bool Contains(KeyValuePair<TKey, TValue> item) => _dictionary.Contains(item);

    public int Count => _dictionary.Count;

    /// <summary>
    /// True exactly when the ConstantPool value is nonzero, so the result is not fixed by this
    /// code.
    /// </summary>
    public bool IsReadOnly => ConstantPool.GetInt32(228) != 0;

    bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
    {
        throw new NotSupportedException(_message);
    }

    public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => _dictionary.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
