/*
 * Lazily finds the first loaded object of type T and caches it in a static field. If none exists,
 * it logs a message, returns null and searches again on the next call.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
    protected static T instance;

    public static T GetInstance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType( typeof(T) ) as T;
				
                if (instance == null)
                {
                    Debug.Log("Nothing" + typeof(T).ToString());
                    return null;
                }
            }
            return instance;
        }
    }
}
