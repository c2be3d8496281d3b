/*
 * Serializable data for one path node: its rotation, position and width.
 */
using UnityEngine;
using System;


[ExecuteInEditMode]
[Serializable]
public class PathNodeObjects
{

	public Quaternion rotation;
    public Vector3 position;
    public float width;
}
