#region

using UnityEngine;

#endregion

namespace VelraVel.Common.Core.Utils
{
    /// <summary>
    /// Base class for singleton MonoBehaviour.
    /// </summary>
    public abstract class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
    {
        #region Instance property

        private static T _instance;

        /// <summary>
        /// Static per closed type T; once the live instance is destroyed, Instance returns null for
        /// the rest of the run.
        /// </summary>
        protected static bool IsDisposed { get; private set; }

        /// <summary>
        /// The public instance of the class.
        /// Generally this should NEVER BE NULL.
        /// </summary>
        public static T Instance
        {
            get
            {
                // Stops a fresh object being created while the scene or application is shutting
                // down.
                if (IsDisposed)
                    return null;

                if (_instance != null)
                    return _instance;
                
                // Try to find the instance in scene.
                var foundInstance = FindObjectOfType<T>();

                // The instance does not exist
                if (foundInstance == null)
                    foundInstance = new GameObject(typeof(T).Name).AddComponent<T>();

                // Sets the instance with the found instance
                _instance = foundInstance;

                return _instance;
            }
        }

        #endregion

        #region MonoBehaviour Functions

        /// <summary>
        /// A duplicate whose object holds only Transform and this component is destroyed whole;
        /// otherwise only the component goes, keeping its siblings.
        /// </summary>
        private void Awake()
        {
            // If instance of the class already exists
            if (_instance != null && _instance != this)
            {
                // This is a single component.
                if (GetComponents<Component>().Length == 2)
                    Destroy(gameObject);
                else
                    Destroy(this);
            }
            else
            {
                // This will make sure that the class will be survived between scene changes.
                DontDestroyOnLoad(transform.root);

                // Set the instance with this class
                _instance = GetComponent<T>();

                // Runs only for the instance that claimed the slot, after _instance is set, so
                // Initialise may use Instance.
                Initialise();
            }
        }

        private void OnDestroy()
        {
            // Destroying a duplicate must not clear the live instance or mark the type disposed.
            if (_instance != null && _instance != this)
                return;
            CleanUp();
            _instance = null;
            IsDisposed = true;
        }

        #endregion

        #region Initialisation and clean up

        protected virtual void Initialise()
        {
        }

        protected virtual void CleanUp()
        {
        }

        #endregion
    }
}
