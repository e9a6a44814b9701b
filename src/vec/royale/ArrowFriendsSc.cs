using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public class ArrowFriendsSc : MonoBehaviour
    {
        public Text NumberText;

        public void WhatNumberwant(string number)
        {
            if (number == "none")
            {
                NumberText.enabled = false;
            }
            else
            {
                NumberText.text = number.Replace("player", "");
                NumberText.enabled = true;
            }
        }
    }
}
