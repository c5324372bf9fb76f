/*
 * Works as the main power switch. A mouse release within 3 units, or a hand-button press while the
 * hand is within 1 unit, swaps RED for GREEN, sets VariblessTree.Electrical and clears
 * ZombiesResetka. While ZombiesResetka is true, Update forces a reset every frame: all R lamps and
 * RED are shown, all G lamps and GREEN are hidden, and power is turned off.
 */
using UnityEngine;

public class ButTmain : MonoBehaviour
{
    public GameObject RED;
    public GameObject GREEN;

    public GameObject R1;
    public GameObject R2;
    public GameObject R3;
    public GameObject R4;

    public GameObject G1;
    public GameObject G2;
    public GameObject G3;
    public GameObject G4;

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
        if (Vector3.Distance(MePlayer.transform.position, transform.position) < 3)
        {
            RED.SetActive(false);
            GREEN.SetActive(true);
            VariblessTree.Electrical = true;
            VariblessTree.ZombiesResetka = false;
        }
    }

    void Update()
    {
        if (Vector3.Distance(MeHand.transform.position, transform.position) <= 1)
        {
            VariblesGlobal.ShowHand = true;
            // The flag is cleared here only while the hand is in range, so one press switches the
            // power once. A press made while the hand is farther away stays set until this check
            // reaches it.
            if (VariblesGlobal.ClickHandDrop) {
            VariblesGlobal.ClickHandDrop = false;
                RED.SetActive(false);
                GREEN.SetActive(true);
                VariblessTree.Electrical = true;
                VariblessTree.ZombiesResetka = false;
            }
        }

        if (VariblessTree.ZombiesResetka)
        {
            R1.SetActive(true);
            R2.SetActive(true);
            R3.SetActive(true);
            R4.SetActive(true);

            G1.SetActive(false);
            G2.SetActive(false);
            G3.SetActive(false);
            G4.SetActive(false);

            RED.SetActive(true);
            GREEN.SetActive(false);
            VariblessTree.Electrical = false;

        }
    }
}
