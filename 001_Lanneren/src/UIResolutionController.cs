/*
 * In Awake, points each listed atlas and font at its HD or SD prefab from Resources. HD is chosen
 * only when both dimensions of the screen resolution reach resolutionCutOff, so the default of
 * 9999 picks SD on any screen under 9999 pixels a side.
 */
using UnityEngine;

public class UIResolutionController : Internationalized
{
	public int resolutionCutOff = 9999;

	public UIAtlasResolutions[] atlases;
	public UIFontResolutions[] fonts;

	void SwitchAtlasReferences()
	{
		foreach (UIAtlasResolutions uiAtlasResolutions in atlases)
		{
			var prefab = Resources.Load((Screen.currentResolution.width >= resolutionCutOff && Screen.currentResolution.height >= resolutionCutOff) ? uiAtlasResolutions.prefabNameAtlasHD : uiAtlasResolutions.prefabNameAtlasSD);
			// The reference is replaced with the UIAtlas component of the loaded prefab.
			uiAtlasResolutions.reference = (prefab as GameObject).GetComponent<UIAtlas>();
		}
	}

	void SwitchFontReferences()
	{
		foreach (UIFontResolutions uiFontResolutions in fonts)
		{
			var prefab = Resources.Load((Screen.currentResolution.width >= resolutionCutOff && Screen.currentResolution.height >= resolutionCutOff) ? uiFontResolutions.prefabNameFontHD : uiFontResolutions.prefabNameFontSD);
			
		    // The loaded font is given the SD name, so it keeps the same name whichever prefab was
		    // chosen.
		    prefab.name = uiFontResolutions.prefabNameFontSD;
		    uiFontResolutions.reference = (prefab as GameObject).GetComponent<UIFont>();
		}
	}

    public override void UpdateText()
    {
    }

#region MonoBehaviour usage

	protected override void Awake ()
	{
		base.Awake();
		
		SwitchAtlasReferences();
		SwitchFontReferences();
	}

#endregion
}
