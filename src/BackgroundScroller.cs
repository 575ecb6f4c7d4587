using UnityEngine;

/// <summary>
/// Sits on background_looper. MainGameScript only fetches it; the looping itself is done by
/// RespawnObjectLoops.
/// </summary>
public class BackgroundScroller : MonoBehaviour {
}
