using UnityEngine;

/// <summary>
/// Marks "MonoSingletonRoot", under which MonoSingleton creates its instances, and keeps the tree it
/// hangs in alive across scene loads so the singletons outlive the scene that made them.
/// </summary>
public class MonoSingleRoot : MonoBehaviour
{
    private void Awake()
    {
        DontDestroyOnLoad(transform.root.gameObject);
    }
}
