/*
 * Keeps one instance per subclass in a static field, set by whichever comes first: a component's
 * Awake or the first read of Instance, which searches the scene. Init runs when the field is set,
 * and OnDestroy clears it so a later object can take over.
 */
using UnityEngine;

/// <summary>
/// One live instance per type, found on first use; Init runs once for it.
/// </summary>
public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                // Gives null when no active object of the type exists; the field then stays empty
                // and the next read searches again.
                instance = FindObjectOfType<T>();
                if (instance != null)
                {
                    instance.Init();
                }
            }
            return instance;
        }
    }

    protected virtual void Init()
    {
    }

    protected virtual void Awake()
    {
        // A second object of the type keeps the first as the instance and gets no Init.
        if (instance == null)
        {
            instance = (T)this;
            Init();
        }
    }

    protected virtual void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
}
