/*
 * Acts as a one-shot master switch. A mouse release within 3 units of the player while
 * VariblessTree.Electrical is set swaps this object for GREEN and sets ElectrKey4all, which opens
 * both DoorTreshetka grates.
 */
using UnityEngine;

public class ButTm4all : MonoBehaviour
{
    public GameObject GREEN;
    public GameObject Sound;

    private GameObject MePlayer;
    private GameObject MeHand;
    // Use this for initialization
    void Start()
    {
        MePlayer = GameObject.FindWithTag("Player");
        MeHand = GameObject.FindWithTag("MyHand");
    }

    void OnMouseUp()
    {
        if (Vector3.Distance(MePlayer.transform.position, transform.position) < 3 && VariblessTree.Electrical)
        {
            gameObject.SetActive(false);
            GREEN.SetActive(true);
            VariblessTree.ElectrKey4all = true;
        }
        else
        {
            // If the player is too far away or the power is off, three_6 shows for 40 PlayerText
            // frames without blocking controls.
            PlayerText.PrintText = VariblesGlobalText.three_6;
            PlayerText.PrintTime = 40;
            PlayerText.NoBlockControll = false;
        }
    }
}
