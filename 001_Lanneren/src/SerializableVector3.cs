using UnityEngine;

/// <summary>
/// Vector3 that can be stored with the action and level data.
/// </summary>
[System.Serializable]
public class SerializableVector3
{
    public float x;
    public float y;
    public float z;

    public SerializableVector3()
    {
    }

    public SerializableVector3(Vector3 aVector)
    {
        x = aVector.x;
        y = aVector.y;
        z = aVector.z;
    }

    public static implicit operator Vector3(SerializableVector3 aVector)
    {
        return aVector == null ? Vector3.zero : new Vector3(aVector.x, aVector.y, aVector.z);
    }
}
