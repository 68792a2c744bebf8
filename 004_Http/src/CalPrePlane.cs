using UnityEngine;

public class CalPrePlane : MonoBehaviour
{
    private Vector3[] Vertices;  //顶点
    private Vector2[] UV;  //uv坐标
    private int[] Triangles;  //三角形
    private Mesh mesh;

    public bool init = false;

    // Use this for initialization
    void Start()
    {
        // Init copies these arrays into the mesh, so it has to run after Start has filled them.
        Vertices = new Vector3[4]{
                new Vector3 (0,0,0),
                new Vector3 (0,1,0),
                new Vector3 (1,1,0),
                new Vector3 (1,0,0)
        };
        UV = new Vector2[4]{
                new Vector2(0,0),
                new Vector2(0,1),
                new Vector2(1,1),
                new Vector2(1,0),
        };
        // Two triangles, 0-1-2 and 0-2-3, split the quad along the corner 0 to corner 2 diagonal.
        Triangles = new int[6] { 0, 1, 2, 0, 2, 3 };
    }

    // Update is called once per frame 
    void Update()
    {

    }

    //根据顶点等信息，创建Mesh
    public void Init(Vector3[] vs)
    {
        mesh = new Mesh();
        //网格绑定 mesh  
        GetComponent<MeshFilter>().mesh = mesh;

        mesh.vertices = Vertices;
        mesh.uv = UV;	          //uv映射坐标  
        mesh.triangles = Triangles;

        // The points in vs replace the unit square while the UVs and triangles stay, so vs should
        // hold four corners in the same order.
        mesh.vertices = vs;

        // The collider takes the filter's mesh when it is added, so it is added once the mesh has its shape.
        this.gameObject.AddComponent<MeshCollider>();

        init = true;
    }
}
