using UnityEngine;

namespace EVP
{
    /// <summary>
    /// Drives the car it sits on, every physics step, from the shared inputs: the pedals that
    /// button_ic sets and the wheel angle that Steer, Tilt or ok_kontrol set.
    /// </summary>
    [RequireComponent(typeof(Rigidbody))]
    public class VehicleStandardInput : MonoBehaviour
    {
        /// <summary>
        /// Static so the UI pedals can set them and GameManager.Reset can clear them: 1 while held.
        /// </summary>
        public static float gaz;
        public static float fren;
        public static float elFreni;

        public float topSpeed = 20.0f;
        public float acceleration = 8.0f;
        public float braking = 16.0f;
        /// <summary>
        /// Degrees turned per unit driven at full lock (a wheel angle of 500).
        /// </summary>
        public float turn = 5.0f;

        Rigidbody m_rigidbody;

        void OnEnable ()
        {
            m_rigidbody = GetComponent<Rigidbody>();
        }

        void FixedUpdate ()
        {
            Vector3 velocity = m_rigidbody.velocity;
            float speed = Vector3.Dot(velocity, transform.forward);

            if (fren > 0 || elFreni > 0)
                speed = Mathf.MoveTowards(speed, 0, braking * Time.deltaTime);
            else if (gaz > 0 && speed < topSpeed)
                speed = Mathf.Min(speed + acceleration * gaz * Time.deltaTime, topSpeed);

            // A positive wheel angle turns left, which is a negative turn about Y.
            transform.Rotate(new Vector3(0, -Steer.wheelAngle / 500 * turn * speed * Time.deltaTime, 0), Space.Self);
            m_rigidbody.velocity = transform.forward * speed + Vector3.up * velocity.y;
        }
    }
}
