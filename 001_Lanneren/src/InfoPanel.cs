/*
 * A singleton component that only exposes an anchor Transform.
 */
using UnityEngine;
public class  InfoPanel : MonoSingleton<InfoPanel>   // пробный шар
{
	public Transform anchor;
}
