/*
 * Keeps the materials of this object's particle systems, meshes or both a set number of
 * render-queue steps in front of or behind a target NGUI widget's draw call. RefreahLayer collects
 * the renderers at Start and in ResetRenderQueue. FixedUpdate recomputes the wanted queue and
 * writes it only when it differs from the cached one. Setting Target or calling RefreshRenderQueue
 * zeroes that cache, so the next FixedUpdate writes the queue again.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetRenderQueue : MonoBehaviour 
{
    public enum RenderOrder
    {
        FRONT = 0,
        BACK = 1,
    }

    public enum RenderType
    {
        PARTICLES = 1, 
        MESHES = 2, 
        /// <summary>
        /// Flag value 3, so both bit tests in FixedUpdate pass.
        /// </summary>
        MESHES_AND_PARTICLES = PARTICLES | MESHES,
    }

    public RenderOrder m_order = RenderOrder.FRONT;
    public RenderType m_type = RenderType.PARTICLES;
    // range+layernum
    public int m_layerNum = 1;

    public UIWidget m_target;
	public UIWidget Target
	{
		set
		{
			m_target = value;
			_lastQueue = 0;
		}

		get
		{
			return m_target;
		}
	}

    List<ParticleSystem> ps = new List<ParticleSystem>();
    List<MeshFilter> meshes = new List<MeshFilter>();

    void RefreahLayer()
    {
        ps.Clear();
        meshes.Clear();

        ParticleSystem[] pList = GetComponentsInChildren<ParticleSystem>();
        ParticleSystem myps = GetComponent<ParticleSystem>();
        if (myps != null)
        {
            ps.Add(myps);
        }
        if (pList != null)
        {
            foreach (ParticleSystem p in pList)
            {
                ps.Add(p);
            }
        }

        MeshFilter[] mList = GetComponentsInChildren<MeshFilter>();
        MeshFilter my = GetComponent<MeshFilter>();
        if (my != null)
        {
            meshes.Add(my);
        }

        if (mList != null)
        {
            foreach (MeshFilter m in mList)
            {
                meshes.Add(m);
            }
        }
    }
	
	void Start () {
        RefreahLayer();
	}

    int _lastQueue = 0;
	
	void OnEnable () 
    {
		RefreshRenderQueue();
	}
    public void ResetRenderQueue()
    {
        RefreshRenderQueue();
        RefreahLayer();
    }

    public void RefreshRenderQueue()
    {
        _lastQueue = 0;
    }
	
	void FixedUpdate () {
        if (m_target == null || m_target.drawCall == null) return;
		
		int order = m_target.drawCall.renderQueue;
		// Example: a draw call queue of 3000 with m_layerNum 1 gives 3001 for FRONT and 2999 for
		// BACK.
		order += (m_order == RenderOrder.FRONT) ? m_layerNum : -m_layerNum;
        // The cache keeps renderers from being rewritten every step. A cached value of zero never
        // equals a real queue, so it forces a write.
        if (_lastQueue == order) return;
        _lastQueue = order;

        // if particles[] 
        if ((RenderType.PARTICLES & m_type) != 0)
        {
            foreach (ParticleSystem p in ps)
            {
                var re = p.GetComponent<Renderer>();
                re.material.renderQueue = _lastQueue;
            }
        }

        // if meshes[]
        if ((RenderType.MESHES & m_type) != 0)
        {
            foreach (MeshFilter m in meshes)
            {
                var re = m.GetComponent<Renderer>();
                re.material.renderQueue = _lastQueue;
            }
        }
	}
}
