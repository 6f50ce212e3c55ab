/*
 * Settings screen with static sliders for volume, crouch and aim and a static ptr instance
 * reference. Instance fields hold the done, customize and default buttons plus plunger toggles for
 * mute, fire and double tap. The button classes that follow derive from Done or Plunger and
 * override touch handlers and drawSelf.
 */
using System.Xml.Serialization;
using UnityEngine;

public class Settings : MonoBehaviour {
    public static Slider Vol;
    public static Slider crouchS;
    public static Slider aimS;

    public Done doneButton;
    public Plunger mute;
    public Plunger fire;
    public Plunger doubleTap;
    public CustomizeLayout customize;
    /// <summary>
    /// Static and true by default, so its value is shared by every Settings instance.
    /// </summary>
    public static bool SettingSwitch=true;
    public AimSDefault aimDefault;
    public CrouchSDefault crouchDefault;

    public static Settings ptr;
    void Start() {
    }

    public static void setVisualsToSettings() {
    }
    public static void resetVisuals() {
    }
    void LateUpdate() {
    }
}

public class Done : BaseButton {
    #region Touches
    public override void onUp() {
    }

    public override void onDown() {
    }

    public override void onTap() {
    }
    #endregion

    //Draw Images
    public override void drawSelf() {
    }
}

/// <summary>
/// Inherits Done, so onUp and onDown come from Done. Only onTap and drawSelf are overridden here.
/// </summary>
public class CustomizeLayout : Done {
    #region Touches

    public override void onTap() {
    }
    #endregion
    //Draw Images
    public override void drawSelf() {
    }
}

/// <summary>
/// Follows the same pattern as CustomizeLayout: tap and draw are overridden, and the other touch
/// handlers come from Done.
/// </summary>
public class AimSDefault : Done {
    #region Touches

    public override void onTap() {
    }

    #endregion

    //Draw Images
    public override void drawSelf() {
    }
}

public class CrouchSDefault : Done {
    #region Touches

    public override void onTap() {
    }

    #endregion

    //Draw Images
    public override void drawSelf() {
    }
}

public class MenuFire : Plunger {
    #region Touches

    public override void onTap() {
    }

    #endregion

    //Draw Images
    public override void drawSelf() {
    }
}
public class DoubleTap : Plunger {
    #region Touches

    public override void onTap() {
    }

    #endregion

    //Draw Images
    public override void drawSelf() {
    }
}
public class Mute : Plunger {
    /// <summary>
    /// These Rect fields are private, so only Mute's own methods can read them.
    /// </summary>
    private Rect speaker;
    private Rect On;
    private Rect Off;

    #region Touches

    public override void onTap() {
    }

    #endregion

    //Draw Images
    public override void drawSelf() {
    }
}
