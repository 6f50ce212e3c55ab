/*
 * A TouchPad subclass holding button size, current selection, option count and button labels. It
 * has a constructor taking a rectangle and an option count, and it overrides drawing and left and
 * right swipes.
 */
using UnityEngine;

public class WeaponMenu : TouchPad {
    private float buttonWidth;
    private float buttonHeight;
    private int currentSelection;
    private int maxOptions;
    private string[] buttonText;

    public WeaponMenu(Rect R, int maxOption) {
    }

    public override void drawSelf() {
    }

    public override void onSwipeLeft() {
    }
    public override void onSwipeRight() {
    }
}
