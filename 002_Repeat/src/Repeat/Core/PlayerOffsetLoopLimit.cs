/*
 * Widens the loop renderer's per-axis limits whenever the player crosses a level edge in an
 * enabled direction. On enable it finds the scene's PlayerController and LoopRendererBRG and
 * subscribes to the edge-cross event, unsubscribing on disable. Each crossing bumps the limit
 * counter on the side opposite the direction of travel.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Repeat.Core
{
	public class PlayerOffsetLoopLimit : MonoBehaviour
	{
		public bool enablePositiveX;
		public bool enablePositiveY;
		public bool enablePositiveZ;
		public bool enableNegativeX;
		public bool enableNegativeY;
		public bool enableNegativeZ;


		private LoopRendererBRG loopRendererInstance;
		private PlayerController player;

		private void OnEnable()
		{
			player = FindObjectOfType<PlayerController>();
			player.OnPlayerEdgeCross.AddListener(OnPlayerEdgeCross);
			loopRendererInstance = FindObjectOfType<LoopRendererBRG>();
		}

		private void OnDisable()
		{
			player.OnPlayerEdgeCross.RemoveListener(OnPlayerEdgeCross);
		}

		private void OnPlayerEdgeCross(Vector3 direction)
		{
			// Normalizing lets a crossing vector of any length match the unit axis constants; a
			// diagonal vector matches none of them and changes nothing.
			direction.Normalize();
			if (enablePositiveX && direction == Vector3.right)
			{
				loopRendererInstance.xLimits.maxNegative++;
			}
			else if (enablePositiveY && direction == Vector3.up)
			{
				// Vertical crossings shift the window: crossing up raises maxNegative by one and
				// lowers maxPositive by one, so the Y span stays the same, while X and Z only
				// grow.
				loopRendererInstance.yLimits.maxNegative++;
				loopRendererInstance.yLimits.maxPositive--;
			}
			else if (enablePositiveZ && direction == Vector3.forward)
			{
				loopRendererInstance.zLimits.maxNegative++;
			}

			// A separate if chain, but a normalized vector can equal at most one of the six axes,
			// so at most one branch across both chains runs per call.
			if (enableNegativeX && direction == Vector3.left)
			{
				loopRendererInstance.xLimits.maxPositive++;
			}
			else if (enableNegativeY && direction == Vector3.down)
			{
				loopRendererInstance.yLimits.maxPositive++;
				loopRendererInstance.yLimits.maxNegative--;
			}
			else if (enableNegativeZ && direction == Vector3.back)
			{
				loopRendererInstance.zLimits.maxPositive++;
			}
		}
	}
}
