// Part of the example host: builds objects as the scene and prefab files would. Fill gives a
// component's unset public fields child objects named after the field, so a scene set-up only
// wires what matters.
using System;
using System.Reflection;
using UnityEngine;

public static class Ui
{
    /// <summary>
    /// New object with the component, under aParent (or at the root), its empty fields filled.
    /// </summary>
    public static T Add<T>(Transform aParent, string aName) where T : Component
    {
        GameObject go = new GameObject(aName);
        go.transform.parent = aParent;
        T component = go.AddComponent<T>();
        Fill(component);
        return component;
    }

    public static T Add<T>(Component aParent, string aName) where T : Component
    {
        return Add<T>(aParent == null ? null : aParent.transform, aName);
    }

    public static void Fill(Component aComponent, int aDepth = 0)
    {
        foreach (FieldInfo field in aComponent.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            bool isObject = type == typeof(GameObject) || type == typeof(Transform);
            bool isComponent = typeof(Component).IsAssignableFrom(type) && !type.IsAbstract;
            object value = field.GetValue(aComponent);
            if ((!isObject && !isComponent) || (value is UnityEngine.Object && (UnityEngine.Object)value != null) || aDepth > 3)
            {
                continue;
            }
            GameObject child = new GameObject(field.Name);
            child.transform.parent = aComponent.transform;
            if (type == typeof(GameObject))
            {
                field.SetValue(aComponent, child);
                continue;
            }
            if (type == typeof(Transform))
            {
                field.SetValue(aComponent, child.transform);
                continue;
            }
            Component added = child.GetComponent(type) ?? child.AddComponent(type);
            if (added is UIButton || added is UIImageButton || added is ImageCheckbox || added is InteractiveObject)
            {
                child.AddComponent<BoxCollider>();
            }
            field.SetValue(aComponent, added);
            if (added is MonoBehaviour && !(added is UIWidget))
            {
                Fill(added, aDepth + 1);
            }
        }
    }
}
