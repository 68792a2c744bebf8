/*
 * Generates a grid mesh of m_segmentX by m_segmentY cells in the shape of a quadrilateral with
 * separate top, bottom, left and right edge lengths. Each vertex is mapped to a pixel rectangle of
 * an m_imageW by m_imageH image, and the UVs can be rotated. UpdateMesh builds only when no mesh
 * exists and otherwise sets m_dirty, so the rebuild happens on the next Update after the old mesh
 * is destroyed. Each build also overwrites the public corner UV fields.
 */
using UnityEngine;

[AddComponentMenu("Utility/QuadGeneratorNew")]  
[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]  
[ExecuteInEditMode]  
public class QuadGeneratorNew : MonoBehaviour
{
    public float m_imageW = 200;
    public float m_imageH = 200;
    public float m_centerPosx = 0;
    public float m_centerPosy = 0;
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
    public float m_uvRotate = 0;
    bool m_dirty = false;
    public bool m_enableColor = false; //是否开启顶点颜色
    private Mesh m_mesh;
    public Color m_color;

    public MeshRenderer GetRender()
    {
        return GetComponent<MeshRenderer>();
    }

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
           

            // Both segment counts must be positive, because they divide the sizes below.
            int vertexNum = (m_segmentX + 1) * (m_segmentY + 1);    //顶点个数
            Vector3[] verts = new Vector3[vertexNum];   //顶点数组
            //计算顶点坐标
            float x = 0;
            // The top-left vertex sits at (0, m_sizeLeftH). Rows run downward, so the last row
            // lies on y = 0, and the row width goes from m_sizeUpW at the top to m_sizeDownW at
            // the bottom.
            float y = m_sizeLeftH;
            float ldStep = m_sizeDownW / m_segmentX;    //横向步长
            float luStep = m_sizeUpW / m_segmentX;
            float lDelta = (luStep - ldStep) / m_segmentY;  //每行根据这个值来递增横向步长

            float hlStep = -m_sizeLeftH / m_segmentY;
            // Right-edge heights differ from the left by this per column; this offset shrinks
            // row by row and is zero on the last row.
            float hDelta = (m_sizeRightH - m_sizeLeftH) / m_segmentX;


            // m_uvRotate is in degrees; each vertex's UV is rotated about the UV origin (0,0), not
            // the quad's centre.
            double angle = (m_uvRotate * System.Math.PI) / 180.0f;
            double cos = System.Math.Cos(angle);
            double sin = System.Math.Sin(angle);
            float uvld = m_centerPosx / m_imageW;
            float uvrd = (m_centerPosx + m_sizeDownW) / m_imageW;
            float uvlu = m_centerPosx / m_imageW;
            float uvru = (m_centerPosx + m_sizeUpW) / m_imageW;

            // The pixel rectangle is as tall as the taller side, so m_centerPosy + rectHeight
            // lines up with the mesh's y = 0 row.
            float rectHeight = System.Math.Max(m_sizeLeftH, m_sizeRightH);
            float vld = (m_centerPosy + rectHeight) / m_imageH;
            float vlu = (m_centerPosy + rectHeight - m_sizeLeftH) / m_imageH;
            float vrd = (m_centerPosy + rectHeight - m_sizeRightH) / m_imageH;
            float vru = (m_centerPosy + rectHeight) / m_imageH;

            // These writes replace whatever was set on the public corner fields, which are then
            // read as inputs to the interpolation below.
            m_uld = uvld;
            m_urd = uvrd;
            m_ulu = uvlu;
            m_uru = uvru;

            m_vld = vld;
            m_vrd = vru;
            m_vlu = vlu;
            m_vru = vrd;

            Vector2[] uvs = new Vector2[vertexNum]; //UV数组
            //计算UV
            float uvld0 = m_uld;
            float uvlu0 = m_ulu;
            float lvStep = (uvlu0 - uvld0) / m_segmentY;    //纵向步长
            float ldvStep = (m_urd - m_uld) / m_segmentX;
            float luvStep = (m_uru - m_ulu) / m_segmentX;
            float vDelta = (luvStep - ldvStep) / m_segmentY;
            float uvStep = ldvStep;

            float uvld1 = m_vlu;
            float uvlu1 = m_vld;
            float lvStep1 = (uvlu1 - uvld1) / m_segmentY;    //纵向步长
            float ldvStep1 = (m_vrd - m_vld) / m_segmentX;
            float luvStep1 = (m_vru - m_vlu) / m_segmentX;
            float vDelta1 = (ldvStep1 - luvStep1) / m_segmentY;
            float uvStep1 = luvStep1;
            //计算颜色
            Color[] colors = new Color[vertexNum];  //顶点颜色
            //计算法线
            Vector3[] normals = new Vector3[vertexNum]; //法线
            int[] indeces = new int[m_segmentX * m_segmentY * 6];
            int j = 0;
            for (int i = 0; i <= m_segmentY; i++)
            {
                // Traced through, every vertex gets u = (m_centerPosx + x) / m_imageW and v =
                // (m_centerPosy + rectHeight - y) / m_imageH before rotation.
                float ldStep1 = luStep - lDelta * i;
                float uvldStep = uvld0 + lvStep * i;
                float uvldStep1 = uvld1 + lvStep1 * i;

                float RangeRect = luvStep - i * vDelta;
                float RangeRect1 = uvStep1 + i * vDelta1;
                for (int k = 0; k <= m_segmentX; k++)
                {
                    int index = k + i * (m_segmentX + 1);   //第几个顶点 当前行*（横向顶点个数） 
                    float hlStep1 = 0;
                    // With one segment each way, m_sizeUpW 2, m_sizeDownW 1, left 1 and right 2,
                    // the vertices are (0,1), (2,2), (0,0) and (1,0).
                    if(i < m_segmentY)
                        hlStep1 = hlStep * i + hDelta * k * (m_segmentY - i) / m_segmentY;
                    else
                        hlStep1 =hlStep * i;
                    verts[index] = new Vector3(x + ldStep1 * k, y + hlStep1, 0);//计算顶点坐标
                    // With a 200 by 200 image, m_centerPos (50, 20), sides of 10 and widths of 40,
                    // vertex (0,10) maps to (0.25, 0.1) and vertex (40,0) maps to (0.45, 0.15).
                    float uvx = uvldStep + RangeRect * k;
                    // V steps with column k here, as in QuadGenerator.
                    float uvy = uvldStep1 + RangeRect1 * k;

                    //在计算UV的时候旋转
                    float srcUvx = uvx;
                    // srcUvx keeps the u from before rotation so that v is rotated from the
                    // original pair; at 90° the pair (0.25, 0.1) becomes (-0.1, 0.25).
                    uvx = uvx * (float)cos - uvy * (float)sin;
                    uvy = srcUvx * (float)sin + uvy * (float)cos;
                    
                    uvs[index] = new Vector2(uvx, uvy);

                    colors[index] = m_color;
                    normals[index] = Vector3.one;

                    //从第0行第0个开始
                    if (k < m_segmentX && i < m_segmentY)
                    {
                        // Each cell gets two triangles built from its own vertex, the two vertices
                        // below it in the next row, and the vertex to its right.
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
             // Needs a mesh already built, and writes the color to every vertex whatever
             // m_enableColor says.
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
            // Unity's null check then treats the destroyed mesh as null, so UpdateMesh builds a
            // new one instead of setting m_dirty again.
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
