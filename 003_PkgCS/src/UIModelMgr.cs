/*
 * Renders 3D models into NGUI UITextures: each model is loaded onto the "RenderTexture" layer, and
 * an off-screen camera that culls only that layer draws into the UITexture's RenderTexture. Five
 * display groups use this pattern independently: a row of up to five models that slides to close
 * gaps, a single framed model, three guild-war hero slots, a conversation model with a completion
 * callback, and up to ten pvp team models. Each group follows the same order: Draw fills a
 * MeshToUIInfo or slot and creates the camera, then the async load callback sets the layer, starts
 * a pose or idle clip and reparents the camera beside the model, and Clear resets the infos and
 * destroys the camera and light objects. Groups sit at different heights (y near 10, 100, 110 and
 * 510), and each camera is placed near its group's height.
 */
using UnityEngine;
using System.Linq;

public class UIModelMgr : SingleObj<UIModelMgr>
{
    /// <summary>
    /// World units a row model slides when it moves up one slot. At 0.2 per MeshPosUpdate step,
    /// that takes about ten steps, and it equals DrawModel's default interval, so a moved model
    /// lands on the next slot's x.
    /// </summary>
    private const float MoveDis            = 2f;
    /// <summary>
    /// One camera shared by all five row slots; it is created on the first DrawModel and destroyed
    /// by ClearModel.
    /// </summary>
    private GameObject  _meshCamObj        = null;
    private GameObject  _singleMeshCam     = null;
    /// <summary>
    /// Kept so LoadSingleMeshRespond can show the texture and wire PanWithMouse once the model is
    /// framed.
    /// </summary>
    private UITexture   _singleMeshTexture = null;
    private GameObject  _meshLight         = null;
    private GameObject  _gangMeshCam = null;

    /// <summary>
    /// True while no row slide is pending; ClearModelByPath sets it false, and MeshPosUpdate sets
    /// it true again once every moveList entry is at or below zero.
    /// </summary>
    public bool         MoveDone           = true;

    /// <summary>
    /// Remaining slide distance for each slot of _meshToUiInfo, indexed the same way; MeshPosUpdate
    /// only moves slots whose entry is positive.
    /// </summary>
    private float[] moveList               = new float[5];

    /// <summary>
    /// 5个看主角的mesh
    /// </summary>
    private MeshToUIInfo[] _meshToUiInfo = new MeshToUIInfo[5];
    /// <summary>
    /// 1个看通关数的mesh
    /// </summary>
    private MeshToUIInfo _singleMesh = new MeshToUIInfo();
    //自己添加的相机参数
    private float _fCamSize = 3.9f;
    /// <summary>
    /// 3个看公会战英雄的mesh
    /// </summary>
    private MeshToUIInfo[] _gangHeromeshToUiInfo = new MeshToUIInfo[3];

    /// <summary>
    /// Info for the conversation model; it is public, and ClearRenderModel_conversation sets it to
    /// null.
    /// </summary>
    public MeshToUIInfo meshInfo_conversation;
    [HideInInspector]
    public GameObject cam_conversationObj;
    [HideInInspector]
    public GameObject meshlight_conversation;

    public void FixedUpdate()
    {
        // MeshPosUpdate returns at once while MoveDone is true, so this costs nothing when no
        // slide is pending.
        MeshPosUpdate();
    }

    public void DrawModel(UITexture modeltex, string modelpath, int pos, float interval = 2)
    {
        // pos is 1-based, so values 1 to 5 map to slots 0 to 4, and anything else is ignored. An
        // occupied slot is reset and reused rather than replaced.
        pos = pos - 1;
        if (pos > 4 || pos < 0)
        {
            return;
        }

        if (null == _meshToUiInfo)
        {
            _meshToUiInfo = new MeshToUIInfo[5];
        }

        if (null == _meshToUiInfo[pos])
        {
            _meshToUiInfo[pos] = new MeshToUIInfo();
        }
        else
        {
            _meshToUiInfo[pos].Reset();
        }

        // Slots are spaced leftward from x = 2.5. For example, pos 3 with interval 2 gives slot 2
        // and x = 2.5 - 4 = -1.5, at height 110.
        _meshToUiInfo[pos].postion = new Vector3(2.5f - pos * interval, 110f, 0);
        _meshToUiInfo[pos].rotation= Quaternion.identity;
        _meshToUiInfo[pos].scale   = Vector3.one;
        _meshToUiInfo[pos].meshName= modelpath;
        _meshToUiInfo[pos].SetActive(true);

        // The texture is hidden only when the camera does not exist yet, then shown after
        // InitCamera. InitCamera configures the camera only when it first creates it, so later
        // calls keep the first target and aspect.
        if (null == _meshCamObj)
        {
            NGUITools.SetActive(modeltex.gameObject, false);
        }
        InitCamera(modeltex.mainTexture as RenderTexture, modeltex.width / (float)modeltex.height);
        NGUITools.SetActive(modeltex.gameObject, true);
        // Loading is asynchronous; LoadMeshRespond finishes setup for this slot's info when the
        // mesh arrives.
        Util.LoadMesh(_meshToUiInfo[pos], LoadMeshRespond);
    }

    public void DrawSingleModel(UITexture modeltex, string modelpath, float size = 3.9f)
    {
        if (null == _singleMesh)
        {
            _singleMesh = new MeshToUIInfo();
        }

        _singleMesh.Reset();
        _singleMesh.postion = new Vector3(0f, 10f, 0);
        _singleMesh.rotation= Quaternion.identity;
        _singleMesh.meshName= modelpath;
        _singleMesh.SetActive(true);

        // The texture stays hidden until LoadSingleMeshRespond reactivates it after placing the
        // camera.
        NGUITools.SetActive(modeltex.gameObject, false);

        _singleMeshTexture = modeltex;


        //自己添加的
        _fCamSize = size;


        InitSingleCamera(modeltex.mainTexture as RenderTexture, modeltex.width / (float)modeltex.height);
        Util.LoadMesh(_singleMesh, LoadSingleMeshRespond);
    }

    private void InitSingleCamera(RenderTexture modeltex, float aspect) 
    {
        // A UITexture without a RenderTexture leaves the camera untouched; the mesh is still
        // requested afterwards.
        if(modeltex == null)
        {
            return;
        }

        // Unlike the row camera, this one is reused but reconfigured on every call, so each call
        // can retarget a different UITexture and aspect ratio.
        if (null == _singleMeshCam)
        {
            _singleMeshCam = new GameObject();
            _singleMeshCam.AddComponent<Camera>();
        }
        _singleMeshCam.name = "SingleModelCam";
        // This is a start position only; LoadSingleMeshRespond later moves the camera and aims it
        // at the loaded model.
        _singleMeshCam.transform.localPosition = new Vector3(0f, 10.8f, 1f);
        _singleMeshCam.transform.localRotation = Quaternion.Euler(0, -180, 0);
        _singleMeshCam.transform.localScale    = Vector3.one;
        _singleMeshCam.layer = LayerMask.NameToLayer("RenderTexture");

        Camera cam        = _singleMeshCam.GetComponent<Camera>();
        cam.aspect        = aspect;
        cam.targetTexture = modeltex;
        cam.targetTexture.MarkRestoreExpected();
        cam.orthographic  = false;
        cam.cullingMask           = 1 << LayerMask.NameToLayer("RenderTexture");
        cam.fieldOfView = 25f;
        cam.nearClipPlane = 0.1f;

        cam.farClipPlane  = 200f;
        cam.depth         = 10;
        cam.clearFlags    = CameraClearFlags.SolidColor;
        cam.backgroundColor = new Color(0, 0, 0, 0);

    }

    void LoadMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        // The mesh is stored on the info even when it is invalid, so a later Reset can still reach
        // it. Layer, animation and camera setup happen only for a valid mesh.
        if(null == info || null == mesh)
            return;
        info.mesh = mesh;

        if(!mesh.IsValid())
        {
            return;
        }
        
        info.SetMesh(mesh);
        
        // The layer is applied to the whole hierarchy so that only the layer-masked cameras draw
        // the model.
        NGUITools.SetLayer(mesh._obj, LayerMask.NameToLayer("RenderTexture"));

        Animation anim = mesh._obj.GetComponentInChildren<Animation>();
        if(anim != null)
        {
            if (anim.GetClip("pose") != null)
            {
                anim.Play("pose", PlayMode.StopAll);
            }
        }
        // Setting the parent keeps the camera's world position. The shared row camera ends up
        // under the parent of whichever slot loaded last.
        _meshCamObj.transform.parent = mesh._obj.transform.parent;
    }

    void LoadSingleMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        if(null == info || null == mesh)
            return;
        info.mesh = mesh;
        // Unlike the row callback, this re-activates the info here as well.
        info.SetActive(true);

        if(!mesh.IsValid())
        {
            return;
        }

        info.SetMesh(mesh);
        
        NGUITools.SetLayer(mesh._obj, LayerMask.NameToLayer("RenderTexture"));

        Animation anim = mesh._obj.GetComponentInChildren<Animation>();
        if(anim != null)
        {
            // If the model is already playing "show", the callback stops here, so the camera is
            // not re-aimed and the texture is not re-shown.
            if (anim.IsPlaying("show"))
            {
                return;
            }
            if (anim.GetClip("pose") != null)
            {
                anim.Play("pose", PlayMode.StopAll);
            }
        }

        CapsuleCollider box = mesh._obj.GetComponentInChildren<CapsuleCollider>();
        // Model size is taken from the capsule collider as the larger of height and radius, with 2
        // as the fallback when there is no capsule.
        float size = 2f;
        if(box != null)
        {
            size = Mathf.Max(box.height, box.radius);
        }
        // 眼睛的高度在Collider.center的z值上
        // 身上的四星气会导致bounds不准确
        Vector3 posOrigin = mesh._obj.transform.position;
        if(box != null)
            posOrigin = box.center;
        
        // The camera is pulled back along +z in proportion to size. A squat capsule (height <=
        // radius) uses 8 per unit, others use 8.465. For example, height 2 and radius 0.5 gives
        // size 2 and an offset of 16.93.
        if(box != null && box.height <= box.radius)
        {
            posOrigin.z += 8f * size;
        }
        else
        {
            posOrigin.z += 8.465f * size;
        }
        // The +10 in y matches the height the single model is placed at in DrawSingleModel. The
        // value is set before the reparent, and the reparent keeps world position, so it is read
        // in the camera's previous parent space.
        _singleMeshCam.transform.localPosition = posOrigin + new Vector3(0f, 10f, 0f); 
        
        _singleMeshCam.transform.parent = mesh._obj.transform.parent;

        // The direction is taken before the +10 lift, so with a collider it is (0, 0, -offset):
        // the camera faces straight back along -z toward the collider centre.
        Vector3 dir = mesh._obj.transform.position - posOrigin;
        if(box != null)
            dir = box.center - posOrigin;
        _singleMeshCam.transform.forward = dir;

        if(null == _singleMeshTexture) {
            return;
        }
        NGUITools.SetActive(_singleMeshTexture.gameObject, true);

        if(_singleMeshTexture.GetComponent<PanWithMouse>() != null) {
            // Hands the loaded model's transform to the texture's PanWithMouse, if the texture has
            // one.
            _singleMeshTexture.GetComponent<PanWithMouse>().Target = _singleMesh.mesh._obj.transform;
        }
    }

    public void PlaySingleModelAnimation(string animName)
    {
        // Acts only while the single model is idling in "pose". A request made during any other
        // clip is ignored; otherwise the clip plays once and "pose" is queued to follow it.
        if (null == _singleMesh || null == _singleMesh.mesh || null == _singleMesh.mesh._obj)
            return;
        Animation anim = _singleMesh.mesh._obj.GetComponentInChildren<Animation>();
        if (null == anim)
            return;
        if (!anim.IsPlaying("pose"))
            return;
        anim.Stop();
        anim.Play(animName, PlayMode.StopAll);
        anim.PlayQueued("pose");
    }

    void InitCamera(RenderTexture target, float aspect)
    {
        // Everything is configured only on creation, so calls made while the camera exists do not
        // change its target or aspect. The camera is orthographic, so fieldOfView has no effect
        // here.
        if (null == _meshCamObj)
        {
            _meshCamObj = new GameObject();
            _meshCamObj.name = "ModelCam";
            _meshCamObj.transform.localPosition = new Vector3(-2.2f, 111.2f, 6);
            _meshCamObj.transform.localRotation = Quaternion.Euler(0f, -180, 0);
            _meshCamObj.transform.localScale = Vector3.one;

            _meshCamObj.gameObject.layer = LayerMask.NameToLayer("RenderTexture");

            Camera cam = _meshCamObj.AddComponent<Camera>();
            cam.aspect = aspect;
            cam.targetTexture = target;
            cam.targetTexture.MarkRestoreExpected();
            cam.orthographic  = true;
            cam.orthographicSize      = 1.6f;
            cam.cullingMask           = 1 << LayerMask.NameToLayer("RenderTexture");
            cam.fieldOfView = 25f;
            cam.nearClipPlane = 0.1f;
            cam.farClipPlane  = 200f;
            cam.depth         = 10;
            cam.clearFlags    = CameraClearFlags.SolidColor;
            cam.backgroundColor = new Color(0, 0, 0, 0);
        }

    }

    void InitLight()
    {
        if (null == _meshLight)
        {
            _meshLight = new GameObject();
            _meshLight.name = "ModelLight";
            _meshLight.transform.localRotation = Quaternion.Euler(0f, -180, 0);

            Light light = _meshLight.AddComponent<Light>();
            light.cullingMask = 1 << LayerMask.NameToLayer("RenderTexture");
            light.type = LightType.Directional;
            light.intensity = 0.77f;
        }
    }

    public void ClearModel()
    {
        // The array is set to null and DrawModel recreates it. Slide state is zeroed, so nothing
        // moves after a clear.
        if (null != _meshToUiInfo)
        {
            foreach(MeshToUIInfo info in _meshToUiInfo.Where(info => null != info))
            {
                info.Reset();
            }
            _meshToUiInfo = null;
            System.Array.Clear(moveList, 0, moveList.Length);
            MoveDone = true;
        }        

        // Destroying the camera and light means the next DrawModel hides the texture and builds a
        // fresh camera.
        if (null != _meshLight)
        {
            Object.Destroy(_meshLight);
            _meshLight = null;   
        }

        if (null != _meshCamObj)
        {
            Object.Destroy(_meshCamObj);
            _meshCamObj = null;   
        }
    }


    public void ClearSingleModel()
    {
        // Nulling _singleMesh makes PlaySingleModelAnimation a no-op until DrawSingleModel runs
        // again.
        if(_singleMesh != null)
        {
            _singleMesh.Reset();
            _singleMesh = null;
        }

        if (null != _singleMeshCam)
        {
            Object.Destroy(_singleMeshCam);
            _singleMeshCam = null;   
        }
        _singleMeshTexture = null;
    }

    /// <summary>
    /// 根据path清除指定的model
    /// </summary>
    public void ClearModelByPath(string path)
    {
        // Resets the first slot whose meshName matches, then shifts each later occupied slot down
        // one index and queues a slide of MoveDis. For example, removing slot 1 of five moves
        // slots 2, 3 and 4 into 1, 2 and 3, with moveList[1..3] = 2. A match in slot 4 is reset
        // without any shift. MoveDone is cleared before the search, so with no match the next
        // MeshPosUpdate simply sets it true again.
        MoveDone = false;
        

        int index = -1;
        for(var i = 0; i < 5; ++i)
        {
            var info = _meshToUiInfo[i];
            if(null != info && info.meshName == path)
            {
                index = i;
                info.Reset();
                break;
            }
        }

        // Only matches in slots 0 to 3 have later slots to move down.
        if(index < 0 || index > 3)
            return;
        for (var i = index; i < 4; ++i)
        {
            // A later slot is moved only if it holds a named mesh. Its old index becomes null, so
            // the last shifted slot ends up empty.
            if (null != _meshToUiInfo[i + 1] && _meshToUiInfo[i + 1].meshName != null)
            {
                _meshToUiInfo[i] = _meshToUiInfo[i + 1];
                _meshToUiInfo[i + 1] = null;
                moveList[i] = MoveDis;
            }
        }
    }
    /// <summary>
    /// Each call moves every pending slot 0.2 toward +x. Because slot i sits at 2.5 - i*interval,
    /// moving +2 lands a model that came from slot i+1 on slot i's default position.
    /// </summary>
    void MeshPosUpdate()
    {
        if (MoveDone) return;

        for (int j = 0; j < 5; j++)
	    {
            if (moveList[j] > 0)
            {
                Vector3 pos = _meshToUiInfo[j].postion;
                _meshToUiInfo[j].SetPostion(new Vector3(pos.x + 0.2f, pos.y, pos.z));
                moveList[j] -= 0.2f;                
            }
            
	    }

        // Float subtraction may leave an entry slightly above or below zero after ten steps, so
        // the test uses <= 0 rather than equality.
        if (moveList[0] <= 0f && moveList[1] <= 0f && moveList[2] <= 0f && moveList[3] <= 0f && moveList[4] <= 0f)
            MoveDone = true;
    }

    /// <summary>
    /// 主角界面传武将换装参数方法
    /// </summary>
    public void SetMaterial(ResMeshObj meshObj, string shaderName, string[] arr = null, MeshInfo info = null)
    {
        // Gives each direct child's SkinnedMeshRenderer a new material using shaderName; deeper
        // descendants are not touched.
        GameObject modelObj = meshObj._obj;

        Shader shader = Shader.Find(shaderName);
        // An unknown shader makes the whole call do nothing, which includes leaving originalColors
        // untouched.
        if (null == shader) return;

        // With a MeshInfo, the stored colours are rebuilt from scratch. Without one, the colours
        // saved by an earlier call are restored.
        if (null != info)
            meshObj.originalColors.Clear();

        for (int i = 0; i < modelObj.transform.childCount; ++i)
        {
            SkinnedMeshRenderer skinMeshRender = modelObj.transform.GetChild(i).gameObject.GetComponent<SkinnedMeshRenderer>();
            if (null != skinMeshRender)
            {
                // A new material is built for each renderer and assigned as its sharedMaterial,
                // replacing the previous one.
                Material mat = new Material(shader);

                //有shader方式需要加载原来贴图，否则无法正常显示
                if (null != skinMeshRender.sharedMaterial && null != skinMeshRender.sharedMaterial.mainTexture)
                {
                    mat.SetTexture("_MainTex", skinMeshRender.sharedMaterial.mainTexture);
                }
                
                if (null != arr)
                {
                    // arr is read in steps of three starting at index 0: a shader property name,
                    // then a texture path loaded immediately. The pvp call passes two entries, so
                    // the loop body runs once.
                    for (int j = 0; j < arr.Length; j += 3)
                    {
                        string name = arr[j];

                        ResTexture resTexture = Util.LoadTextureImmediate(arr[j + 1]);
                        if (null != resTexture && null != resTexture.texture)
                            mat.SetTexture(name, resTexture.texture);
                        else
                            ssLogger.Log("cant find texture " + name);
                    }
                }

                if (null != info)
                {
                    // The renderer's previous _Color is saved in child order before it is
                    // overridden by the MeshInfo colour and multiplier.
                    if(null != skinMeshRender.sharedMaterial)
                    {
                        Color secolor = skinMeshRender.sharedMaterial.GetColor("_Color");
                        meshObj.originalColors.Add(secolor);
                    }
                    
                    mat.SetColor("_Color", info.color);
                    mat.SetFloat("_MMultiplier", info.value);
                }
                else
                {
                    // Saved colours are consumed from the front in the same child order, so the
                    // restore matches only if the children are unchanged since they were saved.
                    if (meshObj.originalColors.Count > 0)
                    {
                        Color secolor = meshObj.originalColors[0];
                        mat.SetColor("_Color", secolor);
                        meshObj.originalColors.RemoveAt(0);
                    }
                    
                }

                skinMeshRender.sharedMaterial = mat;
            }
        }
    }


    /// <summary>
    /// 公会战英雄界面加载武将模型
    /// </summary>
    public void DrawGangHeroModel(UITexture modeltex, string modelpath, int index, float interval = 2.5f)
    {

        // index is already 0-based here, so only 0 to 2 are accepted.
        if (index > 2 || index < 0)
        {
            return;
        }

        if (null == _gangHeromeshToUiInfo)
        {
            _gangHeromeshToUiInfo = new MeshToUIInfo[3];
        }

        if (null == _gangHeromeshToUiInfo[index])
        {
            _gangHeromeshToUiInfo[index] = new MeshToUIInfo();
        }
        else
        {
            _gangHeromeshToUiInfo[index].Reset();
        }

        //可以销毁掉
        _gangHeromeshToUiInfo[index].Reset();
        // Each of the three slots has a fixed x at height 10: 3.5, 0.6 and -2.4.
        switch(index)
        {
            case 0:
                _gangHeromeshToUiInfo[index].postion = new Vector3(3.5f, 10f, 0);
                break;
            case 1:
                _gangHeromeshToUiInfo[index].postion = new Vector3(0.6f, 10f, 0);
                break;
            case 2:
                _gangHeromeshToUiInfo[index].postion = new Vector3(-2.4f, 10f, 0);
                break;
        }

        _gangHeromeshToUiInfo[index].rotation= Quaternion.Euler(Vector3.zero);
        _gangHeromeshToUiInfo[index].scale   = Vector3.one;
        _gangHeromeshToUiInfo[index].meshName= modelpath;
        _gangHeromeshToUiInfo[index].SetActive(true);

        // Same show/hide pattern as DrawModel. InitGangHeroCamera configures the camera only when
        // it first creates it.
        if (null == _gangMeshCam)
        {
            NGUITools.SetActive(modeltex.gameObject, false);
        }
        InitGangHeroCamera(modeltex.mainTexture as RenderTexture, modeltex.width / (float)modeltex.height);
        NGUITools.SetActive(modeltex.gameObject, true);
        Util.LoadMesh(_gangHeromeshToUiInfo[index], LoadGangHeroMeshRespond);
    }

    /// <summary>
    /// Sets up only a valid mesh, and then moves the guild camera under the loaded model's parent
    /// while keeping its world position.
    /// </summary>
    void LoadGangHeroMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        if(null == info || null == mesh)
            return;
        info.mesh = mesh;

        if(mesh.IsValid())
        {
            info.SetMesh(mesh);
            
            NGUITools.SetLayer(mesh._obj, LayerMask.NameToLayer("RenderTexture"));

            Animation anim = mesh._obj.GetComponentInChildren<Animation>();
            if(anim != null)
            {
                if (anim.GetClip("pose") != null)
                {
                    anim.Play("pose", PlayMode.StopAll);
                }
            }
            _gangMeshCam.transform.parent = mesh._obj.transform.parent;
        }
        
    }

    void InitGangHeroCamera(RenderTexture target, float aspect)
    {
        // Orthographic with size 1.9, placed at y 10.49, just above the slots' height of 10.
        if (null == _gangMeshCam)
        {
            _gangMeshCam = new GameObject();
            _gangMeshCam.name = "ModelCam";
            _gangMeshCam.transform.localPosition = new Vector3(0f, 10.49f, 2f);
            _gangMeshCam.transform.localRotation = Quaternion.Euler(0f, -180, 0);
            _gangMeshCam.transform.localScale = Vector3.one;

            _gangMeshCam.layer = LayerMask.NameToLayer("RenderTexture");

            Camera cam = _gangMeshCam.AddComponent<Camera>();
            cam.aspect = aspect;
            cam.targetTexture = target;
            cam.targetTexture.MarkRestoreExpected();
            cam.orthographic = true;
            cam.orthographicSize = 1.9f;
            cam.cullingMask = 1 << LayerMask.NameToLayer("RenderTexture");
            cam.fieldOfView = 25f;
            cam.nearClipPlane = 0.1f;
            cam.farClipPlane = 200f;
            cam.depth = 10;
            cam.clearFlags = CameraClearFlags.SolidColor;
            cam.backgroundColor = new Color(0, 0, 0, 0);
        }
    }

    /// <summary>
    /// Resets one slot but keeps the array and the camera, so the other slots keep rendering.
    /// </summary>
    public void ClearGangModelByIndex(int index)
    {
        if (null == _gangHeromeshToUiInfo)
        {
            return;
        }

        if (index < 0 || index > 2)
        {
            return;
        }
        
        if(_gangHeromeshToUiInfo[index] != null)
        {
            _gangHeromeshToUiInfo[index].Reset();
        }
    }
    public void ClearGangHeroModel()
    {
        // Clears all slots and nulls the array, which DrawGangHeroModel recreates; destroying the
        // camera makes the next draw rebuild it.
        if (null != _gangHeromeshToUiInfo)
        {
            foreach (MeshToUIInfo info in _gangHeromeshToUiInfo.Where(info => null != info))
            {
                info.Reset();
            }
            _gangHeromeshToUiInfo = null;
        }

        if (null != _gangMeshCam)
        {
            Object.Destroy(_gangMeshCam);
            _gangMeshCam = null;
        }
    }


    public void DrawModel_Conversation(UITexture modeltex, string modelpath, PlayAnimationFun fun,string animationName)
    {
        // A single conversation model is kept; a second call resets and reuses it.
        if (null == meshInfo_conversation)
            meshInfo_conversation = new MeshToUIInfo();
        else
            meshInfo_conversation.Reset();

        meshInfo_conversation.postion = new Vector3(0f, 510f, 0f);
        meshInfo_conversation.rotation = Quaternion.Euler(Vector3.zero);
        meshInfo_conversation.scale = new Vector3(1f, 1f, 1f);
        meshInfo_conversation.meshName = modelpath;

        if (null == cam_conversationObj)
        {
            NGUITools.SetActive(modeltex.gameObject, false);
        }
        InitCameraConversation(modeltex.mainTexture as RenderTexture, modeltex.width / (float)modeltex.height);
        NGUITools.SetActive(modeltex.gameObject, true);


        // The callback and clip name live in fields that hold only the latest call's values, so a
        // load that finishes late reports with whatever is stored at that moment.
        LoadEndFunc = fun;
        animationNameComversation = animationName;
        Util.LoadMesh(meshInfo_conversation, LoadConversationMeshRespond);
    }

    private PlayAnimationFun LoadEndFunc;
    private string animationNameComversation;
    /// <summary>
    /// The camera is perspective (orthographic is false), so the orthographicSize set here does not
    /// affect the view. It sits 17 units back at y 511.1, facing the model at y 510.
    /// </summary>
    void InitCameraConversation(RenderTexture target, float aspect)
    {
        if (null == cam_conversationObj)
        {
            cam_conversationObj = new GameObject();
            cam_conversationObj.name = "ModelCam_conversation";
            cam_conversationObj.transform.localPosition = new Vector3(0f, 511.1f, 17f);
            cam_conversationObj.transform.localRotation = Quaternion.Euler(0f, -180, 0);
            cam_conversationObj.transform.localScale = Vector3.one;

            cam_conversationObj.layer = LayerMask.NameToLayer("RenderTexture");

            Camera cam = cam_conversationObj.AddComponent<Camera>();
            cam.aspect = aspect;
            cam.targetTexture = target;
            cam.targetTexture.MarkRestoreExpected();
            cam.orthographic = false;
            cam.orthographicSize = 0.9f;
            cam.cullingMask = 1 << LayerMask.NameToLayer("RenderTexture");
            cam.fieldOfView = 25f;
            cam.nearClipPlane = 0.1f;
            cam.farClipPlane = 200f;
            cam.depth = 10;
            cam.clearFlags = CameraClearFlags.SolidColor;
            cam.backgroundColor = new Color(0, 0, 0, 0);
        }

    }

    public void ClearRenderModel_conversation()
    {
        // Also destroys meshlight_conversation, which is a public field that can be assigned from
        // outside.
        if (null != meshInfo_conversation)
        {
            meshInfo_conversation.Reset();
            meshInfo_conversation = null;
        }

        if (null != cam_conversationObj)
        {
            Object.Destroy(cam_conversationObj);
            cam_conversationObj = null;
        }

        if (null != meshlight_conversation)
        {
            Object.Destroy(meshlight_conversation);
            meshlight_conversation = null;
        }

    }


   

    //v2 展示用主角模型
    void LoadConversationMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        // When both info and mesh are present, LoadEndFunc runs even if the mesh is invalid, so
        // the dialogue step still continues. When either is null, the callback is skipped.
        if (null == info || null == mesh)
            return;
        info.mesh = mesh;

        if (mesh.IsValid())
        {

            NGUITools.SetLayer(mesh._obj, LayerMask.NameToLayer("RenderTexture"));
            info.SetMesh(mesh);

            Animation anim = mesh._obj.GetComponentInChildren<Animation>();
            if (anim != null)
            {
                if (anim.GetClip("idle") != null)
                {
                    anim.Play("idle", PlayMode.StopAll);
                }
            }

            if (cam_conversationObj != null) 
                cam_conversationObj.transform.parent = mesh._obj.transform.parent;


        }

        if (LoadEndFunc != null)
        {
            LoadEndFunc(animationNameComversation);//播放台词音频和气泡
        }
    }



    #region pvp diaplay model

    /// <summary>
    /// 英雄组队界面展示
    /// </summary>
    public void DrawModel_pvp(UITexture modeltex, string modelpath, int pos
        , Vector3 offset, float interval = 1.1f, float scale = 0.55f)
    {
        // pos is 1-based, so values 1 to 10 map to slots 0 to 9. This path loads through
        // ResManager directly instead of through a MeshToUIInfo.
        pos = pos - 1;
        if (pos > 9 || pos < 0)
        {

            return;
        }

        if (null == meshCam_pvp)
        {
            NGUITools.SetActive(modeltex.gameObject, false);
        }
        
        posList_pvp[pos] = modelpath;
        SingletonObj<ResManager>.Get().LoadResObject("mesh/" + modelpath, (bundle) =>
        {
            // Any object already in the slot is destroyed before the new one is stored, so
            // redrawing a slot does not leave an old model behind.
            if (meshList_pvp[pos] != null)
                Object.Destroy(meshList_pvp[pos]._obj);
            
            // A cached object from the bundle is reused if there is one; otherwise a new
            // ResMeshObj is built from the bundle.
            meshList_pvp[pos] = bundle.GetCachObj(modelpath) as ResMeshObj;
            if (null == meshList_pvp[pos])
            {
                meshList_pvp[pos] = new ResMeshObj(modelpath);
                meshList_pvp[pos].Init(bundle);
            }

            if (meshList_pvp[pos] != null)
            {
                NGUITools.SetLayer(meshList_pvp[pos]._obj, LayerMask.NameToLayer("RenderTexture"));
                // Slots step leftward from x = 0.67 at height 100, then the caller's offset is
                // added. For example, pos 2 with interval 1.1 and a zero offset gives x = 0.67 -
                // 1.1 = -0.43.
                meshList_pvp[pos]._obj.transform.localPosition = new Vector3(0.67f - pos * interval + offset.x,
                    100f + offset.y, 0 + offset.z);
                meshList_pvp[pos]._obj.transform.localScale = new Vector3(scale, scale, scale);
                meshList_pvp[pos]._obj.transform.localRotation = Quaternion.Euler(Vector3.zero);

                meshList_pvp[pos]._obj.SetActive(true);

                // Applies the hero show shader with one light texture and the model's MeshInfo
                // colour, which also records the old colours for a later restore.
                SingleObj<UIModelMgr>.Inst.SetMaterial(meshList_pvp[pos], "Hero/Hero_Show", new string[] { "_LightTex", "Light_01_1"}, meshList_pvp[pos]._obj.GetComponent<MeshInfo>());
                Animation anim = meshList_pvp[pos]._obj.GetComponentInChildren<Animation>();
                if (anim != null)
                {
                    if (anim.GetClip("idle") != null)
                    {
                        anim.Play("idle", PlayMode.StopAll);
                    }
                }
            }


            // The camera and light are created once, in the first load callback, under that
            // model's parent. Later slots reuse them.
            if (null == meshCam_pvp)
            {
                meshCam_pvp = new GameObject();
                meshCam_pvp.name = "ModelCam_pvp";
                meshCam_pvp.transform.parent = meshList_pvp[pos]._obj.transform.parent;;
                meshCam_pvp.transform.localPosition = new Vector3(0f, 100.8f, 1);
                meshCam_pvp.transform.localRotation = Quaternion.Euler(0f, -180, 0);
                meshCam_pvp.transform.localScale = Vector3.one;

                meshCam_pvp.layer = LayerMask.NameToLayer("RenderTexture");

                Camera cam = meshCam_pvp.AddComponent<Camera>();
                cam.aspect = modeltex.width / (float)modeltex.height;
                cam.targetTexture = modeltex.mainTexture as RenderTexture;
                cam.targetTexture.MarkRestoreExpected();
                cam.orthographic = true;
                cam.orthographicSize = 0.9f;
                cam.cullingMask = 1 << LayerMask.NameToLayer("RenderTexture");
                cam.fieldOfView = 25f;
                cam.nearClipPlane = 0.1f;
                cam.farClipPlane = 200f;
                cam.depth = 10;
                cam.clearFlags = CameraClearFlags.SolidColor;
                cam.backgroundColor = new Color(0, 0, 0, 0);
            }

            if (meshLight_pvp == null)
            {
                meshLight_pvp = new GameObject();
                meshLight_pvp.name = "ModelLight_pvp";
                meshLight_pvp.transform.parent = meshList_pvp[pos]._obj.transform.parent;;
                meshLight_pvp.transform.localRotation = Quaternion.Euler(0f, -180, 0);

                Light light = meshLight_pvp.AddComponent<Light>();
                light.cullingMask = 1 << LayerMask.NameToLayer("RenderTexture");
                light.type = LightType.Directional;
                light.intensity = 0.77f;
            }


            // The texture is re-shown only after a load completes, so it stays hidden between the
            // first draw and the first loaded model.
            NGUITools.SetActive(modeltex.gameObject, true); 

        }
        , true, ResType.Res_Bundle);

        
    }

    /// <summary>
    /// Clears the pvp select model.
    /// </summary>
    public void ClearPvpSelectModel()
    {
        // Releases each loaded model in slots 0 to 4 through ResManager, then destroys the shared
        // pvp light and camera so the next DrawModel_pvp rebuilds them.
        for (var i = 0; i < 5; ++i)
        {
            if (meshList_pvp[i] != null)
            {
                SingletonObj<ResManager>.Get().DestroyRes(meshList_pvp[i]);
                
                meshList_pvp[i] = null;
            }
            
        }

        if (meshLight_pvp != null)
        {
            Object.Destroy(meshLight_pvp);
            meshLight_pvp = null;
        }
        if (null != meshCam_pvp)
        {
            Object.Destroy(meshCam_pvp);
            meshCam_pvp = null;
        }
    }

    #endregion
    /// <summary>
    /// 英雄选中展示
    /// </summary>
    private ResMeshObj[] meshList_pvp = new ResMeshObj[10];
    private string[] posList_pvp = new string[10];
    /// <summary>
    /// Camera and light shared by every pvp slot; they are set only inside the DrawModel_pvp load
    /// callback and destroyed by ClearPvpSelectModel.
    /// </summary>
    private GameObject meshCam_pvp;
    private GameObject meshLight_pvp;
    private float moveDis_pvp = 1.1f;
}
