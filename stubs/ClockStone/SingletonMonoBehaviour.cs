// Stand-in for the ClockStone audio toolkit's singleton base class.
using UnityEngine;

namespace ClockStone
{
    public abstract class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T instance;

        public static bool DoesInstanceExist()
        {
            return instance != null;
        }

        internal static T Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject host = new GameObject(typeof(T).Name);
                    instance = host.AddComponent<T>();
                }
                return instance;
            }
        }

        protected virtual void Awake()
        {
            if (instance == null)
            {
                instance = this as T;
            }
        }

        protected virtual void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }
    }
}
