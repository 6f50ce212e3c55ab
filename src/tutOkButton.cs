/*
 * A Done subclass for tutorial use, holding a textImage, a checkTouched method and its own tap and
 * draw overrides.
 */
using UnityEngine;

public class tutOkButton : Done {
    public HUD_MESH.ImgName textImage;
    public void checkTouched() {
    }
    public override void onTap() {
    }
    public override void drawSelf() {
    }
}
