using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    /// <summary>
    /// Reads the player's input and hands it to the ball on this object, whichever of the two
    /// characters it carries.
    /// </summary>
    public class Platformer2DUserControl : MonoBehaviour
    {
        private PlatformerCharacter2D m_Character;
        private PlatformerCharacter2D1 m_Character1;
        private bool m_Jump;

        private void Awake()
        {
            m_Character = GetComponent<PlatformerCharacter2D>();
            m_Character1 = GetComponent<PlatformerCharacter2D1>();
        }

        private void Update()
        {
            // The button is read each frame and held until the next physics step uses it.
            if (!m_Jump)
            {
                m_Jump = Input.GetButtonDown("Jump");
            }
        }

        private void FixedUpdate()
        {
            float h = Input.GetAxis("Horizontal");
            if (m_Character != null)
            {
                m_Character.Move(h, m_Jump);
            }
            if (m_Character1 != null)
            {
                m_Character1.Move(h, m_Jump);
            }
            m_Jump = false;
        }
    }
}
