/*
 * Pickup that sets Key2, shows the IconAxeWood object and writes the three_4 text. It is collected
 * either by a hand click within 1 unit or by a mouse click from under 3 units. Key2 later arms
 * ThreeScream1 and TriggerZombieDownThree.
 */
using UnityEngine;

public class KeyThreeB1 : MonoBehaviour
{
    private GameObject MePlayer;
    private GameObject MeHand;
    public GameObject IconAxeWood;

    void Start()
    {
        MePlayer = GameObject.FindWithTag("Player");
        MeHand = GameObject.FindWithTag("MyHand");
    }

    void Update()
    {
        if (Vector3.Distance(MeHand.transform.position, this.transform.position) <= 1)
        {
            // ShowHand is raised on every frame the hand is near, whether or not a click has
            // happened.
            VariblesGlobal.ShowHand = true;
            if (VariblesGlobal.ClickHandDrop)
            {
                // The click flag is cleared as it is used, so the same click is not acted on
                // again.
                VariblesGlobal.ClickHandDrop = false;
                IconAxeWood.SetActive(true);
                PlayerText.PrintText = VariblesGlobalText.three_4;
                PlayerText.PrintTime = 100;
                PlayerText.NoBlockControll = false;
                VariblessTree.Key2 = true;
                // Deactivation ends both collection paths, so Key2 and the icon are set once.
                gameObject.SetActive(false);
            }
        }
    }

    void OnMouseUp()
    {
        // The click range is strictly under 3 units here, whereas KeyThreeKoridor also accepts
        // exactly 3.
        if (Vector3.Distance(MePlayer.transform.position, this.transform.position) < 3)
        {
            IconAxeWood.SetActive(true);
            PlayerText.PrintText = VariblesGlobalText.three_4;
            PlayerText.PrintTime = 100;
            PlayerText.NoBlockControll = false;
            VariblessTree.Key2 = true;
            gameObject.SetActive(false);
        }
    }
}
