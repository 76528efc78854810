using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An ordered list of values. Entry i is the child object named i, made by the template's Create,
/// so an entry's id and its position agree, also after Remove and Sort.
/// </summary>
public class ListValue : AStoreValue, IListValue
{
    public ASingleValue template;

    readonly List<ASingleValue> entries_ = new List<ASingleValue>();

    public int Count { get { return entries_.Count; } }

    /// <summary>
    /// Entry index; asking for the entry at Count (or past it) appends new entries up to index.
    /// </summary>
    public T Get<T>(int index) where T : ASingleValue
    {
        while (entries_.Count <= index)
        {
            var go = new GameObject(entries_.Count.ToString());
            go.transform.parent = transform;
            entries_.Add(template != null ? template.Create(go) : go.AddComponent<T>());
        }
        return entries_[index] as T;
    }

    /// <summary>
    /// The entry at id, or null past the end.
    /// </summary>
    public ISingleValue Get(int id)
    {
        return id >= 0 && id < entries_.Count ? entries_[id] : null;
    }

    public ISingleValue Select(int slot)
    {
        return Get(slot);
    }

    public void Remove(int index)
    {
        Destroy(entries_[index].gameObject);
        entries_.RemoveAt(index);
    }

    /// <summary>
    /// Renames the entries after a removal so that each one's id is its position again.
    /// </summary>
    public void Sort()
    {
        for (int i = 0; i < entries_.Count; i++)
        {
            entries_[i].gameObject.name = i.ToString();
        }
    }

    /// <summary>
    /// Empties the list without telling the listeners.
    /// </summary>
    public void Clear()
    {
        foreach (var entry in entries_)
        {
            Destroy(entry.gameObject);
        }
        entries_.Clear();
    }

    public void OnRefresh(bool isNetReceive = false)
    {
        TellListeners();
    }
}
