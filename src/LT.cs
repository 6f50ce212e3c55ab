using UnityEngine;

// the loading text, with the names of the players by their number
public class LT : MonoBehaviour
{
	public string[] listOfNames;
}
