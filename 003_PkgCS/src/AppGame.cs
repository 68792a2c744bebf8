using System.Collections.Generic;
using Assets.Scripts.Common;
using UnityEngine;

/// <summary>
/// Reads the pointer every frame and hands its events to listeners registered by type and layer
/// (see InputLayerJ2). The pointer is the mouse, a single finger, so no pinch (scroll) events arise.
/// fingers and preFingers are this frame's and last frame's finger positions, MoveDelta the drag
/// since last frame and MoveSpeed that drag per second.
/// </summary>
public class AppGame : MonoSingleton<AppGame>
{
    // Pointer travel, in pixels, beyond which a press counts as a drag rather than a click.
    private const float ClickSlop = 10f;

    public Vector2[] fingers = new Vector2[0];
    public Vector2[] preFingers = new Vector2[0];
    public Vector2 mousePos;
    public Vector2 MoveDelta;
    public Vector2 MoveSpeed;

    private readonly Dictionary<InputTypeJ2, List<InputCallback>[]> m_listeners = new Dictionary<InputTypeJ2, List<InputCallback>[]>();
    private bool m_pressed;
    private bool m_moved;
    private Vector2 m_pressPos;

    public void RegisterEventListener(InputTypeJ2 type, InputLayerJ2 layer, InputCallback callback)
    {
        List<InputCallback> list = GetListeners(type)[(int)layer];
        if (!list.Contains(callback))
            list.Add(callback);
    }

    public void UnregisterEventListener(InputTypeJ2 type, InputLayerJ2 layer, InputCallback callback)
    {
        GetListeners(type)[(int)layer].Remove(callback);
    }

    /// <summary>
    /// Drops every listener; a newly loaded level registers its own.
    /// </summary>
    public void ResetInputCallback()
    {
        m_listeners.Clear();
    }

    private List<InputCallback>[] GetListeners(InputTypeJ2 type)
    {
        List<InputCallback>[] layers;
        if (!m_listeners.TryGetValue(type, out layers))
        {
            layers = new List<InputCallback>[4];
            for (int i = 0; i < layers.Length; i++)
                layers[i] = new List<InputCallback>();
            m_listeners[type] = layers;
        }

        return layers;
    }

    private void Raise(InputTypeJ2 type, Vector2 pos)
    {
        List<InputCallback>[] layers;
        if (!m_listeners.TryGetValue(type, out layers))
            return;

        foreach (InputCallback callback in layers[(int)InputLayerJ2.EPreAll].ToArray())
            callback(pos);
        for (int layer = (int)InputLayerJ2.EFirst; layer <= (int)InputLayerJ2.EThrid; layer++)
        {
            foreach (InputCallback callback in layers[layer].ToArray())
            {
                if (callback(pos))
                    return;
            }
        }
    }

    private void Update()
    {
        bool held = Input.GetKey(KeyCode.Mouse0);
        preFingers = fingers;
        fingers = held ? new Vector2[] { (Vector2)Input.mousePosition } : System.Array.Empty<Vector2>();
        mousePos = Input.mousePosition;
        MoveDelta = Vector2.zero;

        if (held && !m_pressed)
        {
            m_pressed = true;
            m_moved = false;
            m_pressPos = mousePos;
            MoveSpeed = Vector2.zero;
            Raise(InputTypeJ2.EMouseDown, mousePos);
        }
        else if (held && preFingers.Length > 0)
        {
            MoveDelta = mousePos - preFingers[0];
            if (MoveDelta != Vector2.zero)
            {
                m_moved |= (mousePos - m_pressPos).magnitude > ClickSlop;
                MoveSpeed = Time.deltaTime > 0f ? MoveDelta / Time.deltaTime : Vector2.zero;
                Raise(InputTypeJ2.EMouseMove, mousePos);
            }
        }
        else if (!held && m_pressed)
        {
            m_pressed = false;
            Raise(InputTypeJ2.EMouseUp, mousePos);
            if (!m_moved)
                Raise(InputTypeJ2.EMouseNomoveUp, mousePos);
        }
    }
}
