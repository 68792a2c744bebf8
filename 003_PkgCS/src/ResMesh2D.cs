/*
 * Renders a bundle-loaded animated mesh through its own orthographic camera into a private render
 * texture. Init runs InitMarchPrefab, InitCamera and InitMesh in that order and stops at the first
 * failure. The mesh arrives asynchronously; it is then parented under the camera prefab, looped on
 * its "run" animation, given a shadow and moved to the render layer. Each instance is placed at
 * its own offset, spaced by its id, and Clear marks the object cleared before releasing mesh,
 * shadow, texture and prefab.
 */
using System;
using UnityEngine;
using Object=UnityEngine.Object;

public class ResMesh2D
{
	#region Fields
    /// <summary>
    /// Shared counter giving every instance a distinct _id.
    /// </summary>
    private static uint nowId=0;
    private ResPrefabObj _marchCamera = null;
    private float _angle = 0;
	private int _size = 0;
    private int _radius = 0;
	private Camera _camera = null;
	private Vector3 _position = Vector3.zero;
    private ResMeshObj _meshObj = null;
    private Transform shadow = null;
    private string _resName;
    private string _key;
    private uint _id =0;
    private bool _cleared = false;
	#endregion

	#region Constructors and Destructors
	public ResMesh2D(string resname,float angle,int radius,string key)
	{
		_resName = resname;
        _angle = angle;
        _id = nowId++;
        _size = GetTextureSize(radius);
        _radius = radius;
        _key = key;
        // Example: id 0 sits at x = -1000 and id 3 at x = -1060, 20 units apart.
        _position = Vector3.left * 1000 + Vector3.left * 20 * _id;
	}
	#endregion

	#region Public Methods
	public void Init(Transform parent = null)
	{
        _cleared = false;
        if (!InitMarchPrefab(parent)) return;
        if (!InitCamera()) return;
		if (!InitMesh()) return;
	}

	public void Clear()
	{
        // Set first, so a mesh load still in flight is released by its callback instead of being
        // attached.
        _cleared = true;
        SingletonObj<ResManager>.Get().DestroyRes(_meshObj,false);
        if (null != shadow) Object.Destroy((shadow).gameObject);
        if (null != _camera && null != _camera.targetTexture) Object.Destroy(_camera.targetTexture);
        SingletonObj<ResManager>.Get().DestroyRes(_marchCamera, true);
    }
	#endregion
 
	#region Methods
    bool InitMarchPrefab(Transform parent)
    {
        bool result = false;
        _marchCamera = Util.LoadPrefabObj("marchcamera");
        if (null != _marchCamera.resObj)
        {
            _marchCamera.resObj.transform.parent = parent;
            _marchCamera.resObj.SetActive(true);
            _marchCamera.resObj.transform.position = _position;
            result = true;
        }
        return result;
    }

    bool InitCamera()
    {
        bool result = false;
        _camera = Util.Get<Camera>(_marchCamera.resObj, "camera");
        if (null != _camera)
        {
            // Clones the prefab's render texture so each instance owns one, then sizes it to a
            // _size square and sets the orthographic size to the radius.
            _camera.targetTexture = Object.Instantiate(_camera.targetTexture) as RenderTexture;
            _camera.targetTexture.name = key;
            _camera.targetTexture.width = _size;
            _camera.targetTexture.height = _size;
            _camera.isOrthoGraphic = true;
            _camera.fieldOfView = 0f;
            _camera.orthographicSize = _radius;
            _camera.ResetAspect();
            result = true;
        }

        return result;
    }

	bool InitMesh()
	{
        Util.LoadMesh(_resName, (mesh =>
        {
            // The callback can arrive later; the loaded mesh is released if this object has been cleared.
            if (_cleared)
            {
                SingletonObj<ResManager>.Get().DestroyRes(mesh, false);
                return;
            }
            _meshObj = mesh;
            mesh._obj.SetActive(true);

            mesh._obj.transform.parent = _marchCamera.resObj.transform;
            mesh._obj.transform.localPosition = Vector3.zero;
            mesh._obj.transform.rotation = Quaternion.Euler(0, _angle, 0);

            Animation anim = mesh._obj.GetComponent<Animation>();
            anim["run"].wrapMode = WrapMode.Loop;
            anim.Play("run");
            mesh.TextureColor = Color.white;

            CapsuleCollider collider = mesh._obj.GetComponent<CapsuleCollider>();

            shadow = Util.CreatePrefab<Transform>("mesh/ShadowTexturePrefab", mesh._obj.transform);

            Vector3 pos = collider.center;
            pos.y = 0;
            shadow.localPosition = pos;
            // Scales the shadow relative to a collider radius of 0.5; a radius of 1 doubles it.
            shadow.localScale = (collider.radius / 0.5f) * Vector3.one;
           
            // Places the camera 15 units from the collider centre, opposite the direction of the
            // ray through the screen's bottom-left corner.
            _camera.transform.localPosition = CalMaxCameraPos(_camera, pos, 15);

            Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("RenderTexture"));
        }));

		// Returns true at once; whether the load worked shows only inside the callback.
		return true;
	}

    Vector3 CalMaxCameraPos(Camera camera, Vector3 center, float scale)
    {
        Ray ray = camera.ScreenPointToRay(Vector3.zero);
        ray.origin = center;
        ray.direction *= -1;
        return ray.GetPoint(scale);
    }

    public int GetTextureSize(float radius)
    {
        // Example: radius 5 gives a 160-pixel texture; fractional products round up.
        return Mathf.CeilToInt(32 * radius);
    }

    
    
    #region obj function
    /// <summary>
    /// Reads through _camera, so it needs a successful InitCamera first.
    /// </summary>
    public Texture mesh2DTexture { get { return _camera.targetTexture; } }
    public string key { get { return _key; } }
    #endregion
    #endregion
}
