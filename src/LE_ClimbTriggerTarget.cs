/*
 * When doIt is set, Awake adds LE_MarkerLinks, registers each direct child as a marker and marks
 * the scene dirty. The component removes itself in every case.
 */
using UnityEngine;

public class LE_ClimbTriggerTarget : MonoBehaviour
{
	
	public bool doIt;

	void Awake() {

		if (doIt) {
			
			gameObject.AddComponent<LE_MarkerLinks>();
			MarkerLinks MD = GetComponent<MarkerLinks>();
	
			foreach (Transform T in transform)
				MD.addMarker(T);
			
			LE_MarkerLinks.markSceneDirty(gameObject);
		}
					
		Destroy(this.GetComponent<LE_ClimbTriggerTarget>());
	
	}
}
