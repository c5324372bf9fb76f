/*
 * Picks up a lantern in one of two ways: the MyHand-tagged object comes within 1 unit while
 * VariblesGlobal.ClickHandDrop is set, or the player clicks it from under 3 units away. Both paths
 * hide this pickup and the Block and BlockPre objects, show Fonar and Fonar2, and call
 * MeSoundSteps.FonarShow.
 */
using UnityEngine;

public class FonarHospital : MonoBehaviour
{
    private GameObject MePlayer;
    private GameObject MeHand;
    public GameObject Fonar;
    public GameObject Fonar2;
    public GameObject Block;
    public GameObject BlockPre;

    // Start is called before the first frame update
    void Start()
    {
        MePlayer = GameObject.FindWithTag("Player");
        MeHand = GameObject.FindWithTag("MyHand");
    }

    // Update is called once per frame
    void Update()
    {
        if (Vector3.Distance(MeHand.transform.position, transform.position) <= 1)
        {
            VariblesGlobal.ShowHand = true;
            if (VariblesGlobal.ClickHandDrop)
            {
                // Clearing ClickHandDrop consumes the press, so pickup scripts that check it later
                // in the same frame do not also react.
                VariblesGlobal.ClickHandDrop = false;
                this.gameObject.SetActive(false);
                Block.SetActive(false);
                BlockPre.SetActive(false);
                Fonar.SetActive(true);
                Fonar2.SetActive(true);
                MeSoundSteps.FonarShow();
            }
        }
    }

    private void OnMouseUp()
    {
        if (Vector3.Distance(MePlayer.transform.position, transform.position) < 3)
        {
            this.gameObject.SetActive(false);
            Block.SetActive(false);
            BlockPre.SetActive(false);
            Fonar.SetActive(true);
            Fonar2.SetActive(true);
            MeSoundSteps.FonarShow();
        }
    }
}
