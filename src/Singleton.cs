/*
 * Generic base that gives each component type T one shared instance, found in the scene or created
 * on first access.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : Singleton<T> {
 
    private static T _mInstance;

    protected static Singleton<T> mInstance
    {
        get
        {
            // With exactly one T in the scene it is adopted and renamed after the type; with none,
            // or after more than one are all destroyed, a new object holding T is created and kept
            // across scene loads.
            if (!_mInstance)
            {
                T[] managers = FindSceneObjectsOfType(typeof(T)) as T[];
                if (managers.Length != 0)
                {
                    if (managers.Length == 1)
                    {
                        _mInstance = managers[0];
                        _mInstance.gameObject.name = typeof(T).Name;
                        return _mInstance;
                    }
                    else
                    {
                        Debug.LogError("You have more than one " + typeof(T).Name +
                        " in the scene. You only need 1, it's a singleton!");
                        foreach (T manager in managers)
                        {
                            Destroy(manager.gameObject);
                        }
                    }
                }
                var go = new GameObject(typeof(T).Name, typeof(T));
                _mInstance = go.GetComponent<T>();
                DontDestroyOnLoad(go);
            }
            return _mInstance;
        }
        set
        {
            // The cast yields null when the value is not a T, so the next get searches the scene
            // again.
            _mInstance = value as T;
        }
    }
}
