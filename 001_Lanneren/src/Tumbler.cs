/*
 * Empty class; Waypoint holds a field of this type.
 */
using UnityEngine;

public class Tumbler
{
}
