/*
 * Picks up the second hospital key by hand proximity (within 1 unit with ClickHandDrop set) or by
 * a click from under 2 units away. Either path shows VariblesGlobalText.hospital_6 through
 * PlayerText's V2 fields, sets Varibles.Key2Hospital, which Door2Hospital checks, and deactivates
 * the key.
 */
using UnityEngine;

public class Key2Hospital : MonoBehaviour
{
    private GameObject MePlayer;
    private GameObject MeHand;
    // Start is called before the first frame update
    void Start()
    {
        MePlayer = GameObject.FindWithTag("Player");
        MeHand = GameObject.FindWithTag("MyHand");
    }

    // Update is called once per frame
    void Update()
    {
        // This path measures from the hand object rather than the player, and uses the tighter
        // 1-unit range.
        if (Vector3.Distance(MeHand.transform.position, transform.position) <= 1)
        {
            VariblesGlobal.ShowHand = true;
            if (VariblesGlobal.ClickHandDrop)
            {
                VariblesGlobal.ClickHandDrop = false;
                PlayerText.PrintTextV2 = VariblesGlobalText.hospital_6;
                PlayerText.PrintTimeV2 = 7;
                Varibles.Key2Hospital = true;
                this.gameObject.SetActive(false);
            }
        }
    }

    private void OnMouseUp()
    {
        if (Vector3.Distance(MePlayer.transform.position, transform.position) < 2)
        {
            PlayerText.PrintTextV2 = VariblesGlobalText.hospital_6;
            PlayerText.PrintTimeV2 = 7;
            Varibles.Key2Hospital = true;
            this.gameObject.SetActive(false);
        }
    }
}
