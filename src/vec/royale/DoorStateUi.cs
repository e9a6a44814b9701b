/*
 * Drives the door-open prompt. Start places the text and image at fixed anchored positions, and
 * NameDoor records which door the prompt belongs to. ButtonDoorPressed passes that name to
 * PlayerSettingScriptNow on Player and hides ThisObject.
 */
using UnityEngine.UI;
using UnityEngine;

namespace vec.royale
{
public class DoorStateUI : MonoBehaviour
{
    string NameDooor;
    public GameObject Player;

    public GameObject ThisObject;

    public GameObject TextOpenDoor;
    public GameObject ImageOpenDoor;
    private RectTransform RectTextOpenDoor,RectImageOpenDoor;


    void Start()
    {
        RectTextOpenDoor = TextOpenDoor.GetComponent<RectTransform>();

        RectTextOpenDoor.anchoredPosition = new Vector2(0.53f,-2.89f);

        RectImageOpenDoor = ImageOpenDoor.GetComponent<RectTransform>();

        RectImageOpenDoor.anchoredPosition = new Vector2(-2.83f, -22.54f);
    }
    public void NameDoor(string doorname)
    {
        NameDooor = doorname;
    }

    public void ButtonDoorPressed()
    {
        // If NameDoor was never called, the stored name is still null when it is passed here.
        Player.GetComponent<PlayerSettingScriptNow>().DoorIsChange(NameDooor);
        ThisObject.SetActive(false);
    }

}
}
