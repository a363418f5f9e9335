/*
 * Copies the renderer's lightmap index and scale-offset into public fields each time the editor
 * draws gizmos.
 */
using UnityEngine;

public class Tiling : MonoBehaviour
{
    public int LightMapIndexNumber;

    public Vector4 LightMapOffset;

    private void OnDrawGizmos()
    {
        LightMapIndexNumber = gameObject.GetComponent<Renderer>().lightmapIndex;
        LightMapOffset = gameObject.GetComponent<Renderer>().lightmapScaleOffset;
    }
}
