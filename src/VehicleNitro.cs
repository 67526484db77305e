/*
 * Pushes the Rigidbody forward along its own axis while a key is used. Acceleration mode applies
 * force in FixedUpdate while the key is held. Impulse mode adds one velocity change per press in
 * Update.
 */
using UnityEngine;

public class VehicleNitro : MonoBehaviour
{
    public Mode mode = Mode.Acceleration;
    public enum Mode{Acceleration,Impulse};

    Rigidbody m_rigidbody;

    public float value = 10.0f;
    public float maxVelocity = 50.0f;
    public KeyCode key = KeyCode.N;

    void OnEnable ()
    {
        m_rigidbody = GetComponent<Rigidbody>();
    }
    void Update ()
    {
        if (mode == Mode.Impulse && Input.GetKeyDown(key))
        {
            // Speed is checked before the push, so one push can end above the cap: at speed 45
            // with value 10, the body reaches 55.
            if (m_rigidbody.velocity.magnitude < maxVelocity)
                m_rigidbody.AddRelativeForce (Vector3.forward*value,ForceMode.VelocityChange);
        }
    }
    void FixedUpdate ()
    {
        if (mode == Mode.Acceleration && Input.GetKey(key))
        {
            if (m_rigidbody.velocity.magnitude < maxVelocity)
                m_rigidbody.AddRelativeForce (Vector3.forward*value,ForceMode.Acceleration);
        }
    }
}
