using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class ObjectInfoPanel : CachedMonoBehaviour
{
    public Transform paragrafParent;
    public String paragrafPrefabName;

    protected List<Paragraf> paragrafList = new List<Paragraf>();
    protected Stack<Paragraf> paragrafPool = new Stack<Paragraf>();

    /// <summary>
    /// Takes a paragraph from the pool, or makes one from paragrafPrefabName, and fills it with the text.
    /// </summary>
    protected void AddParagraf(string aText)
    {
        Paragraf _paragraf = paragrafPool.Count > 0 ? paragrafPool.Pop() : null;
        if (_paragraf == null)
        {
            GameObject _object = (GameObject)Instantiate(Resources.Load(paragrafPrefabName));
            _object.transform.parent = paragrafParent;
            _paragraf = _object.GetComponent<Paragraf>();
        }
        _paragraf.gameObject.SetActiveRecursively(true);
        _paragraf.Clear();
        _paragraf.AddRecord(aText);
        paragrafList.Add(_paragraf);
    }

    /// <summary>
    /// Returns every active paragraph to the pool and deactivates it, then empties the active list.
    /// </summary>
    protected void Clear()
    {
        // Pushed last first, so the pool gives them back in the order shown
        paragrafList.Reverse();
        foreach (var _paragraf in paragrafList)
        {
            paragrafPool.Push(_paragraf);
            _paragraf.gameObject.SetActiveRecursively(false);
        }

        paragrafList.Clear();
    }
}
