/*
 * Keeps its GameObject alive when new scenes load.
 */
using UnityEngine;

public class MonoDonotDestroy : MonoBehaviour {

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }

}
