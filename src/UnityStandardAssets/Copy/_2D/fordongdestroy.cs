using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    /// <summary>
    /// The dong a bomb zombie guards: once desvalue is 1 (the zombie died) it is removed.
    /// </summary>
    public class fordongdestroy : MonoBehaviour
    {
        public int desvalue;

        void FixedUpdate()
        {
            if (desvalue == 1)
            {
                Destroy(gameObject);
            }
        }
    }
}
