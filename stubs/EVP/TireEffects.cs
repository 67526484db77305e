// Stand-ins for the vehicle package's effect renderers, not a rebuild: nothing calls them.
using UnityEngine;

namespace EVP
{
	public class TireMarksRenderer : MonoBehaviour { }

	public class TireParticleEmitter : MonoBehaviour { }
}
