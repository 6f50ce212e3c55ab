/*
 * A component that only holds a materials array assigned in the editor.
 */
using UnityEngine;

public class ClutterCamera : MonoBehaviour
{
	public Material[] materials;
}
