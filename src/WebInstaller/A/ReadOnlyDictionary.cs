using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace A;

public sealed class ReadOnlyDictionary<K, V> : IDictionary<K, V>
{
    private readonly Dictionary<K, V> _dictionary;
    private readonly string _message;

    public ReadOnlyDictionary(Dictionary<K, V> dictionary)
    {
        _message = StringPool.Get(1135);
        _dictionary = dictionary;
    }

    void IDictionary<K, V>.Add(K key, V value)
    {
        throw new NotSupportedException(_message);
    }

    public bool ContainsKey(K key) => _dictionary.ContainsKey(key);

    public ICollection<K> Keys => _dictionary.Keys;

    bool IDictionary<K, V>.Remove(K key)
    {
        throw new NotSupportedException(_message);
    }

    public bool TryGetValue(K key, out V value) => _dictionary.TryGetValue(key, out value);

    public ICollection<V> Values => _dictionary.Values;

    public V this[K key] => _dictionary[key];

    public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex)
    {
        foreach (KeyValuePair<K, V> keyValuePair in _dictionary)
        {
            array[arrayIndex] = keyValuePair;
            arrayIndex += ConstantPool.GetInt32(224);
        }
    }

    V IDictionary<K, V>.this[K key]
    {
        get
        {
            return this[key];
        }
        set => throw new NotSupportedException(_message);
    }

    void ICollection<KeyValuePair<K, V>>.Add(KeyValuePair<K, V> item)
    {
        throw new NotSupportedException(_message);
    }

    void ICollection<KeyValuePair<K, V>>.Clear()
    {
        throw new NotSupportedException(_message);
    }

    public bool Contains(KeyValuePair<K, V> item) => _dictionary.Contains(item);

    public int Count => _dictionary.Count;

    public bool IsReadOnly => ConstantPool.GetInt32(228) != 0;

    bool ICollection<KeyValuePair<K, V>>.Remove(KeyValuePair<K, V> item)
    {
        throw new NotSupportedException(_message);
    }

    public IEnumerator<KeyValuePair<K, V>> GetEnumerator() => _dictionary.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
