/*
 * Moves this camera over the target picked by the saved car_selection index, copying that target's
 * horizontal position and yaw.
 */
using UnityEngine;

public class miniCameraScript : MonoBehaviour
{

    public Transform[] MiniMapTarget;

    // Update is called once per frame
    void Update()
    {

    }

    void LateUpdate()
    {
        // The index is read every frame; it is 0 when unset and must be a valid MiniMapTarget
        // index.
        this.transform.position =
                new Vector3(MiniMapTarget[PlayerPrefs.GetInt("car_selection")].position.x , this.transform.position.y, MiniMapTarget[PlayerPrefs.GetInt("car_selection")].position.z);

        this.transform.eulerAngles =
             new Vector3(this.transform.eulerAngles.x, MiniMapTarget[PlayerPrefs.GetInt("car_selection")].eulerAngles.y, this.transform.eulerAngles.z);
    }


}
