/*
 * Shows or hides the Line object; repeating either call changes nothing further.
 */
using UnityEngine;

namespace vec.royale
{
    public class LinePlaneSc : MonoBehaviour
    {
        public GameObject Line;

        public void ShowLine()
        {
            Line.SetActive(true);
        }

        public void HideLine()
        {
            Line.SetActive(false);
        }
    }
}
