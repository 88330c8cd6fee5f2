using UnityEngine;

/// <summary>
/// Window with the levels of one tower or skill upgrade.
/// </summary>
public class UpgradeWindow : MonoBehaviour
{
}
