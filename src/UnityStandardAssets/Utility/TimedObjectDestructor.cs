/*
 * Destroys its own GameObject m_TimeOut seconds after it awakes. When m_DetachChildren is set, it
 * first detaches its children so they survive.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectDestructor : MonoBehaviour
    {
        private void Awake()
        {
            Invoke("DestroyNow", m_TimeOut);
        }


        private void DestroyNow()
        {
            if (m_DetachChildren)
            {
                transform.DetachChildren();
            }
            DestroyObject(gameObject);
        }


        [SerializeField] private bool m_DetachChildren;
        [SerializeField] private float m_TimeOut = 1.0f;
    }
}
