/*
 * A BaseTool subclass that only declares protected state: a cursor block, a sub-tool object and a
 * material.
 */
using UnityEngine;

public class BlockTool : BaseTool {
	protected Block _cursor = null;
    protected GameObject _sub_tool = null;

	protected Material _material;
}
