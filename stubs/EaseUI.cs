// Stand-in for EaseTools' EaseUI, a UI-animation asset that can't be had here. There is no
// animation: MoveOut takes the element out of view at once, and it ends inactive.
using UnityEngine;

namespace EaseTools
{
    public class EaseUI : MonoBehaviour
    {
        public void MoveOut() => gameObject.SetActive(false);
    }
}
