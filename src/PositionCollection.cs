/*
 * Holds a list of marks; the order screen fills nine above it.
 */
using UnityEngine;

public class PositionCollection : MonoBehaviour
{
	public Transform[] Positions;
}
