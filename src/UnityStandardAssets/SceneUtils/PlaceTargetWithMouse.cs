using UnityEngine;

namespace UnityStandardAssets.SceneUtils
{
    public class PlaceTargetWithMouse : MonoBehaviour
    {
        // Allows you to place an object where the mouse ray meets a surface.  Useful for testing IK.

        public GameObject setTargetOn; // set this to an object to send it the message "SetTarget" with transform as param.
        public float surfaceOffset = 1.5f; // for placing object at a fixed distance from the surface at point of contact

        // Update is called once per frame
        private void Update()
        {
            // Acts only on the frame the left button goes down.
            if (!Input.GetMouseButtonDown(0)) return;
            var cam = Camera.main;
            var ray = cam.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            // A click that hits no collider leaves the object where it is.
            if (!Physics.Raycast(ray, out hit)) return;
            // The offset is along the surface normal, so on an upward-facing floor an offset of
            // 1.5 puts the object 1.5 units above the hit.
            transform.position = hit.point + hit.normal*surfaceOffset;
                       
            if (setTargetOn != null)
            {
                setTargetOn.SendMessage("SetTarget", transform);
            }
        }
    }
}
