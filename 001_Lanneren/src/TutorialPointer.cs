using UnityEngine;

/// <summary>
/// Pointer helper; TutorialScreen keeps it in a pool by UIHelperTypes.
/// </summary>
public class TutorialPointer : UIHelper
{
	#region FIELDS

	public Transform arrow;
	public float tweenDuration;

	public override UIHelperTypes Type
	{
		get { return UIHelperTypes.TutorialPointer; }
	}

	#endregion FIELDS

	#region METHODS

	/// <summary>
	/// Takes its settings from the ShowUIHelperAction that requests it.
	/// </summary>
	public override void Init(ShowUIHelperAction aShowUIHelperAction)
	{
	}

	private void Start()
	{	
	}

	#endregion METHODS
}
