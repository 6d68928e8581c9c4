using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    /// <summary>
    /// While enabled, puts the camera's x and y at the ball's each frame and keeps its z. The ball
    /// and its death zones switch it off and on.
    /// </summary>
    public class CameraFollow : MonoBehaviour
    {
        private Transform m_Player;

        private void Start()
        {
            m_Player = GameObject.FindGameObjectWithTag("p").transform;
        }

        private void Update()
        {
            transform.position = new Vector3(m_Player.position.x, m_Player.position.y, transform.position.z);
        }
    }
}
