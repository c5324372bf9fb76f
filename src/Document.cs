/*
 * Lets the player pick this object up in two ways: by bringing the MyHand-tagged object within 1
 * unit while VariblesGlobal.ClickHandDrop is set, or by clicking it from under 2 units away. Both
 * paths show VariblesGlobalText.hospital_3, set Varibles.kartochka and deactivate the object,
 * which ends its Update and click handling.
 */
using UnityEngine;

public class Document : MonoBehaviour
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
         // ShowHand is set to true each frame the hand is in range, and this method never sets it
         // back to false.
         if (Vector3.Distance(MeHand.transform.position, transform.position) <= 1)
        {
            VariblesGlobal.ShowHand = true;
            if (VariblesGlobal.ClickHandDrop)
            {
                VariblesGlobal.ClickHandDrop = false;
                PlayerText.PrintText = VariblesGlobalText.hospital_3;
                PlayerText.PrintTime = 250;
                PlayerText.NoBlockControll = false;
                Varibles.kartochka = true;
                this.gameObject.SetActive(false);
            }
        }
    }

    private void OnMouseUp()
    {
        if (Vector3.Distance(MePlayer.transform.position, transform.position) < 2)
        {
            PlayerText.PrintText = VariblesGlobalText.hospital_3;
            PlayerText.PrintTime = 250;
            PlayerText.NoBlockControll = false;
            Varibles.kartochka = true;
            this.gameObject.SetActive(false);
        }
    }
}
