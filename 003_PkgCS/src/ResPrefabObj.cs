/*
 * Builds a configured, inactive copy of a prefab from a bundle. It loads the GameObject,
 * instantiates it, then reads a companion text asset named resName+"_byte" as JSON listing scripts
 * by node path with their field values, and applies them by reflection. ProcessPrefabInfo makes
 * two passes: the first adds or finds components and sets plain values plus special references
 * (GameObject, atlas, texture, font, popup list). The second sets component references between
 * nodes, so every component already exists when a reference is resolved. Type names go through a
 * static name-to-Type cache with an assembly-search fallback, and atlases and textures loaded for
 * fields are handed back to ResManager on dispose.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using LitJson;
using UnityEngine;

public class ResPrefabObj:ResObj
{
	/// <summary>
	/// The instantiated copy owned by this object; it is destroyed in DisposeManaged, not the
	/// bundle's prefab.
	/// </summary>
	private GameObject _obj;
	
	public GameObject resObj {
		get {
			return _obj;
		}
	}
	
	
	
	/// <summary>
	/// Raw JSON text read from the "_byte" asset, kept after parsing.
	/// </summary>
	private string _prefabInfo;
	
	public string prefabInfo {
		get {
			return _prefabInfo;
		}
	}
	
	
	
	/// <summary>
	/// Atlases loaded by SetAtlasRef and SetPopListRef, with one entry per field set; each entry
	/// gets its own DestroyRes call on dispose.
	/// </summary>
	private List<ResAtlas> usedAtlas = new List<ResAtlas>();
	//记录作为引用的Texture
	private List<ResTexture> usedTextures = new List<ResTexture>();
	
	
	public ResPrefabObj(string name):base(name,ResType.Res_Bundle)
	{
		_obj = null;
		usedAtlas .Clear();
		usedTextures .Clear();
	}
	#region 类型注册
	
	/// <summary>
	/// Static, so it is shared by all instances and filled once per process; keys are
	/// Type.ToString(), the full name, e.g. "UnityEngine.Transform".
	/// </summary>
	static Dictionary<string,Type> referenceTypes;
	
/// <summary>
/// Must run before any GetScriptType call, since RegisterReferenceType indexes referenceTypes
/// directly and would fail on a null dictionary.
/// </summary>
private void InitReferenceTypesDic()
	{
		if(null == referenceTypes)
		{
			referenceTypes = new Dictionary<string, Type>();
			
			RegisterReferenceType(typeof(UIPanel));
			RegisterReferenceType(typeof(UIButton));
			RegisterReferenceType( typeof(UIEventListener));
			RegisterReferenceType( typeof(UIToggle));
			RegisterReferenceType( typeof(UIGrid));
			RegisterReferenceType( typeof(UIInput));
			RegisterReferenceType( typeof(TweenAlpha));
			RegisterReferenceType( typeof(TweenColor));
			RegisterReferenceType( typeof(TweenScale));
			RegisterReferenceType( typeof(TweenRotation));
			RegisterReferenceType(typeof(UIButtonScale));
			RegisterReferenceType(typeof(UIScrollView));
			RegisterReferenceType( typeof(UIDragScrollView));
			RegisterReferenceType( typeof(UIPlaySound));
			
			RegisterReferenceType( typeof(Transform));
			
			RegisterReferenceType( typeof(UITexture));
			RegisterReferenceType( typeof(UISprite));
			
			RegisterReferenceType( typeof(UILabel));
			
			RegisterReferenceType( typeof(GameObject));
			
			RegisterReferenceType( typeof(Texture));
			
			RegisterReferenceType( typeof(UIAtlas));
			
			RegisterReferenceType(typeof(UISlider));
			RegisterReferenceType(typeof(UIProgressBar));
			RegisterReferenceType(typeof(UIWidget));
			
			RegisterReferenceType(typeof(Font));
		}
	}
	private void RegisterReferenceType(Type type)
	{
		// The guard is needed because GetScriptType registers types found at runtime, and
		// Dictionary.Add throws on a duplicate key.
		if(!referenceTypes.ContainsKey(type.ToString()))
			referenceTypes.Add(type.ToString(), type);
	}
	
	/// <summary>
	/// Returns null both when the cache is not built yet and when the name is unknown, so callers
	/// fall back to the assembly search.
	/// </summary>
	private Type GetRegistedReferenceType(string typename)
	{
		if(null == referenceTypes)
			return null;
		else if(referenceTypes.ContainsKey(typename))
			return referenceTypes[typename];
		return null;
	}
	
	
	#endregion
	
	public override void Init (ResBundle rb)
	{
		base.Init (rb);
		
		InitReferenceTypesDic();
		
		if(null != rb && null != rb.GetBundle())
		{
			// This load only checks that the prefab exists; the copy is made from a second Load
			// below.
			UnityEngine.Object o=rb.GetBundle().Load(resName,typeof(GameObject));
			if(null!=o)
			{
				#region 解析     读取对象
				
				// A missing text asset, bad JSON or reflection error lands in the catch and is
				// logged, leaving _obj null or only partly configured.
				try {
					TextAsset ta = rb.GetBundle().Load(resName+"_byte") as TextAsset;
					
					_prefabInfo = ta.text;
					
					PrefabInfos prefabinfo =  JsonMapper.ToObject<PrefabInfos>(_prefabInfo);
					
					
					_obj = GameObject.Instantiate(rb.GetBundle().Load(resName,typeof(GameObject))) as GameObject;
					
					
					
					if(null!=_obj)
					{
						
						_obj.name = resName;
						// The copy stays inactive until a user activates it; ResetRes returns it
						// to this state.
						_obj.SetActive(false);
						
						ProcessPrefabInfo(prefabinfo);
						
					}
					
				} catch (Exception e) {
					Debug.LogError(rb.bundleName + " error load "+e);
				}
				#endregion
			}
			
			// Runs whenever the bundle is present, even if the prefab failed to load.
			InitFinish();
		}
		// Logs both a missing bundle and a failed load.
		if(null == _obj)
		{
			ssLogger.LogError("Error ResPrefabObj Init " + resName);
		}
	}
	
	
	
	/// <summary>
	/// Destroys the copy, then releases every recorded atlas and texture; the lists are cleared so
	/// a repeat call releases nothing twice.
	/// </summary>
	protected override void DisposeManaged ()
	{
		if(null!=_obj)
			GameObject.DestroyImmediate(_obj);
		
		foreach(var atlas in usedAtlas)
		{
			
			SingletonObj<ResManager>.Get().DestroyRes(atlas);
		}
		
		foreach(var texture in usedTextures)
		{
			SingletonObj<ResManager>.Get().DestroyRes(texture);
		}
		
		usedAtlas.Clear();
		usedTextures.Clear();
	}
	
	public override void ResetRes ()
	{
		if (null != _obj)
			_obj.SetActive(false);
	}
	#region 处理脚本信息
	
	/// <summary>
	/// Order matters: all ImportScript calls finish before any SetScriptReference, so a reference
	/// to a component added later in the list still finds it.
	/// </summary>
	private void ProcessPrefabInfo(PrefabInfos prefabinfos)
	{
		if(null!=resObj)
		{
			
			foreach(var scriptinfo in prefabinfos.scriptInfos)
			{
				ImportScript(scriptinfo);
			}
			
			foreach(var scriptinfo in prefabinfos.scriptInfos)
			{
				SetScriptReference(scriptinfo);
			}
		}
	}
	
	/// <summary>
	/// For each field of a resolvable type with a value other than "null" whose type is UIAtlas,
	/// loads resources named by the value and passes each straight to ResManager.DestroyRes with
	/// false.
	/// </summary>
	private void PreCacheScript(PrefabInfos prefabinfos)
	{
		
		foreach(var scriptinfo in prefabinfos.scriptInfos)
		{
			
			foreach(var fieldinfo in scriptinfo.fieldinfos)
			{
				Type type =  GetScriptType( fieldinfo.type);
				
				if(null == type)
					continue;
				// The export writes the literal string "null" for unset fields.
				if("null" == fieldinfo.value)
				{
					continue;
				}
				if(type == typeof(UIAtlas))
				{
					ResAtlas atlas = Util.LoadAtlasImmediate(fieldinfo.value);
					SingletonObj<ResManager>.Get().DestroyRes( atlas,false);
				}
				
				if(type == typeof(UIAtlas))
				{
					ResTexture texture =Util.LoadTextureImmediate(fieldinfo.value);
					SingletonObj<ResManager>.Get().DestroyRes( texture,false);
				}
				
				
			}
		}
	}
	
	/// <summary>
	/// Resolution order: the literal "null" gives null, then the cache, then the executing
	/// assembly, then each referenced assembly in turn, with the first match winning; a type found
	/// by search is cached.
	/// </summary>
	private Type GetScriptType(string scriptname)
	{
		if("null" == scriptname)
			return null;
		Type type =  GetRegistedReferenceType(scriptname);
		if(null == type)
		{
			//try to find assembly
			
			try {
				Assembly assembly1= Assembly.GetExecutingAssembly();
				
				type = assembly1.GetType(scriptname);
				
				if(null == type)
				{
					
					//Unity 脚本
					
					AssemblyName[] assemblyNames =  assembly1.GetReferencedAssemblies();
					
					foreach(var assemblyName in assemblyNames)
					{
						// Any exception from loading an assembly ends the search, is logged, and
						// leaves type at whatever was found so far.
						Assembly _assembly =  Assembly.Load(assemblyName);
						if(null!= _assembly)
						{
					
							type =_assembly.GetType(scriptname);
							if(null!=type)
								break;
						}					
						
					}
				}								
				if(null!=type)
					RegisterReferenceType(type);
				
			} catch (Exception ex) {
				//Can't find type
				Util.Log(ex.ToString());
			}
			
			
			
		}
		
		return type;
	}
	
	
	/// <summary>
	/// The lookup always starts from resObj and drops the first path segment, which names the root:
	/// "Root/Panel/Btn" looks up "Panel/Btn", and "Root" returns resObj.transform.
	/// </summary>
	private Transform GetNodeByPath(Transform root,string path)
	{
		Transform node = null;
		int pos = path.IndexOf('/');
		
		if(pos>=0)
			node = Util.Get<Transform>(resObj,path.Substring(pos+1));
		else
			node = resObj.transform;
		return node;
	}
	/// <summary>
	/// 创建对象并赋值，不设置引用
	/// </summary>
	/// <param name="scriptinfo">
	/// A <see cref="ExportScriptInfo"/>
	/// </param>
	private bool ImportScript(ExportScriptInfo scriptinfo)
	{
		bool res = false;
		if(null == resObj)
			return res;
		Transform node = GetNodeByPath(resObj.transform,scriptinfo.objectPath);
		if(null ==node)
			return res;
		Type type = GetScriptType(scriptinfo.scriptName);
		if(null == type)
			return res;
		
		Component component =null;
		if(scriptinfo.addScript)
			component = node.gameObject.AddComponent(type);
		else
			component = node.gameObject.GetComponent(type);
		
		res= SetFiledInfosValue(component,scriptinfo,type);
		return res;
		
		
	}
	
	/// <summary>
	/// 设置组件中的引用类型
	/// </summary>
	/// <param name="scriptinfo">
	/// A <see cref="ExportScriptInfo"/>
	/// </param>
	private bool SetScriptReference(ExportScriptInfo scriptinfo)
	{
		bool res = false;
	if(null == resObj)
			return res;
		
		Transform objtrans = GetNodeByPath(resObj.transform,scriptinfo.objectPath);
		if(null ==objtrans)
			return res;
		
		Type type = GetScriptType(scriptinfo.scriptName);
		if(null == type)
			return res;
		
		Component component = objtrans.gameObject.GetComponent(type);


		if(null!=component)
			res =  SetFiledInfosReference(component,scriptinfo,type);
		
		return res;
	}
	
	
	
	/// <summary>
	/// Handles only fields marked reference and skips non-array special types, which the value pass
	/// already set; returns true if any field with a matching public field was processed.
	/// </summary>
	private bool SetFiledInfosReference(Component script,ExportScriptInfo scirptinfo,Type type)
	{
		bool res = false;
		if(null == script)
			return res;
		
		
		
		foreach(var info in scirptinfo.fieldinfos)
		{
			Type ftype = GetScriptType( info.type);
			if(null == ftype)
				continue;
			if("null" == info.value)
			{
				continue;
			}
			
			// Type.GetField(string) finds only public fields, so data for non-public fields is
			// skipped.
			FieldInfo fieldinfo = type.GetField(info.name);
			
			
			if (!info.array && NeedSpecialProcess(ftype))//如果是数组，所有组件都是引用
				continue;
			
			if(null == fieldinfo)
				continue;
			res= true;
			if(info.array)
			{
				if (info.reference)
					SetArrayRefenceValue(script,fieldinfo,ftype,info.value);
			}
			else
			{
				if(info.reference)
					SetRefrenceValue(script,fieldinfo,ftype,info.value);
			}
			
			
		}
		return res;
	}
	
	/// <summary>
	/// First pass: non-array special types go to their callback even when fieldinfo is null, and
	/// other non-reference fields get converted values; returns true if anything was set.
	/// </summary>
	private bool SetFiledInfosValue(Component script,ExportScriptInfo scirptinfo,Type type)
	{
		bool res = false;
		if(null == script)
			return res;
		
		
		
		foreach(var info in scirptinfo.fieldinfos)
		{
			Type ftype = GetScriptType( info.type);
			if(null == ftype)
				continue;
			if("null" == info.value)
			{
				continue;
			}
			
			FieldInfo fieldinfo = type.GetField(info.name);
			
			
			
			if (!info.array && NeedSpecialProcess(ftype))//如果是数组，所有组件都是引用
			{
				// fieldinfo may be null here; SetGameObjectRef checks for null, and the other
				// callbacks do not use it.
				SetReferenceFileInfoSpe(ftype,fieldinfo,script,info.value);
				res = true;
			}
			else
			{
				
				if(ftype == typeof(UIItemGrid))
					ssLogger.Log("type for debug");
				if(null == fieldinfo)
					continue;
				res= true;
				if(info.array)
				{
					if (!info.reference)
						SetArrayValue(script,fieldinfo,ftype,info.value);
				}
				else
				{
					if(!info.reference)
						SetValue(script,fieldinfo,ftype,info.value);
				}
			}
			
		}
		return res;
	}
	
	/// <summary>
	/// value is a node path; the field gets that node's component of the field type, or the node's
	/// Transform when it has none.
	/// </summary>
	private void SetRefrenceValue(Component script,FieldInfo fieldinfo,Type type,string value)
	{
		Transform node = GetNodeByPath(resObj.transform,value);
		
		if(null != node)
		{
			Component component =  node.GetComponent(type);
			if(null != component)
				fieldinfo.SetValue(script, component);
			else
			{
				fieldinfo.SetValue(script, node);
			}
				
		}
	}
	
	/// <summary>
	/// Vector3 goes through SetSpecialValue; other types use Convert.ChangeType, e.g. "12" to int
	/// gives 12. A failure is logged and the field is left as it was.
	/// </summary>
	private void SetValue(Component script,FieldInfo fieldinfo,Type type,string value)
	{
		
		try {
			if(! SetSpecialValue(type,script ,fieldinfo, value))
			{
			object v = Convert.ChangeType(value, type);
			fieldinfo.SetValue(script, v);
			}
		} catch (Exception ex) {
			
		
			 Debug.LogError(script.ToString()+" have special type  need to process "+type.ToString()+"--"+ex);
		}
	}
	
	/// <summary>
	/// value is a comma-separated list of paths, e.g. "Root/A,Root/B" gives two elements;
	/// unresolved paths leave null entries. GameObject is handled apart because it is not a
	/// component.
	/// </summary>
	private void SetArrayRefenceValue(Component script,FieldInfo fieldinfo,Type type,string value)
	{
		string[] strs = value.Split(',');
		Array array = Array.CreateInstance(type,strs.Length);
		
		for(int i = 0;i<strs.Length;i++)
		{
			Transform node = GetNodeByPath(resObj.transform,strs[i]);
			if(null != node)
			{
				if(type == typeof(GameObject) && node != null )//目标可能是具体的proto 
				{
					array.SetValue(node.gameObject,i);
				}
				else
				{
				object c = node.GetComponent(type);
				array.SetValue(c,i);
				}
			}
			
		}
		
		fieldinfo.SetValue(script, array);
	}
	
	private void SetArrayValue(Component script,FieldInfo fieldinfo,Type type,string value)
	{
		// An empty value leaves the field unchanged rather than assigning an empty array.
		if (value == "")
			return;
		string[] strs = value.Split(',');
		// Vector3 arrays are flattened triples: "1,2,3,4,5,6" gives (1,2,3) and (4,5,6); by
		// integer division, a trailing one or two numbers are dropped.
		if(type == typeof(Vector3))
		{
			Array v3array = Array.CreateInstance(type,strs.Length/3);
			for(int i = 0;i<strs.Length/3;i++)
				v3array.SetValue(new Vector3(float.Parse(strs[i*3]),float.Parse(strs[i*3+1]),float.Parse(strs[i*3+2])),i);
			fieldinfo.SetValue(script, v3array);
			return;
		}
		Array array = Array.CreateInstance(type,strs.Length);
		for(int i = 0;i<strs.Length;i++)
		{
			if(!SetSpecialValue(type,script ,fieldinfo, strs[i]))
			{
			
			object c = Convert.ChangeType(strs[i], type);
			array.SetValue(c,i);
			}
		}
		
		fieldinfo.SetValue(script, array);
	}
	
	/// <summary>
	/// Only Vector3 is handled here, parsing "x,y,z" with float.Parse in the current culture; every
	/// other type returns false so the caller converts it.
	/// </summary>
	private bool SetSpecialValue(Type type,Component script,FieldInfo fieldinfo,string value)
	{
		bool res = false;
   	if(type == typeof(Vector3))
		{
					
			//特殊类型处理
			
			string[] strs = value.Split(',');
			Vector3 v3 = new Vector3(float.Parse(strs[0]),float.Parse(strs[1]),float.Parse(strs[2]));
			fieldinfo.SetValue(script, v3);
			res = true;
			
		}
		if(type == typeof(TowerCard))
		{
			ssLogger.Log(value);
		}
		return res;
	}
    #endregion
    #region 引用类型的设置
	/// <summary>
	/// True when the type has a callback in referenceTypeCallbacks; builds that table on first use.
	/// </summary>
	private bool NeedSpecialProcess(Type type)
	{
		bool spe = false;
		InitReferenceSetValueDic();
		if(referenceTypeCallbacks.ContainsKey(type))
			spe = true;
		
		return spe;
	}
	
	
	
	private bool SetReferenceFileInfoSpe(Type type,FieldInfo fieldinfo, Component script,string value)
	{
		bool res = false;
		InitReferenceSetValueDic();
		if(referenceTypeCallbacks.ContainsKey(type))
		{
			referenceTypeCallbacks[type](fieldinfo, script, value);
			
			res = true;
		}
			
			
		return res;
	}
	/// <summary>
	/// Per instance, not static, because each delegate is bound to this instance's methods and
	/// writes into its usedAtlas and usedTextures.
	/// </summary>
	Dictionary<Type,SetFieldValueSpe> referenceTypeCallbacks;
	public delegate bool SetFieldValueSpe(FieldInfo fieldinfo, Component script,string value);

	
	private void InitReferenceSetValueDic()
	{
		if(null == referenceTypeCallbacks)
		{
			referenceTypeCallbacks = new Dictionary<Type, SetFieldValueSpe>();
		
			referenceTypeCallbacks.Add(typeof(GameObject),new SetFieldValueSpe(SetGameObjectRef));
			referenceTypeCallbacks.Add(typeof(UIAtlas),new SetFieldValueSpe(SetAtlasRef));
			referenceTypeCallbacks.Add(typeof(Texture2D),new SetFieldValueSpe(SetTextureRef));
			referenceTypeCallbacks.Add(typeof(Texture),new SetFieldValueSpe(SetTextureRef));
			referenceTypeCallbacks.Add(typeof(Font),new SetFieldValueSpe(SetFontRef));
			referenceTypeCallbacks.Add(typeof(UIPopupList),new SetFieldValueSpe(SetPopListRef));

	}
	}
	 /// <summary>
	 /// Timing counters accumulated by SetAtlasRef: each adds elapsed real time since the start of
	 /// that call.
	 /// </summary>
	 int fieldCount = 0;
	 float filedSetTime = 0f;
	 float filedSetTime1 = 0f;
	 float filedSetTime2 = 0f;
	 float filedSetTime3 = 0f;

	/// <summary>
	/// Static snapshot of the Font objects loaded at first use; it is never refreshed and stays
	/// null if none exist.
	/// </summary>
	static Font[] fonts = null;
	private void InitFonts()
	{
		if(fonts == null)
		{
			UnityEngine.Object[] objs = Resources.FindObjectsOfTypeAll(typeof(Font));
			if(objs.Length > 0)//Linq似乎使不了
			{
				fonts = new Font[objs.Length];
				for(int i = 0;i<objs.Length;++i)
				{
					fonts[i] = objs[i] as Font;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Sets the field to the GameObject of the node at the path value.
	/// </summary>
	private bool SetGameObjectRef(FieldInfo fieldinfo,Component script,string value)
	{
		Transform node = GetNodeByPath( resObj.transform,value);
		
		if(null != fieldinfo)
			fieldinfo.SetValue(script,node.gameObject);
		
		return true;
	}
	
	
	
	/// <summary>
	/// Applies only when the script is a UISprite; the loaded atlas is recorded for release on
	/// dispose.
	/// </summary>
	private bool SetAtlasRef(FieldInfo fieldinfo, Component script,string value)
	{
		fieldCount++;
		float time = Time.realtimeSinceStartup;
		UISprite uisprite = script as UISprite;
		
		filedSetTime += (Time.realtimeSinceStartup - time);
		
		ResAtlas atlas =  Util.LoadAtlasImmediate(value);
		filedSetTime1+= (Time.realtimeSinceStartup - time);
		
		
		if(null!=atlas && null != uisprite)
		{
			
			uisprite.atlas = atlas.atlas;
			
			usedAtlas.Add(atlas);
		}
		filedSetTime2+=(Time.realtimeSinceStartup - time);
		return true;
	}
	
	
	/// <summary>
	/// Sets the popup list's atlas from the value and both of its fonts to the first loaded font,
	/// and records the atlas.
	/// </summary>
	private bool SetPopListRef(FieldInfo fieldinfo , Component script,string value)
	{
		InitFonts();
		
		UIPopupList popList = script as UIPopupList;
		
		ResAtlas atlas =  Util.LoadAtlasImmediate(value);
		
		if(null!=atlas && null != popList)
		{
			
			popList.atlas = atlas.atlas;
			popList.ambigiousFont = fonts[0];
			popList.trueTypeFont = fonts[0];
			usedAtlas.Add(atlas);
		}
		return true;
	}
	
	/// <summary>
	/// Sets a UITexture's mainTexture from the texture named by value and records the result in
	/// usedTextures.
	/// </summary>
	private bool SetTextureRef(FieldInfo fieldinfo, Component script,string value)
	{
		UITexture uitexture = script as UITexture;
		ResTexture texture =  Util.LoadTextureImmediate(value);
		if(null!=texture && null != uitexture)
		{
			uitexture.mainTexture = texture.texture;
		}
		else
		{
			ssLogger.Log("cant find texture "+value);
		}
		
		usedTextures.Add(texture);
		return true;
	}
	
	/// <summary>
	/// Defaults the label to the first loaded font, then switches to the font whose name equals
	/// value, e.g. "Arial" picks a loaded font named Arial.
	/// </summary>
	private bool SetFontRef(FieldInfo fieldinfo, Component script,string value)
	{
			InitFonts();
		
		UILabel label = script as UILabel;
		if(null != label)
		{
			label.ambigiousFont = fonts[0];
			foreach(var font in fonts)
			{
				if(font.name == value)
				{
					label.ambigiousFont = font;
					break;
				}
			
			}
		
		}
		return true;
	}
	
	#endregion
}
