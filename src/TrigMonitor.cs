/*
 * On the first player entry, turns on the Sound object, rotates Monitor and pushes its rigidbody.
 * Setting State to 1 keeps later entries from repeating this.
 */
using UnityEngine;

public class TrigMonitor : MonoBehaviour
{
    public GameObject Monitor;
    public GameObject Sound;

    private int State;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && State == 0)
        {
            Sound.SetActive(true);
            Monitor.transform.Rotate(new Vector3(0f, -270f, 15f));
            Monitor.transform.GetComponent<Rigidbody>().AddForce(new Vector3(150f, 70f, 500f));
            State = 1;
        }
    }
}
