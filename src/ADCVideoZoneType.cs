/*
 * Enumerates video zone kinds, with zero meaning no zone.
 */
using UnityEngine;

public enum ADCVideoZoneType
{
	None = 0,
	Interstitial = 1,
	V4VC = 2
}
