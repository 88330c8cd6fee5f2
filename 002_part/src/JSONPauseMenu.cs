using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The same pause menu under the name its JSON-built scene uses.
/// </summary>
[Serializable]
public class JSONPauseMenu : PauseMenu
{
}
