/*
 * Pickup that sets Key3, the flag DoorThreeKoridor checks before opening, and writes the three_2
 * text. It is collected either by a hand click within 1 unit or by a mouse click from 3 units or
 * less.
 */
using UnityEngine;

public class KeyThreeKoridor : MonoBehaviour
{
    private GameObject MePlayer;
    private GameObject MeHand;

    void Start()
    {
        MePlayer = GameObject.FindWithTag("Player");
        MeHand = GameObject.FindWithTag("MyHand");
    }

    void Update()
    {
        if (Vector3.Distance(MeHand.transform.position, this.transform.position) <= 1)
        {
            // ShowHand rises whenever the hand is within 1 unit, even before any click.
            VariblesGlobal.ShowHand = true;
            if (VariblesGlobal.ClickHandDrop)
            {
                // The click flag is consumed here, so one click collects this key only once.
                VariblesGlobal.ClickHandDrop = false;
                PlayerText.PrintText = VariblesGlobalText.three_2;
                PlayerText.PrintTime = 100;
                PlayerText.NoBlockControll = false;
                VariblessTree.Key3 = true;
                gameObject.SetActive(false);
            }
        }
    }

    void OnMouseUp()
    {
        // Inclusive range: a player exactly 3 units away can still click the key.
        if (Vector3.Distance(MePlayer.transform.position, this.transform.position) <= 3)
        {
            PlayerText.PrintText = VariblesGlobalText.three_2;
            PlayerText.PrintTime = 100;
            PlayerText.NoBlockControll = false;
            VariblessTree.Key3 = true;
            // Hiding the object stops further Update and click checks.
            gameObject.SetActive(false);
        }
    }
}
