/*
 * Pairs an NGUI font reference with the names of its SD and HD prefabs.
 */
using System;
using UnityEngine;

[Serializable]
public class UIFontResolutions
{
    [SerializeField]
    public UIFont reference;
	[SerializeField]
	public string prefabNameFontSD;
	[SerializeField]
	public string prefabNameFontHD;
}
