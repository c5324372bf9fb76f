/*
 * Pickup that sets Key1, writes the three_5 text and hides itself. It is collected either when the
 * hand object comes within 1 unit or when clicked from under 3 units.
 */
using UnityEngine;

public class KeyThree1 : MonoBehaviour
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
        // On this path, proximity alone collects the key; unlike KeyThreeB1 and KeyThreeKoridor,
        // no ClickHandDrop is needed.
        if (Vector3.Distance(MeHand.transform.position, this.transform.position) <= 1)
        {
            VariblesGlobal.ShowHand = true;
            PlayerText.PrintText = VariblesGlobalText.three_5;
            PlayerText.PrintTime = 100;
            PlayerText.NoBlockControll = false;
            VariblessTree.Key1 = true;
            // Deactivating the object stops both Update and OnMouseUp, so Key1 is set only once.
            gameObject.SetActive(false);
        }
    }

    void OnMouseUp()
    {
        if (Vector3.Distance(MePlayer.transform.position, this.transform.position) < 3)
        {
            PlayerText.PrintText = VariblesGlobalText.three_5;
            PlayerText.PrintTime = 100;
            PlayerText.NoBlockControll = false;
            VariblessTree.Key1 = true;
            gameObject.SetActive(false);
        }
    }
}
