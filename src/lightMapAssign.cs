/*
 * Places tunnelPieces-1 copies of prefab at multiples of offset and gives each copy the prefab's
 * lightmap index and scale-offset.
 */
using UnityEngine;

public class lightMapAssign : MonoBehaviour {

	public GameObject prefab;
	public Vector3 offset;
	public int tunnelPieces = 5;

	// Use this for initialization
	void Start () {
		
		Renderer r = prefab.GetComponent<Renderer>();
		int l = r.lightmapIndex;
		Vector4 o = r.lightmapScaleOffset;
		
		// Starts at 1 because the prefab itself is piece 0; an offset of (0,0,10) puts copies at z
		// 10, 20, 30 and 40.
		for(int i = 1; i < tunnelPieces; i++)
		{
			GameObject c = Instantiate(prefab, new Vector3(i*offset.x, i*offset.y, i*offset.z), Quaternion.identity);
			Renderer cr = c.GetComponent<Renderer>();
			cr.lightmapIndex = l;
			cr.lightmapScaleOffset = o;
		}

	}
		
}
