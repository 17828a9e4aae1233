/*
 * Swaps the material's main texture through textures in a loop, driven by elapsed game time.
 */
using UnityEngine;

public class ChangeTexture : MonoBehaviour
{
	public Texture[] textures;
	public float changeInterval = 0.33F;


	void Start()
	{
	}

	void Update()
	{
		if (textures.Length == 0)
			return;
		// For example, time 1.0 with interval 0.33 gives floor(3.03), which is 3.
		int index = Mathf.FloorToInt(Time.time / changeInterval);
		index = index % textures.Length;
		renderer.material.mainTexture = textures[index];
	}
}
