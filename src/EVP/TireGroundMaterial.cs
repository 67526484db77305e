using UnityEngine;

namespace EVP
{
	/// Handles a ground material
	[System.Serializable]
	public class GroundMaterial
	{
        ///The physic material
        public PhysicMaterial       physicMaterial;
		///The surface type
		public SurfaceType          surfaceType;
		public TireMarksRenderer	marksRenderer;
		public TireParticleEmitter	particleEmitter;
        ///Increase to grip a lot of the tire
        public float                grip = 1.0f;
        ///How much slow down the tire
        public float                drag = 0.1f;
		
		public enum SurfaceType
		{
            ///The ground is Hard
			Hard,
            ///The ground is Soft
			Soft
		}
	}
	
    ///Given the currrent tire ground material, reproduces the effects (like mark and particles)
	public class GroundMaterialManager : MonoBehaviour
	{
        ///The ground materials
		public GroundMaterial[] groundMaterials = new GroundMaterial[0];
		
		///Gets the emitters for a PhysicMaterial
		public GroundMaterial GetGroundMaterial (PhysicMaterial physicMaterial)
		{
			// Linear search; with duplicate physic materials the first entry wins.
			for (int i = 0,c=groundMaterials.Length; i < c; i++)
			{
				// Compares object references, so a copy of the same material does not match.
				if (groundMaterials[i].physicMaterial == physicMaterial)
					return groundMaterials[i];
			}
			
			// No match returns null, so callers must handle surfaces not listed.
			return null;
	    }
	}
}
