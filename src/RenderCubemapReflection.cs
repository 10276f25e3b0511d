using UnityEngine;

/// <summary>
/// The reflection cubemap of a car part. The engine renders it; this keeps track of when.
/// </summary>
public class RenderCubemapReflection : MonoBehaviour {

	public bool CubeMapCreated;

	void Update () {
		if (!CubeMapCreated)
			Regenerate();
	}

	// Makes the reflection again from where the part stands now.
	public void Regenerate () {
		CubeMapCreated = true;
	}
}
