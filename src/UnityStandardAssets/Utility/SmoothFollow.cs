/*
 * Keeps this object behind and above a target every frame. Its yaw eases toward the target's yaw
 * and its height toward the target's height plus height. It is then placed distance units behind
 * the target along the eased yaw and turned to look at it. Because this runs in LateUpdate, it
 * reads the target after that frame's movement.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class SmoothFollow : MonoBehaviour
    {
        private void Start()
        {
        }

        private void LateUpdate()
        {
            // Does nothing until a target is assigned.
            if (!target)
                return;

            var wantedRotationAngle = target.eulerAngles.y;
            var wantedHeight = target.position.y + height;

            var currentRotationAngle = transform.eulerAngles.y;
            var currentHeight = transform.position.y;

            // Damping times deltaTime is the fraction of the gap closed per frame. For example,
            // damping 2 at 60 fps closes about 3% each frame, and a damping of 0 leaves the value
            // unchanged.
            currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
            currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

            var currentRotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
            transform.position = target.position;
            // Only yaw is used, so the offset stays horizontal; the eased height is applied on the
            // next line.
            transform.position -= currentRotation*Vector3.forward*distance;
            transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

            transform.LookAt(target);
        }

        [SerializeField] private Transform target;
        [SerializeField] private float rotationDamping;
        [SerializeField] private float heightDamping;
        [SerializeField] private float distance = 10f;
        [SerializeField] private float height = 5f;
    }
}
