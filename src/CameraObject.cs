using UnityEngine;

/// <summary>
/// Serializable so arrays of this wrapper can be edited in the Inspector.
/// </summary>
[System.Serializable]
public class CameraObject
{
	public GameObject cam;		// Referencia a la camara de mis carros
}
