/*
 * Each LateUpdate moves the camera over its target's x and z but keeps its own height; with no
 * live target it stays where it is.
 */
using UnityEngine;

public class FollowTargetCamera : MonoBehaviour
{
    private Transform _target;

    public void SetTarget(Transform target)
    {
        _target = target;
    }

    private void LateUpdate()
    {
        if (!_target)
            return;

        transform.position = new Vector3(_target.position.x, transform.position.y, _target.position.z);
    }
}
