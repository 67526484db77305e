/*
 * Gives the attached Rigidbody a one-off velocity change each time the key is pressed, using the
 * body fetched when the component is enabled.
 */
using UnityEngine;

namespace EVP
{
    [RequireComponent(typeof(Rigidbody))]
    public class RigidbodyImpulse : MonoBehaviour
    {
        Rigidbody m_rigidbody;

        public float velocity = 6.0f;
        public Vector3 direction = Vector3.up;
        public KeyCode key = KeyCode.E;

        void OnEnable ()
        {
            m_rigidbody = GetComponent<Rigidbody>();
        }
        void Update ()
        {
            // The direction is normalized, so only velocity sets the size: direction (0,2,0) with
            // velocity 6 adds 6 upward.
            if (Input.GetKeyDown(key))
                m_rigidbody.AddForce(direction.normalized*velocity,ForceMode.VelocityChange);
        }
    }
}
