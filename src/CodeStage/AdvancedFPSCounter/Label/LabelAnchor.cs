using UnityEngine;

namespace CodeStage.AdvancedFPSCounter.Label
{
	/// <summary>
	/// Defines available anchors for the FPS labels.
	/// </summary>
	public enum LabelAnchor: byte
	{
		/// <summary>
		/// Stored as a byte. Explicit values keep the numbers stable if reordered.
		/// </summary>
		UpperLeft = 0,
		
		UpperRight = 1,
		
		LowerLeft = 2,
		
		LowerRight = 3
	}
}
