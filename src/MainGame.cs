/*
 * Fits the game view's camera to the level open in the editor. Loading sets up the physics world.
 * Each camera update with a level open bounds the camera width by the level size and derives its
 * height from the screen's aspect ratio. It recentres the camera on the level's middle when the
 * centre strays outside an area around the level.
 */
using System.Drawing ;
using DXVision ;

public sealed class MainGame : DXGame
{
	public MainGame()
	{
	}

	protected override void
		OnLoad()
	{
		DXPhysicWorld.Init(10);
	}

	protected override void
		OnStartFrame()
	{
	}

	protected override void
		OnFinishFrame()
	{
	}

	protected override void
		OnSetCamera()
	{
		base.OnSetCamera();
		
		DXLevel
			level = ZX.Editor.FMain.Instance.Level ;
		
		if (level == null)
			return ;

		RectangleF
			cameraArea = Scene.CameraArea ;
		
		float
			screenAspectRatio = (float)DXScreenParameters.Current.RenderArea.Width / (float)DXScreenParameters.Current.RenderArea.Height ;
		
		PointF
			centerRef = Scene.CameraCenter ;
		
		// For example, with 20 cells maxWidth is 30, and a 1600 by 900 render area gives a height
		// of width / 1.78.
		float
			maxWidth = level.NCells * 1.5f ;
		
		cameraArea.Width = DXMath.Limit(18.0f, cameraArea.Width, maxWidth);
		cameraArea.Height = cameraArea.Width / screenAspectRatio ;
		
		RectangleF
			aroundScene = new RectangleF(new PointF(0.0f, 0.0f), new SizeF(maxWidth, maxWidth / screenAspectRatio)) ;
		
		aroundScene = aroundScene.Scale(1.5f, true);
		// NCells / 2 is integer division, so a 21-cell level recentres on (10, 10).
		if (aroundScene.Contains(centerRef) == false)
			centerRef = new PointF(level.NCells / 2, level.NCells / 2);

		cameraArea = cameraArea.SetCenter(centerRef);
		Scene.CameraArea = cameraArea;
	}
}
