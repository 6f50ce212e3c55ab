/*
 * Shows a smoothed frames-per-second readout. LateUpdate times each frame with unscaled time and
 * keeps a 60-sample ring buffer with a running mean. Update draws the rounded mean in the top-left
 * corner when the static showIt is on and the stored HUD setting enables it.
 */
using UnityEngine;

public class HUDFPS : MonoBehaviour
{

    public static bool showIt = false;

    private float updateInterval = 0.5F;

    private float accum = 0; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval

    private string output;

    private double realTime = 0.0f;
    private double realTimePrev;

    private int HISTORY = 60;
    private float[] fpss;
    private int slot = 0;
    private float frameCounter = 0.0f;
    private float fpsAverage = 30.0f;

    private double fps = 0.0f;

    private static HUDFPS HFPS;

    void Start()
    {
        HFPS = this;
        timeleft = updateInterval;
        fpss = new float[HISTORY];
        for (int i = 0; i < HISTORY; i++) fpss[i] = 30f;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        realTimePrev = realTime;
        realTime += Time.unscaledDeltaTime;

        // Despite its name this holds the frame duration in seconds. Only frames shorter than
        // 0.025 s (above 40 fps) are recorded, so slower frames leave the average unchanged.
        fps = (realTime - realTimePrev);
        if (fps < .025)
        {
            if (fps > 0)
                Debug.Log("frame took " + fps + " seconds... " + 1f / fps + " fps");

            // The running mean drops the oldest sample's share, stores the new sample and adds its
            // share. With every slot at 30, a 0.02 s frame stores 50 and moves the mean to 30 -
            // 0.5 + 0.833 = 30.33.
            fpsAverage -= fpss[slot] / HISTORY;
            fpss[slot] = (float)(1.0f / fps);
            fpsAverage += fpss[slot] / HISTORY;
            slot = (slot + 1) % HISTORY;

            frameCounter += 1.0f;
            output = "FPS = " + Mathf.Round(fpsAverage);
        }
    }

    private void Update()
    {
        if (showIt)
        {
            string HudWeaponStats = PlayerPrefs.GetString("HUDWeaponStats");
            // The third character of the stored string is parsed as a digit, so the string must
            // hold at least three characters.
            int HudFPS = int.Parse(HudWeaponStats.Substring(2, 1));
            if(HudFPS==1)
                OnGUIText.addStringToScreen(2, 2, output, HUD_ANCHORED.NW, 15);
        }
    }
}
