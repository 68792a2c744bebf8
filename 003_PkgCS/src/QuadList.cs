/*
 * Builds a flat grid mesh centred on the object's origin. The grid is m_size wide and high, split
 * into m_segmentX by m_segmentY cells, with UVs spread from (m_l, m_b) to (m_r, m_t). Awake and
 * OnEnable both call UpdateMesh, which builds the mesh only once and puts it on the MeshFilter. In
 * play mode with m_depthMask set, every child renderer gets a cached copy of its material. When
 * the component is disabled outside play mode, the hidden mesh is released.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
[ExecuteInEditMode]
[AddComponentMenu("Utility/QuadList")]
public class QuadList : MonoBehaviour
{
	/// <summary>
	/// Mesh built by UpdateMesh. Once it is set, later UpdateMesh calls do nothing, so changes to
	/// size, segments or UVs only show after it is cleared, which OnDisable does only outside play
	/// mode.
	/// </summary>
	private Mesh m_mesh;
	public float m_size = 1.0f;
	public int m_segmentX = 1;
	public int m_segmentY = 1;
	/// <summary>
	/// UV bounds of the grid: m_l to m_r across and m_b to m_t upward. The defaults map the whole
	/// texture, 0 to 1, onto the quad.
	/// </summary>
	public float m_t = 1.0f;
	public float m_b = 0.0f;
	public float m_l = 0.0f;
	public float m_r = 1.0f;
	/// <summary>
	/// When set, Awake in play mode gives every child renderer its own material copy through
	/// ReplaceMaterials.
	/// </summary>
	public bool m_depthMask = false;
	public int m_queueAdd = 1;
	private int m_lastHostRenderQueue = 0;

	public UIPanel m_host;
	public Color m_color;
	public bool m_enableColor = false;
	private Dictionary<Material, Material> m_alternativeMaterials;
	/// <summary>
	/// Shared counter that gives each generated mesh a distinct name suffix.
	/// </summary>
	static int s_linearId = 0;

	void Awake()
	{
		UpdateMesh();
		if (Application.isPlaying)
		{
			if (m_depthMask)
			{
				ReplaceMaterials();
			}
		}
		
	}

	void OnEnable()
	{
		UpdateMesh();
	}

	void LateUpdate()
	{
		if (m_host != null && m_alternativeMaterials != null)
		{
		}
	}

    public void UpdateMesh()
	{
        if (m_mesh == null)
        {
			m_mesh = new Mesh();
            m_mesh.name = "Sprite Mesh " + s_linearId++;
			m_mesh.hideFlags = HideFlags.HideAndDontSave;

            // A grid of m_segmentX by m_segmentY cells needs one more vertex per row and column.
            // For example, m_segmentX = 2 and m_segmentY = 1 with m_size 1 gives 6 vertices, an x
            // step of 0.5 and x positions -0.5, 0 and 0.5.
            int vertexCount = (m_segmentX+1) * (m_segmentY+1);
            Vector3[] vertices = new Vector3[vertexCount];
            float vleft = -m_size*0.5f;
            float vbottom = -m_size*0.5f;
            float vstepx = m_size/m_segmentX;
            float vstepy = m_size/m_segmentY;

            Vector2[] uvs = new Vector2[vertexCount];
            float left = m_l;
            float bottom = m_b;
            float stepx = (m_r - m_l)/m_segmentX;
            float stepy = (m_t - m_b)/m_segmentY;

            Color[] colors = new Color[vertexCount];
            Vector3[] normals = new Vector3[vertexCount];
            // Each cell becomes two triangles, which is six indices.
            int[] triangles = new int[m_segmentX * m_segmentY * 6];
            int count = 0;

            for (int y = 0; y <= m_segmentY; ++y)
            {
                for (int x = 0; x <= m_segmentX; ++x)
                {
                    int index = x + (y*(m_segmentX+1));
                    vertices[index] = new Vector3(vleft + (vstepx * x), vbottom + (vstepy * y), 0.0f);
                    uvs[index] = new Vector2(left + stepx*x, bottom + stepy*y);

                    // Only a vertex with neighbours to its right and above starts a cell. With
                    // m_segmentX = 2, the cell at index 0 yields triangles (0,3,4) and (0,4,1).
                    if (x < m_segmentX && y < m_segmentY)
                    {
                        triangles[count * 6] = index;
                        triangles[count * 6 + 1] = index+(m_segmentX+1);
                        triangles[count * 6 + 2] = index+(m_segmentX+1)+1;
                        triangles[count * 6 + 3] = index;
                        triangles[count * 6 + 4] = index+(m_segmentX+1)+1;
                        triangles[count * 6 + 5] = index+1;
                        ++count;
                    }
                    
                    colors[index] = m_color;

                    normals[index] = Vector3.one;
                }
            }

            m_mesh.vertices = vertices;
            m_mesh.uv = uvs;
            m_mesh.triangles = triangles;
            m_mesh.normals = normals;
            // Vertex colours are written only when enabled; otherwise the mesh carries none.
            if (m_enableColor)
                m_mesh.colors = colors;

			GetComponent<MeshFilter>().mesh = m_mesh;
        }
    }

    public Color Color
    {
        // Writes the colour to every vertex of the existing mesh, so m_mesh must already have been
        // built by Awake or OnEnable.
        set 
        {
            m_color = value;
            Color[] colors = new Color[m_mesh.vertexCount];
            for (int i = 0; i < m_mesh.vertexCount; ++i)
            {
                colors[i] = m_color;
            }
            m_mesh.colors = colors;
        }
        get
        {
            return m_color;
        }
    }

    private void UpdateUV(float l, float b, float r, float t)
    {
        UpdateMesh();
        m_mesh.uv = new Vector2[] { 
            new Vector2(l, b),
            new Vector2(l, t),
            new Vector2(r, t),
            new Vector2(r, b) };
    }

    void ReplaceMaterials()
    {
        Renderer[] renderers = GetComponentsInChildren<Renderer>();
        foreach (Renderer rend in renderers)
        {
            rend.sharedMaterial = GetAlternativeMaterial(rend.sharedMaterial);            
        }
    }

    /// <summary>
    /// Copies are cached per source material, so renderers that share one material also share a
    /// single copy.
    /// </summary>
    Material GetAlternativeMaterial(Material originalMat)
    {
        if (m_alternativeMaterials == null)
        {
            m_alternativeMaterials = new Dictionary<Material, Material>();
        }

        if (!m_alternativeMaterials.ContainsKey(originalMat))
        {
            m_alternativeMaterials[originalMat] = new Material(originalMat);
            m_alternativeMaterials[originalMat].name = originalMat.name + "(Alternative)";
        }

        return m_alternativeMaterials[originalMat];
    }

	void OnDisable()
	{
        // Only in edit mode is the hidden mesh detached and destroyed. HideAndDontSave keeps it
        // out of the scene file, and OnEnable builds a new one.
        if (!Application.isPlaying)
        {
    		GetComponent<MeshFilter>().mesh = null;
    		DestroyImmediate(m_mesh);
        }
	}
}
