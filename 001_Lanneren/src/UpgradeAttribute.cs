/*
 * Base change: action decides how value applies to an attribute.
 */
using UnityEngine;

public class UpgradeAttribute {
    public UpgradeActionTypes action;
    public float value;
}
