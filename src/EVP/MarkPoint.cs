using UnityEngine;

namespace EVP
{
    /// <summary>
    /// Data only; every vector starts at zero and intensity at 0 until set.
    /// </summary>
    public class MarkPoint //Define the currents points to add at a fixed rate
    {
        public Vector3 pos = Vector3.zero;			// Mark seg position
        public float intensity;		// Mark intensity 0 ~ 1
        public Vector3 normal = Vector3.zero;
        public Vector4 tangent = Vector4.zero;
        
        // Last added segment
        public int lastIndex;
        public Vector3 posl = Vector3.zero;
        public Vector3 posr = Vector3.zero;
    }
}
