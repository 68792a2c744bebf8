/*
 * Gives every renderer under this object its own copy of its material and shifts the copy's render
 * queue by m_rendeQueueOffset. Start swaps the materials once, LateUpdate applies the offset again
 * whenever the field changes, and OnDestroy destroys the copies.
 */
using UnityEngine;
using System.Collections;

public class RenderQueueModifier : MonoBehaviour {

	public int m_rendeQueueOffset = 1;
	/// <summary>
	/// Starts at 0, so the default offset of 1 differs on the first LateUpdate and gets applied; a
	/// copy with an original queue of 3000 becomes 3001.
	/// </summary>
	private int m_lastRendeQueueOffset = 0;
	/// <summary>
	/// Maps each original material to a MaterialRQInfo that holds its copy and the copy's queue
	/// before any offset, so renderers sharing a material share one copy.
	/// </summary>
	private Hashtable m_alternativeMaterials;

	// Use this for initialization
	void Start () {
		ReplaceMaterials();
	}
	
	void OnDestroy()
	{
		if (m_alternativeMaterials != null)
		{
			foreach (DictionaryEntry de in m_alternativeMaterials)
			{
				MaterialRQInfo info = de.Value as MaterialRQInfo;
				NGUITools.Destroy(info.mMat);
			}
			m_alternativeMaterials.Clear();
		}
	}

	void LateUpdate()
	{
		if (m_alternativeMaterials != null && m_lastRendeQueueOffset != m_rendeQueueOffset)
		{
			foreach (DictionaryEntry de in m_alternativeMaterials)
			{
				MaterialRQInfo info = de.Value as MaterialRQInfo;
				info.mMat.renderQueue = info.mOriginRQ + m_rendeQueueOffset;
			}
			m_lastRendeQueueOffset = m_rendeQueueOffset;
		}
	}

	void ReplaceMaterials()
	{
		Renderer[] renderers = GetComponentsInChildren<Renderer>();
		for (int i = 0; i < renderers.Length; ++i)
		{
			Renderer rend = renderers[i];
			rend.sharedMaterial = GetAlternativeMaterialRQInfo(rend.sharedMaterial).mMat;
		}
	}

	MaterialRQInfo GetAlternativeMaterialRQInfo(Material originalMat)
	{
		if (m_alternativeMaterials == null)
		{
			m_alternativeMaterials = new Hashtable();
		}
		
		if (!m_alternativeMaterials.ContainsKey(originalMat))
		{
			Material newMat = new Material(originalMat);
			newMat.name = originalMat.name + "(Alternative)";
			
			MaterialRQInfo newInfo = new MaterialRQInfo();
			newInfo.mMat = newMat;
			// The unshifted queue is kept so each offset is added to it rather than stacked on
			// earlier offsets.
			newInfo.mOriginRQ = newMat.renderQueue;
			m_alternativeMaterials[originalMat] = newInfo; 			
		}
		
		return m_alternativeMaterials[originalMat] as MaterialRQInfo;
	}

	class MaterialRQInfo
	{
		public Material mMat;
		public int mOriginRQ;
	}
}
