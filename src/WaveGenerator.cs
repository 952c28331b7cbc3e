/*
 * Animates this object's mesh as rolling waves. The rest vertices are copied once. Each frame
 * every vertex gets its rest height plus scale times the sine of time times speed plus its own x,
 * y and z, so offsets never add up.
 */
using UnityEngine;

public class WaveGenerator : MonoBehaviour
{
    public float scale = 1.0f;
    public float speed = 1.0f;

    private Mesh mesh;
    private Vector3[] baseHeight;
    // Start is called before the first frame update
    void Start()
    {
        mesh = GetComponent<MeshFilter>().mesh;
    }

    // Update is called once per frame
    void Update()
    {
        if (baseHeight == null)
            baseHeight = mesh.vertices;
        Vector3[] verticies = new Vector3[baseHeight.Length];
        for (int i=0; i < verticies.Length; i++)
        {
            Vector3 verticy = baseHeight[i];
            verticy.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
            verticies[i] = verticy;

        }

        mesh.vertices = verticies;
        mesh.RecalculateNormals();
    }
}
