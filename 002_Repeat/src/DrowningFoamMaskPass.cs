/*
 * HDRP custom pass that renders all opaque depth, as seen from a second camera, into a render
 * texture. It also runs in the scene view.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class DrowningFoamMaskPass : CustomPass
{
	public Camera camera;
	public RenderTexture targetTexture;

	protected override bool executeInSceneView => true;

	protected override void Execute(CustomPassContext ctx)
	{
		if (camera == null || targetTexture == null)
			return;

		camera.TryGetCullingParameters(out var cull);

		// The culling results are replaced with the second camera's, so objects outside the main
		// view still reach the texture.
		ctx.cullingResults = ctx.renderContext.Cull(ref cull);

		var stateBlock = new RenderStateBlock(RenderStateMask.Depth);
		
		// Render object depth
		CustomPassUtils.RenderDepthFromCamera(
			ctx, 
			camera, 
			targetTexture, 
			ClearFlag.Color,
			camera.cullingMask,
			CustomPass.RenderQueueType.AllOpaque,
			stateBlock);
	}
}
