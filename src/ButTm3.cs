/*
 * Acts as a one-shot switch. A mouse release within 3 units of the Player-tagged object while
 * VariblessTree.Electrical is set hides this object, shows GREEN and sets
 * VariblessTree.ElectrKey3.
 */
using UnityEngine;

public class ButTm3 : MonoBehaviour
{
    public GameObject GREEN;


    private GameObject MePlayer;
    private GameObject MeHand;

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
            VariblessTree.ElectrKey3 = true;
        }
        else
        {
            // If the player is too far away or the power is off, three_6 shows for 40 PlayerText
            // frames and movement stays enabled.
            PlayerText.PrintText = VariblesGlobalText.three_6;
            PlayerText.PrintTime = 40;
            PlayerText.NoBlockControll = false;
        }
    }
}
