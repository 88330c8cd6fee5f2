using UnityEngine;

/// <summary>
/// Vector2 that can be stored with the action data.
/// </summary>
[System.Serializable]
public class SerializableVector2
{
    public float x;
    public float y;

    public SerializableVector2()
    {
    }

    public SerializableVector2(float anX, float anY)
    {
        x = anX;
        y = anY;
    }

    public static implicit operator Vector2(SerializableVector2 aVector)
    {
        return aVector == null ? Vector2.zero : new Vector2(aVector.x, aVector.y);
    }
}
