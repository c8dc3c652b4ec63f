/*
 * Holds placement data for an obstacle. frequency and length are hidden from the inspector.
 */
using UnityEngine;

public class ObstacleScriptCS : MonoBehaviour {

	public ElementsGeneratorCS.ElementType obstacleAreaType;
    [HideInInspector]
    public int frequency;

	public bool isSequence;
    [HideInInspector]
    public float length;
}
