using UnityEngine;

/// <summary>
/// MonoBehaviour that looks its transform and game object up once and keeps them.
/// </summary>
public class CachedMonoBehaviour : MonoBehaviour
{
    private Transform cachedTransform;
    private GameObject cachedGameObject;

    public new Transform transform
    {
        get
        {
            if (cachedTransform == null)
            {
                cachedTransform = base.transform;
            }
            return cachedTransform;
        }
    }

    public new GameObject gameObject
    {
        get
        {
            if (cachedGameObject == null)
            {
                cachedGameObject = base.gameObject;
            }
            return cachedGameObject;
        }
    }
}
