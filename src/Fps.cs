/*
 * Shows a frame-rate label: a coroutine refreshes its text from one frame's delta time while time
 * runs at normal speed, and OnGUI draws it.
 */
using UnityEngine;
using System.Collections;

public class Fps : MonoBehaviour {

    float count;
    string label = string.Empty;

    IEnumerator Start() {

        GUI.depth = 2;
        while (true) {

            if (Time.timeScale == 1.0f) {
                yield return new WaitForSeconds(0.1f);
                // Only one frame is sampled, so a 0.02 s frame gives 50.
                count = (1 / Time.deltaTime);
                label = "FPS :" + Mathf.Round(count);
            } else {
                label = "Pause";
            }
            
            yield return new WaitForSeconds(0.5f);

        }
    }

    void OnGUI() {
        GUI.Label(new Rect(5, 140, 100, 25), label);
    }
}
