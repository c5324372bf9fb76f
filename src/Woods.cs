/*
 * Once the player is within 3 units and VariblesParking.PickLeft reaches 1000, sets OpenDoorDoski,
 * turns on mSound and disables itself. Start zeroes PickLeft, so counting begins fresh when this
 * object starts.
 */
using UnityEngine;

public class Woods : MonoBehaviour
{
    private GameObject MePlayer;
    private GameObject MeHand;

    public GameObject mSound;

    void Start()
    {
        VariblesParking.PickLeft = 0;
        MePlayer = GameObject.FindWithTag("Player");
        MeHand = GameObject.FindWithTag("MyHand");
    }

    void Update()
    {
        // The count is only checked while the player is within 3 units. If the player is farther
        // away, a count already at 1000 has no effect until they return.
        if (Vector3.Distance(MePlayer.transform.position, this.transform.position) <= 3)
        {
            if (VariblesParking.PickLeft >= 1000)
            {
                VariblessTree.OpenDoorDoski = true;
                mSound.SetActive(true);
                gameObject.SetActive(false);
            }
        }
    }
}
