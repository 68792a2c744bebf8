/*
 * Generates a grid mesh of m_segmentX by m_segmentY cells in the shape of a quadrilateral whose
 * bottom, top, left and right edges can differ in length, with UVs interpolated between four
 * corner values. UpdateMesh builds the mesh only when none exists; otherwise it sets m_dirty, and
 * the next Update destroys the mesh and calls UpdateMesh again. Awake builds the mesh and OnEnable
 * then queues one rebuild.
 */
using UnityEngine;

[AddComponentMenu("Utility/QuadGenerator")]  
[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]  
[ExecuteInEditMode]  
public class QuadGenerator : MonoBehaviour
{  
    public float m_sizeUpW = 1.0f;  //上中线长度
    public float m_sizeDownW = 1.0f;    //下中线长度
    public float m_sizeLeftH = 1.0f;    //左中线长度
    public float m_sizeRightH = 1.0f;   //右中线长度

    public int m_segmentX = 1;  //横向分段数
    public int m_segmentY = 1;  //纵向分段数
    //4个角对应的uv
    public float m_vld = 0;
    public float m_vrd = 0;
    public float m_vlu = 1;
    public float m_vru = 1;
    public float m_uld = 0;
    public float m_urd = 1;
    public float m_ulu = 0;
    public float m_uru = 1;

    bool m_dirty = false;
    public bool m_enableColor = false; //是否开启顶点颜色
    private Mesh m_mesh;
    public Color m_color;
    void Awake()
    {
        UpdateMesh();
    }
    void OnEnable()
    {
        UpdateMesh();
    }
    public void UpdateMesh()
    {
        if (m_mesh == null)
        {

            m_mesh = new Mesh();
            m_mesh.name = "Sprite Mesh " + s_linearId++;
            m_mesh.hideFlags = HideFlags.HideAndDontSave;
           

            // Both segment counts must be positive, because they divide the sizes below and set
            // the row length to m_segmentX + 1 vertices.
            int vertexNum = (m_segmentX + 1) * (m_segmentY + 1);    //顶点个数
            Vector3[] verts = new Vector3[vertexNum];   //顶点数组
            //计算顶点坐标
            float x = -m_sizeDownW * 0.5f;
            // The grid starts at (-m_sizeDownW/2, -m_sizeLeftH/2). The x step changes linearly
            // from the bottom row to the top row, and the y step from the left column to the right
            // column.
            float y = -m_sizeLeftH * 0.5f;
            float ldStep = m_sizeDownW / m_segmentX;    //横向步长
            float luStep = m_sizeUpW / m_segmentX;
            float lDelta = (luStep - ldStep) / m_segmentY;  //每行根据这个值来递增横向步长

            float hlStep = m_sizeLeftH / m_segmentY;    //纵向步长
            float hrStep = m_sizeRightH / m_segmentY;
            float hDelta = (hrStep - hlStep) / m_segmentX;
            Vector2[] uvs = new Vector2[vertexNum]; //UV数组
            //计算UV
            float uvld = m_uld;
            float uvlu = m_ulu;
            float lvStep = (uvlu - uvld) / m_segmentY;    //纵向步长
            float ldvStep = (m_urd - m_uld) / m_segmentX;
            float luvStep = (m_uru - m_ulu) / m_segmentX;
            float vDelta = (luvStep - ldvStep) / m_segmentY;
            float uvStep = ldvStep;
            float uvld1 = m_vld;
            float uvlu1 = m_vlu;
            float lvStep1 = (uvlu1 - uvld1) / m_segmentY;    //纵向步长
            float ldvStep1 = (m_vrd - m_vld) / m_segmentX;
            float luvStep1 = (m_vru - m_vlu) / m_segmentX;
            float vDelta1 = (luvStep1 - ldvStep1) / m_segmentY;
            float uvStep1 = ldvStep1;
            //计算颜色
            Color[] colors = new Color[vertexNum];  //顶点颜色
            //计算法线
            Vector3[] normals = new Vector3[vertexNum]; //法线
            int[] indeces = new int[m_segmentX * m_segmentY * 6];
            int j = 0;
            for (int i = 0; i <= m_segmentY; i++)
            {
                float ldStep1 = ldStep + lDelta * i;
                float uvldStep = uvld + lvStep * i;
                float uvldStep1 = uvld1 + lvStep1 * i;

           

                float RangeRect = uvStep + i * vDelta;
                float RangeRect1 = uvStep1 + i * vDelta1;
                for (int k = 0; k <= m_segmentX; k++)
                {
                    int index = k + i * (m_segmentX + 1);   //第几个顶点 当前行*（横向顶点个数） 
                    float hlStep1 = hlStep + hDelta * k;

                    // With one segment each way, a bottom of 2, a top of 1, and left and right of
                    // 1, the vertices are (-1,-0.5), (1,-0.5), (-1,0.5) and (0,0.5), so the left
                    // edge stays vertical and the top row is not centred.
                    verts[index] = new Vector3(x + ldStep1 * k, y + hlStep1 * i, 0);//计算顶点坐标
                    // u equals m_uld at row 0 column 0, m_urd at the end of row 0, m_ulu at the
                    // start of the last row and m_uru at the last vertex; v follows the m_v fields
                    // the same way.
                    float uvx = uvldStep + RangeRect * k;
                    float uvy = uvldStep1 + RangeRect1 * k;
                    uvs[index] = new Vector2(uvx, uvy);

                    colors[index] = m_color;
                    normals[index] = Vector3.one;

                    //从第0行第0个开始
                    if (k < m_segmentX && i < m_segmentY)
                    {
                        // Each cell gets two triangles built from its own vertex, the two vertices
                        // above it in the next row, and the vertex to its right.
                        indeces[j * 6] = index;
                        indeces[j * 6 + 1] = index + m_segmentX + 1;
                        indeces[j * 6 + 2] = index + m_segmentX + 2;

                        indeces[j * 6 + 3] = index;
                        indeces[j * 6 + 4] = index + m_segmentX + 2;
                        indeces[j * 6 + 5] = index + 1;
                        j++;
                    }
                }
            }

            m_mesh.vertices = verts;
            m_mesh.uv = uvs;
            m_mesh.triangles = indeces;
            m_mesh.normals = normals;
            // Colors are set only if m_enableColor is on when the mesh is built.
            if (m_enableColor)
            {
                m_mesh.colors = colors;
            }

            GetComponent<MeshFilter>().mesh = m_mesh;
        }
        else
        {
            m_dirty = true;
        }
    }
    /// <summary>
    /// This counter is shared by all instances, so each generated mesh gets a distinct name.
    /// </summary>
    static int s_linearId = 0;
    //设置顶点颜色
    public Color Color
    {
        get { return m_color; }
        set
        {
             m_color = value;
             // Needs a mesh already built by UpdateMesh, and writes the one color to every vertex
             // whatever m_enableColor says.
             Color[] colors = new Color[m_mesh.vertexCount];  //顶点颜色
             for (int i = 0; i < m_mesh.vertexCount; i++)
                 colors[i] = m_color;
             m_mesh.colors = colors;
        }
    }
    //一个BG格子贴图给多个物体使用，然后乘以上下左右开始的偏移
    void UpdateUV(float l, float b, float r, float t)
    {
        UpdateMesh();

        m_mesh.uv = new Vector2[]{
            new Vector2(l, b),
            new Vector2(l, t),
            new Vector2(r, t),
            new Vector2(r, b)
            };
    }
    void Update()
    {

        
        if (m_dirty)
        {
            m_dirty = false;
            // Unity's null check treats the destroyed mesh as null, so UpdateMesh builds a new one
            // instead of setting m_dirty again.
            GetComponent<MeshFilter>().mesh = null;
            DestroyImmediate(m_mesh);
            
            UpdateMesh();
        }
    }
    void OnDestroy()
    {
        NGUITools.Destroy(m_mesh);
    }
}
