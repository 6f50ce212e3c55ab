/*
 * Benchmarks four physics queries between the From and To transforms: a chain of per-layer
 * linecasts, one raycast, a thin sphere cast, and a raycast-all followed by a nearest-hit scan.
 * While runTest is set, Update runs numCycles cycles. Each cycle times every query once and then
 * over shotsPerCycle calls, with an untimed call before each timing. Afterwards it logs the totals
 * and pauses the editor.
 */
using UnityEngine;

public class RayCastPerformanceTest : MonoBehaviour
{

    void Start()
    {
    }

    public int numCycles;
    public int shotsPerCycle;

    public Transform From;
    public Transform To;
    Transform T;

    public bool runTest;

    // Update is called once per frame
    void Update()
    {
        if (runTest)
        {
            T = transform;

            int totalNumTests = 0;
            float totalLineTestTime = 0;
            float totalSingleTestTime = 0;
            float totalSphereTestTime = 0;
            float totalMultiTestTime = 0;

            for (int cycle = 0; cycle < numCycles; cycle++)
            {
                Debug.LogWarning("Test Cycle: " + cycle);

                // Counts only the looped calls for each query.
                totalNumTests += shotsPerCycle;

                float lineTestTime = 0;
                float singleTestTime = 0;
                float sphereTestTime = 0;
                float multiTestTime = 0;

                // The endpoints lie 200 units along and against the object's right axis, measured
                // from the world origin rather than the object's position, so the test line is 400
                // units long.
                From.position = -T.right * 200;
                To.position = T.right * 200;

                // An untimed call before the clock is read; only the calls after the read are
                // measured.
                getFirstHitLineCast();

                // realtimeSinceStartup is read before and after, so each value is elapsed wall
                // time in seconds.
                lineTestTime = Time.realtimeSinceStartup;

                From.position = -T.right * 200;
                To.position = T.right * 200;

                getFirstHitLineCast();
                lineTestTime = Time.realtimeSinceStartup - lineTestTime;

                getFirstHitCast();

                singleTestTime = Time.realtimeSinceStartup;

                From.position = -T.right * 200;
                To.position = T.right * 200;

                getFirstHitCast();
                singleTestTime = Time.realtimeSinceStartup - singleTestTime;


                getFirstHitSphereCast();

                sphereTestTime = Time.realtimeSinceStartup;

                From.position = -T.right * 200;
                To.position = T.right * 200;

                getFirstHitSphereCast();
                sphereTestTime = Time.realtimeSinceStartup - sphereTestTime;

                getFirstHitCastAll();

                multiTestTime = Time.realtimeSinceStartup;

                From.position = -T.right * 200;
                To.position = T.right * 200;

                getFirstHitCastAll();
                multiTestTime = Time.realtimeSinceStartup - multiTestTime;


                getFirstHitLineCast();

                // The loop timing replaces the single-call value, so the totals below add up the
                // loop timings.
                lineTestTime = Time.realtimeSinceStartup;

                From.position = -T.right * 200;
                To.position = T.right * 200;

                // Resetting From and To inside the loop is counted in the measured time for every
                // query.
                for (int i = 0; i < shotsPerCycle; i++)
                {
                    getFirstHitLineCast();

                    From.position = -T.right * 200;
                    To.position = T.right * 200;
                }
                lineTestTime = Time.realtimeSinceStartup - lineTestTime;


                getFirstHitCast();

                singleTestTime = Time.realtimeSinceStartup;

                From.position = -T.right * 200;
                To.position = T.right * 200;

                for (int i = 0; i < shotsPerCycle; i++)
                {
                    getFirstHitCast();

                    From.position = -T.right * 200;
                    To.position = T.right * 200;
                }
                singleTestTime = Time.realtimeSinceStartup - singleTestTime;


                getFirstHitSphereCast();

                sphereTestTime = Time.realtimeSinceStartup;

                From.position = -T.right * 200;
                To.position = T.right * 200;

                for (int i = 0; i < shotsPerCycle; i++)
                {
                    getFirstHitSphereCast();

                    From.position = -T.right * 200;
                    To.position = T.right * 200;
                }
                sphereTestTime = Time.realtimeSinceStartup - sphereTestTime;

                getFirstHitCastAll();

                multiTestTime = Time.realtimeSinceStartup;

                From.position = -T.right * 200;
                To.position = T.right * 200;

                for (int i = 0; i < shotsPerCycle; i++)
                {
                    getFirstHitCastAll();

                    From.position = -T.right * 200;
                    To.position = T.right * 200;
                }
                multiTestTime = Time.realtimeSinceStartup - multiTestTime;


                // Totals accumulate across cycles and are logged once after the last cycle.
                totalLineTestTime += lineTestTime;
                totalSingleTestTime += singleTestTime;
                totalSphereTestTime += sphereTestTime;
                totalMultiTestTime += multiTestTime;
            }

            Debug.Log("Tested: " + totalNumTests);
            Debug.Log("Line: " + totalLineTestTime);
            Debug.Log("Single: " + totalSingleTestTime);
            Debug.Log("Sphere: " + totalSphereTestTime);
            Debug.Log("Multi: " + totalMultiTestTime);

            // Debug.Break pauses the editor. runTest stays true, so the whole benchmark runs again
            // on the first frame after resuming.
            Debug.Break();
        }
    }

    /// <summary>
    /// Tests terrain, then glassClosed, then sceneryDefault with one linecast each, stopping at the
    /// first layer that hits. A miss on all three costs three casts.
    /// </summary>
    void getFirstHitLineCast()
    {
        RaycastHit hit;
        if (Physics.Linecast(From.position, To.position, out hit, 1 << Layers.terrain))
        {
        }
        else if (Physics.Linecast(From.position, To.position, out hit, 1 << Layers.glassClosed))
        {
        }
        else if (Physics.Linecast(From.position, To.position, out hit, 1 << Layers.sceneryDefault))
        {
        }
    }

    /// <summary>
    /// One unbounded raycast from From toward To with the LayerMasks.Bullet_HitTest mask, so it can
    /// report a hit beyond To.
    /// </summary>
    void getFirstHitCast()
    {
        RaycastHit hit;
        if (
        Physics.Raycast(From.position,
                        To.position - From.position,
                        out hit,
                        Mathf.Infinity,
                        LayerMasks.Bullet_HitTest))
        {
        }
    }

    /// <summary>
    /// Sweeps a sphere of radius 0.05 from From, limited to the From–To distance, which is 400
    /// units in this test.
    /// </summary>
    void getFirstHitSphereCast()
    {
        RaycastHit hit;
        if (Physics.SphereCast(
        From.position,
        .05f,
        To.position - From.position,
        out hit,
        Vector3.Distance(From.position, To.position),
        LayerMasks.Bullet_HitTest))
        {

        }
    }

    /// <summary>
    /// Collects every hit along the unbounded ray and keeps the nearest one with a linear scan.
    /// With no hits, the loop body never runs.
    /// </summary>
    void getFirstHitCastAll()
    {
        try
        {
            RaycastHit hit;
            float currentDistance = Mathf.Infinity;
            RaycastHit[] hits = Physics.RaycastAll(From.position,
                                To.position - From.position,
                                Mathf.Infinity,
                                LayerMasks.Bullet_HitTest);
            for (int i = 0; i < hits.Length; i++)
            {
                if (hits[i].distance < currentDistance)
                {
                    hit = hits[i];
                    currentDistance = hits[i].distance;
                }
            }
        }
        catch
        {
            // Any exception from the cast or the scan is logged here instead of propagating.
            Debug.LogError("Trying to hit something that didn't exist");
        }
    }
}
