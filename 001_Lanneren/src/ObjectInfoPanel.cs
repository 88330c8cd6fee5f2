using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class ObjectInfoPanel : CachedMonoBehaviour
{
    public Transform paragrafParent;
    public String paragrafPrefabName;

    protected List<Paragraf> paragrafList;
    protected Stack<Paragraf> paragrafPool;

    /// <summary>
    /// Returns every active paragraph to the pool and deactivates it, then empties the active list.
    /// </summary>
    protected void Clear()
    {
        foreach (var _paragraf in paragrafList)
        {
            paragrafPool.Push(_paragraf);
            _paragraf.gameObject.SetActiveRecursively(false);
        }

        paragrafList.Clear();
    }
}
