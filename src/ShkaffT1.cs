/*
 * On a player entry while StateSchkaffPress is 0, sets it to 1, turns on Music and pushes the
 * Skaff rigidbody up and along negative z. TrigTpress sets the flag back to 0 on a death, which
 * arms this trigger again.
 */
using UnityEngine;

public class ShkaffT1 : MonoBehaviour
{
    public GameObject Skaff;
    public GameObject Music;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && VariblessTree.StateSchkaffPress == 0)
        {
            VariblessTree.StateSchkaffPress = 1;

            this.Music.SetActive(true);
            Skaff.transform.GetComponent<Rigidbody>().AddForce(new Vector3(0f, 220f, -2600f));
        }
    }
}
