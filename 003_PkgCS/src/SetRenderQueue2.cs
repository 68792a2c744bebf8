/*
 * Keeps the particle and mesh renderers under this object drawn just in front of or behind an NGUI
 * widget. It copies the widget's draw-call render queue, offset by m_layerNum, into their
 * materials. Start caches the components, and FixedUpdate reapplies the queue only when the
 * computed value changes. RefreshRenderQueue and the Target setter force a reapply.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetRenderQueue2 : MonoBehaviour
{
    public enum RenderType
    {
        PARTICLES = 1 << 0,
        MESHES = 1 << 1,
        MESHES_AND_PARTICLES = (PARTICLES | MESHES),
    }

    public enum RenderOrder
    {
        FRONT, BACK,
    }

    public RenderOrder m_order = RenderOrder.FRONT;
    public RenderType m_type = RenderType.PARTICLES;

    public UIWidget m_target;

    public UIWidget Target
    {
        get { return m_target; }
        set { m_target = value; _lastQueue = 0; }
    }
    public int m_layerNum = 1;

    private int _lastQueue = 0;
    private List<ParticleSystem> ps = new List<ParticleSystem>();
    private List<MeshFilter> meshes = new List<MeshFilter>();

    private void RefreahLayer()
    {
        ps.Clear();
        meshes.Clear();
        // These lists are filled once in Start, so components added later are picked up only
        // through ResetRenderQueue.
        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>();
        ParticleSystem particle = GetComponent<ParticleSystem>();
        if (particle != null)
        {
            ps.Add(particle);
        }
        if (particles != null)
        {
            foreach (ParticleSystem comp in particles)
            {
                ps.Add(comp);
            }
        }
        MeshFilter[] renderers = GetComponentsInChildren<MeshFilter>();
        MeshFilter render = GetComponent<MeshFilter>();
        if (render != null)
        {
            meshes.Add(render);
        }
        if (renderers != null)
        {
            foreach (MeshFilter comp in renderers)
            {
                meshes.Add(comp);
            }
        }

    }
    void Start()
    {
        RefreahLayer();
    }

    void OnEnable()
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
        // Zero forces the next FixedUpdate to reapply, unless the computed queue is itself 0.
        _lastQueue = 0;
    }
    void FixedUpdate()
    {
        if (m_target == null || m_target.drawCall == null)
        {
            return;
        }
        int queueOffset = m_target.drawCall.renderQueue;
        // A draw call at 3000 with m_layerNum 1 gives 3001 for FRONT and 2999 for BACK.
        queueOffset += (m_order == RenderOrder.FRONT ? m_layerNum : -m_layerNum);

        if (!(_lastQueue == queueOffset))
        {
            _lastQueue = queueOffset;

            if ((m_type & RenderType.PARTICLES) != 0)
            {
                foreach (var particle in ps)
                {
                    Renderer render = particle.GetComponent<Renderer>();
                    // Renderer.material gives each renderer its own material instance, so the
                    // shared material asset keeps its queue.
                    render.material.renderQueue = _lastQueue;
                }
            }

            if ((m_type & RenderType.MESHES) != 0)
            {
                foreach (var mesh in meshes)
                {
                    Renderer render = mesh.GetComponent<Renderer>();
                    render.material.renderQueue = _lastQueue;
                }
            }
        }
    }
}
