/*
 * Steers this object from the input axes, first turning about its up axis and then moving along
 * its facing.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public float movementSpeed = 10.0f;
    public float turningSpeed = 60.0f;
    void Update()
    {
        // Rates are per second: at full input it turns 60 degrees per second.
        float rotation = Input.GetAxis("Horizontal") * turningSpeed * Time.deltaTime;
        transform.Rotate(0, rotation, 0);
        float translation = Input.GetAxis("Vertical") * movementSpeed * Time.deltaTime;
        transform.Translate(0, 0, translation);
    }

}
