/*
 * Holds an integer index set in the inspector on a game object.
 */
using UnityEngine;

public class FindIndex : MonoBehaviour {

    public int Index;
}
