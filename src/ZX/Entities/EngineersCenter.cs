/*
 * A Building with only a public constructor, relying wholly on inherited behaviour.
 */
using DXVision;

namespace ZX.Entities
{
	internal sealed class EngineersCenter : Building
	{
		public EngineersCenter()
		{
		}
	}
}
