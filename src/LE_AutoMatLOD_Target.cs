/*
 * An inspector component holding two toggles and a near and far material.
 */
using UnityEngine;

public class LE_AutoMatLOD_Target : MonoBehaviour
{
	
	public bool pressToAddScript = false;
	public bool pressToRemoveScript = false;
	
	public Material nearMaterial;
	public Material farMaterial;
	
}
