// Stand-in for the FingerGestures input plug-in (not its code): re-raises the engine stand-in's drag
// input (Host.Dragged: finger position and its move this frame) as OnDragMove.
using System;
using UnityEngine;

public static class FingerGestures
{
	public static event Action<Vector2, Vector2> OnDragMove;

	static FingerGestures()
	{
		Host.Dragged += (fingerPos, delta) => { if (OnDragMove != null) OnDragMove(fingerPos, delta); };
	}
}
