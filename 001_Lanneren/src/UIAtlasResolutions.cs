/*
 * Pairs an NGUI atlas reference with the names of its SD and HD prefabs.
 */
using System;
using UnityEngine;

[Serializable]
public class UIAtlasResolutions
{
    [SerializeField]
    public UIAtlas reference;
	[SerializeField]
	public string prefabNameAtlasSD;
	[SerializeField]
	public string prefabNameAtlasHD;
}
