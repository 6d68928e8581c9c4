using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    /// <summary>
    /// A log that boss3 drops: once destroyit is 1 it is removed.
    /// </summary>
    public class forzomlag : MonoBehaviour
    {
        public int destroyit;

        void FixedUpdate()
        {
            if (destroyit == 1)
            {
                Destroy(gameObject);
            }
        }
    }
}
