/*
 * A MonoBehaviour with a window rectangle at (20, 20), 120 by 50, and a DoMyWindow callback that
 * takes the window ID.
 */
using System.Xml.Serialization;
using UnityEngine;

public class PlayerProfileGUI : MonoBehaviour {
    private Rect windowRect = new Rect(20, 20, 120, 50);
    void Start() {
    }

    void Update() {
    }

    void OnGUI() {
    }

    void DoMyWindow(int WindowId) {
    }
}
