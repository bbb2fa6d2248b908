// Stand-in for Stan's Assets' SA.Common.Pattern.Singleton<T>: Instance makes a GameObject with a T on first use,
// and again once that one was destroyed.
using UnityEngine;

namespace SA.Common.Pattern
{
    public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null) instance = new GameObject(typeof(T).Name).AddComponent<T>();
                return instance;
            }
        }
    }
}
