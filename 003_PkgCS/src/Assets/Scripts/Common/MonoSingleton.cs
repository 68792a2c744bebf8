using UnityEngine;

namespace Assets.Scripts.Common
{
    /// <summary>
    /// One shared component of type T. Instance() returns the one that registered in Awake or is
    /// already in the scene, else adds it on a new GameObject under "MonoSingletonRoot" when that
    /// root exists.
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T s_instance;

        public static T Instance()
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType<T>();
            }

            if (s_instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                GameObject root = GameObject.Find("MonoSingletonRoot");
                if (root != null)
                {
                    go.transform.parent = root.transform;
                }

                s_instance = go.AddComponent<T>();
            }

            return s_instance;
        }

        public static void DestroyInstance()
        {
            if (s_instance != null)
            {
                Destroy(s_instance.gameObject);
            }

            s_instance = null;
        }

        protected virtual void Awake()
        {
            if (s_instance == null)
            {
                s_instance = this as T;
            }
        }
    }
}
