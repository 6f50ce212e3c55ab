/*
 * Activates single scene components and checks their visible effects. It covers the raycast timing
 * run, the refraction effect's material settings and blit, and a climb trigger that swaps itself
 * for marker links.
 */
using UnityEngine;
using Xunit;

public class SceneComponentTests
{
	[Fact]
	public void TheRaycastTestLogsItsTotalsAndPausesTheGame()
	{
		Fresh.Start();
		GameObject go = Level.Make("RayCastTest", Vector3.zero, typeof(RayCastPerformanceTest));
		RayCastPerformanceTest test = go.GetComponent<RayCastPerformanceTest>();
		test.From = Level.Child(go, "From", Vector3.zero).transform;
		test.To = Level.Child(go, "To", Vector3.zero).transform;
		test.numCycles = 2;
		test.shotsPerCycle = 3;
		test.runTest = true;
		go.SetActive(true);
		Frames.Run(3);
		// Three frames were asked for, but the test pauses after the first. Two cycles of three
		// shots log "Tested: 6", and From and To are moved to x of -200 and 200.
		Assert.Equal(1, Time.frameCount);
		Assert.True(Frames.paused);
		Assert.Contains("Tested: 6", Debug.logs);
		Assert.Contains(Debug.logs, l => l.StartsWith("Multi: "));
		Assert.Equal(new Vector3(-200, 0, 0), test.From.position);
		Assert.Equal(new Vector3(200, 0, 0), test.To.position);
	}

	[Fact]
	public void TheRefractionEffectSetsItsVectorsAndBlits()
	{
		Fresh.Start();
		GameObject go = Level.Make("Main Camera", Vector3.zero, typeof(Camera), typeof(ImageRefractionEffect));
		Material material = new Material();
		go.GetComponent<ImageRefractionEffect>().material = material;
		go.SetActive(true);
		Frames.Run(1);
		// One frame blits once with the given material. randFactors gets values in -1 to 1, and
		// the other vectors get fixed values.
		Assert.Same(material, Assert.Single(Graphics.blits));
		Vector4 rand = material.GetVector("randFactors");
		Assert.InRange(rand.x, -1, 1);
		Assert.InRange(rand.w, -1, 1);
		Assert.Equal(new Vector4(1, 0, 0, 0), material.GetVector("emptyPower"));
		Assert.Equal(new Vector4(.5f, .5f, .5f, 1), material.GetVector("baseColor"));
		Assert.Equal(new Vector4(0, 0, 0, 0), material.GetVector("offset"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AClimbTriggerTargetLinksItsChildrenAsMarkersAndRemovesItself(bool doIt)
	{
		Fresh.Start();
		GameObject go = Level.Make("ClimbTrigger", Vector3.zero, typeof(LE_ClimbTriggerTarget));
		go.GetComponent<LE_ClimbTriggerTarget>().doIt = doIt;
		Transform a = Level.Child(go, "Marker0", Vector3.zero).transform;
		Transform b = Level.Child(go, "Marker1", Vector3.zero).transform;
		go.SetActive(true);
		// The trigger component always removes itself on activation.
		Assert.Null(go.GetComponent<LE_ClimbTriggerTarget>());
		MarkerLinks links = go.GetComponent<MarkerLinks>();
		if (doIt)
		{
			Assert.IsType<LE_MarkerLinks>(links);
			Assert.Equal(new[] { a, b }, links.markers);
			// With doIt set, it adds LE_MarkerLinks listing the children in order and marks the
			// object dirty. Otherwise it adds nothing and dirties nothing.
			Assert.Same(go, Assert.Single(UnityEditor.EditorUtility.dirty));
		}
		else
		{
			Assert.Null(links);
			Assert.Empty(UnityEditor.EditorUtility.dirty);
		}
	}
}
