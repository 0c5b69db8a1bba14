/*
 * Thin wrapper over a List<T>: every member forwards to it, so indexing, removal by index and the
 * equality used by Contains and Has all follow List<T> rules.
 */
using System.Collections;
using System.Collections.Generic;

// Growable list with the project's own names: Lenght and Count() both give the number of elements.
public class FuList<T> : IEnumerable<T>
{
    List<T> items;

    public FuList(int capacity)
    {
        items = new List<T>(capacity);
    }

    public int Lenght
    {
        get { return items.Count; }
    }

    public int Count()
    {
        return items.Count;
    }

    public void Add(T item)
    {
        items.Add(item);
    }

    public T GetElement(int index)
    {
        // An index outside 0 to Lenght - 1 throws from List<T>; no default value is returned.
        return items[index];
    }

    public bool Contains(T item)
    {
        return items.Contains(item);
    }

    public bool Has(T item)
    {
        return items.Contains(item);
    }

    public void Remove(int index)
    {
        items.RemoveAt(index);
    }

    public void Clear()
    {
        items.Clear();
    }

    public IEnumerator<T> GetEnumerator()
    {
        return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
