/*
 * Builds a unit quad mesh, with optional rounded corners, and draws it with its own Unlit/Texture
 * material. Awake creates the mesh and material and attaches them. RefreshMesh rebuilds the
 * geometry when radius changes or NeedRefresh is set. Update keeps the material's texture matched
 * to the serialized field, in edit mode as well.
 */
using UnityEngine;
using System.Collections.Generic;


[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
[AddComponentMenu("Utility/TextureQuad")]
[ExecuteInEditMode]
public class MaskTextureQuad : MonoBehaviour
{
	[SerializeField]
	private float		mRadius	= 0.0f;
	[SerializeField]
	Texture2D			_Texture;

	public Texture2D Texture
	{
		get { return _Texture; }
		set
		{
			_Texture = value;
			RefreshTexture();
		}
	}
	
	Mesh				mMesh;
	Material			mMat;
	
	public Material Material { get{ return mMat; } }

	public bool			NeedRefresh				= false;

    Rect mRect = new Rect(0f, 0f, 1f, 1f);
	
	public float radius	
	{
		get { return mRadius; }
		set
		{
			// Radius is a fraction of the quad's side, so 0.5 turns the whole quad into a circle;
			// changing it rebuilds the mesh at once.
			float newRadius = Mathf.Clamp(value, 0, 0.5f);
			if (mRadius != newRadius)
			{
				mRadius = newRadius;
				RefreshMesh();
			}
		}
	}
	
	public void RefreshMesh()
	{
		List<Vector3> verts = new List<Vector3>();
		List<Vector2> uvs	= new List<Vector2>();
        
        // free circle.
		if (mRadius <= 0)
		{
			verts.Add(new Vector3(1,0,0));
			verts.Add(new Vector3(1,-1,0));
			verts.Add(new Vector3(0,-1,0));
			verts.Add(new Vector3(0,0,0));
			uvs.Add(new Vector2(mRect.xMax, mRect.yMax));
			uvs.Add(new Vector2(mRect.xMax, mRect.yMin));
			uvs.Add(new Vector2(mRect.xMin, mRect.yMin));
			uvs.Add(new Vector2(mRect.xMin, mRect.yMax));
		}
		else
		{
			float r = Mathf.Min(0.5f, mRadius);
			
			// k is cos 22.5°, and d gathers the constant terms of rotating a point on the corner
			// circle by that angle.
			float k = Mathf.Cos(Mathf.PI * 0.125f); // Cos(22.5)
			float d = r * (1 - k + Mathf.Sqrt(1-k*k));
			
			Vector3 vec;
			float lD	= 0;
			float lR	= r;
			// Each pass adds one 4-vertex strip between x = lD and x = D on the left, plus its
			// mirror on the right, each spanning the arc's height at both ends.
			while (lD < r)
			{
				// Rotates the previous arc point by 22.5° about the corner circle's centre (r,
				// -r), so four passes normally take D from 0 to r; Min keeps D from passing r.
				float D = Mathf.Min(r, d + lD * k - lR * Mathf.Sqrt(1 - k*k));
				// R is how far the arc lies below the top edge at x = D, taken from the circle
				// equation.
				float R = r - Mathf.Sqrt((2*r - D) * D ); // Sin(acos(D/r)
				
				// Top side
				vec = new Vector3(D, -R, 0); verts.Add(vec); uvs.Add(VertToUv(ref vec));// Top
				vec = new Vector3(D, R-1, 0); verts.Add(vec); uvs.Add(VertToUv(ref vec));// Bottom
				vec = new Vector3(lD, lR-1, 0); verts.Add(vec); uvs.Add(VertToUv(ref vec));// Left
				vec = new Vector3(lD, -lR, 0); verts.Add(vec); uvs.Add(VertToUv(ref vec));// Right
				
				// Bottom side
				vec = new Vector3(1-lD, -lR, 0); verts.Add(vec); uvs.Add(VertToUv(ref vec)); // Left.
				vec = new Vector3(1-lD, lR-1, 0); verts.Add(vec); uvs.Add(VertToUv(ref vec)); // Right.
				vec = new Vector3(1-D, R-1, 0); verts.Add(vec); uvs.Add(VertToUv(ref vec)); // Bottom.
				vec = new Vector3(1-D, -R, 0); verts.Add(vec); uvs.Add(VertToUv(ref vec)); // Top.
				
				lD = D; lR = R;
			}
			
			// tail
			if (lD < 0.5f)
			{
				// This middle strip covers the remaining width at full height; when r is 0.5 the
				// arcs meet at the centre and it is skipped.
				vec = new Vector3(1 - lD, 0,0);			verts.Add(vec); uvs.Add(VertToUv(ref vec));
				vec = new Vector3(1 - lD, -1 ,0);		verts.Add(vec); uvs.Add(VertToUv(ref vec));
				vec = new Vector3(lD, -1, 0); 			verts.Add(vec); uvs.Add(VertToUv(ref vec));
				vec = new Vector3(lD, 0, 0);			verts.Add(vec); uvs.Add(VertToUv(ref vec));
			}
		}
		
		int count = verts.Count;
		// Vertices come in groups of four, so count / 2 * 3 gives six indices, that is two
		// triangles, for each group.
		int[] indices = new int[(count / 2) * 3];
		
		int i = 0;
		for (int j = 0; j < count; j+= 4)
		{
			indices[i++] = j;
			indices[i++] = j+1;
			indices[i++] = j+2;
			
			indices[i++] = j+2;
			indices[i++] = j+3;
			indices[i++] = j;
		}
		
        // 顶点以中心点为基准，所以ugui里面,pivot也要相应的设置成（0.5, 0.5）.
		for (i = 0; i < verts.Count; ++i)
		{
			Vector3 vec = verts[i];
			vec.x -= 0.5f;
			vec.y += 0.5f;
			verts[i] = vec;
		}
		mMesh.vertices	= verts.ToArray();
		mMesh.triangles	= indices;
		mMesh.uv		= uvs.ToArray();
		
		verts = null;
		uvs = null;
	}
	
	Vector2 VertToUv(ref Vector3 vec)
	{
		// Maps x from 0 to 1 and y from -1 to 0 linearly into mRect, which stays the full 0 to 1
		// range here; it runs before the vertices are shifted to the centre.
		float u = mRect.xMin * (1-vec.x) + mRect.xMax * vec.x;
		float v = -mRect.yMin * vec.y + mRect.yMax * (vec.y+1);
		
		return new Vector2(u, v);
	}

	void OnDestroy()
	{
		NGUITools.Destroy(mMat);
		NGUITools.Destroy(mMesh);		
	}
	
	// Use this for initialization
	void Awake () 
	{
		mMesh = new Mesh();
		mMesh.hideFlags = HideFlags.HideInInspector | HideFlags.DontSave;
		mMesh.name = "TextureQuad";
		mMesh.hideFlags = HideFlags.HideAndDontSave;

		RefreshMesh();
		mMat = new Material(Shader.Find("Unlit/Texture"));
		mMat.hideFlags = HideFlags.HideInInspector | HideFlags.DontSave;
		mMat.mainTexture = _Texture;

		renderer.material = mMat;

		GetComponent<MeshFilter>().mesh  = mMesh;
	}

    // Update is called once per frame 

    void Update()
    {
        if (NeedRefresh)
        {
            NeedRefresh = false;
            RefreshMesh();
        }
        // Runs every frame so that changes to _Texture made without the setter, such as in the
        // inspector, still reach the material.
        RefreshTexture();
    }

	public void RefreshTexture()
	{
		if (mMat.mainTexture != _Texture)
		{
			mMat.mainTexture = _Texture;
		}
	}
}
