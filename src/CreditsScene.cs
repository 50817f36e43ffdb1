/*
 * Builds and runs a scrolling credits screen. OnLoad stacks a logo, headings, text blocks and
 * multi-column name lists into one content object, and every item is placed through the shared
 * nextY cursor that AddCentered and AddColumns both move downward. It then adds a looping
 * background clip and two black masks. OnUpdate puts the content into the scene and animates it
 * upward. When that animation ends, or on certain keys, FadeOut dims the content and then returns
 * to the main menu. Music is stopped on load and on dispose, and a track starts once the layout is
 * built.
 */
using System ;
using System.Collections.Generic ;
using System.ComponentModel ;
using System.Drawing ;
using System.Linq ;
using DXVision ;
using DXVision.Serialization ;

internal sealed class CreditsScene : GameComponentBase
{
	/// <summary>
	/// Full-screen black object that OnUpdate passes to Scene.Init as the scene's base.
	/// </summary>
	private DXObject
		background ;

	/// <summary>
	/// Parent of every credits item, the background clip and both masks; the scroll animation in
	/// OnUpdate and the fade in FadeOut both act on this one object.
	/// </summary>
	private DXObject
		content ;

	/// <summary>
	/// Layout cursor in content coordinates: the top Y for the next item, moved forward by each
	/// AddCentered call and by each completed row in AddColumns.
	/// </summary>
	private float
		nextY ;

	public CreditsScene()
	{
	}

	
	/// <summary>
	/// Fixed set of looked-up names, shown sorted in two columns by OnLoad.
	/// </summary>
	private static List<string> featuredNames = new List<string>() {StringTable.Lookup(-474379786), StringTable.Lookup(-474379797), StringTable.Lookup(-474379873), StringTable.Lookup(-474379853), StringTable.Lookup(-474379863), StringTable.Lookup(-474379967), StringTable.Lookup(-474379915), StringTable.Lookup(-474380016), StringTable.Lookup(-474380025), StringTable.Lookup(-474379976), StringTable.Lookup(-474379992), StringTable.Lookup(-474380580), StringTable.Lookup(-474380558), StringTable.Lookup(-474380576), StringTable.Lookup(-474380647), StringTable.Lookup(-474380621), StringTable.Lookup(-474380637), StringTable.Lookup(-474380716), StringTable.Lookup(-474380728), StringTable.Lookup(-474380692), StringTable.Lookup(-474380795), StringTable.Lookup(-474380738), StringTable.Lookup(-474380754), StringTable.Lookup(-474380338), StringTable.Lookup(-474380320), StringTable.Lookup(-474380399), StringTable.Lookup(-474380412), StringTable.Lookup(-474380360), StringTable.Lookup(-474380464), StringTable.Lookup(-474380471), StringTable.Lookup(-474380419), StringTable.Lookup(-474380521), StringTable.Lookup(-474380533), StringTable.Lookup(-474380501), StringTable.Lookup(-474381090), StringTable.Lookup(-474381108), StringTable.Lookup(-474381081), StringTable.Lookup(-474381159), StringTable.Lookup(-474381133), StringTable.Lookup(-474381147), StringTable.Lookup(-474381224), StringTable.Lookup(-474381233), StringTable.Lookup(-474381216), StringTable.Lookup(-474381312), StringTable.Lookup(-474381257), StringTable.Lookup(-474381273), StringTable.Lookup(-474380840), StringTable.Lookup(-474380819), StringTable.Lookup(-474380921), StringTable.Lookup(-474380869), StringTable.Lookup(-474380976), StringTable.Lookup(-474380988), StringTable.Lookup(-474380957), StringTable.Lookup(-474381035), StringTable.Lookup(-474381047), StringTable.Lookup(-474381024), StringTable.Lookup(-474381612)} ;

	/// <summary>
	/// Adds the item, centers it horizontally on the content's inner center, sets its top to nextY
	/// plus spacingBefore, then moves nextY past its height plus spacingAfter; e.g. nextY 100,
	/// before 10, height 40, after 5 gives Y 110 and nextY 155.
	/// </summary>
	private void
		AddCentered(DXObject item, float spacingBefore, float spacingAfter)
	{
		content.AddObject(item);
		item.CenterX = content.InnerCenter.X;

		nextY += spacingBefore;
		item.Y = nextY;
		nextY += item.Height + spacingAfter;
	}

	/// <summary>
	/// Renders the text with half the content width passed to CreateObject, then places it like any
	/// other item.
	/// </summary>
	private void
		AddCentered(DXTextRenderer renderer, string text, float spacingBefore, float spacingAfter)
	{
		AddCentered(renderer.CreateObject(text, content.Width * 0.5f), spacingBefore, spacingAfter);
	}

	/// <summary>
	/// Places names left to right in rows of columnCount, with column k centered at
	/// content.Width*(k+1)/(columnCount+1); for 2 columns that is 1/3 and 2/3 of the width. nextY
	/// moves only after the last column of a row, by the text height minus one unit. If the final
	/// row is incomplete, nextY stays at that row's top, so the next call's spacingBefore is all
	/// that separates them.
	/// </summary>
	private void
		AddColumns(IEnumerable<string> names, DXTextRenderer renderer, DXTextRenderer colorRenderer, int columnCount)
	{
		// Starts at -1 so the first increment gives column 0.
		int
			column = -1;

		foreach (string
					name in names)
		{
			++column;
			column %= columnCount;
			colorRenderer.ColorText = Color.White;

			string
				text = DXHelper_Text.FirstCharacterInCapital(name.Trim());
			// Names longer than 36 characters are cut to 36 and a looked-up suffix is appended.
			if (text.Length > 36)
				text = text.Substring(0, 36) + StringTable.Lookup(-474387765);

			DXTextObject
				textObject = renderer.CreateObject(text, content.Width / 2.0f);
			textObject.CenterX = content.Width * (column + 1) * 1.0f / ((float)columnCount + 1.0f);
			content.AddObject(textObject);
			textObject.Y = nextY;
			if (column == columnCount - 1)
				nextY += textObject.Height - DXScene.Unit ;
		}
	}

	public override void
		OnLoad()
	{
		base.OnLoad();
		DXSoundSystem.StopMusic(4000);

		background = new DXObject((DXImage)Color.Black);
		background.Area = DXScene.ScreenArea;
		content = new DXObject((DXImage)Color.Black);
		content.Area = DXScene.ScreenArea;
		content.Width = Math.Min(content.Width, content.Height * 16.0f / 9.0f);

		float
			unit,
			spacing;

		DXTextRenderer
			bodyRenderer,
			titleRenderer,
			headerRenderer,
			largeNameRenderer,
			mediumNameRenderer,
			smallNameRenderer;

		DXObject
			logo,
			topMask,
			bottomMask;

		DXObject_ProjectClip
			backgroundClip;


		float
			contentHeight = Math.Min(content.Width * 9.0f / 16.0f, content.Height);
		
		content.Height = contentHeight ;
		// Re-centers on the screen after the resize.
		content.Center = DXScene.ScreenArea.GetCenter();

		DXLog.Write(StringTable.Lookup(-474381620));
		base.Scene.OnPostProcessing = null;
		// Standard gap of 50 units placed before headings and titles.
		spacing = DXScene.Unit * 50.0f ;
		unit = DXScene.Unit ;

		// The first item starts at the lower edge of the content frame.
		nextY = content.Height ;

		// Image
		logo = new DXObject(ImageCatalog.SecondaryImages2.SecondaryImage07());
		logo.MaxDimension = DXScene.Unit * 600.0f ;
		
		AddCentered(logo, 0.0f, spacing * 0.2f) ;

		headerRenderer = GameProjects.TextRenderers.GetTextRenderer06().Clone();
		titleRenderer = GameProjects.TextRenderers.GetTextRenderer06().Clone();
		bodyRenderer = GameProjects.TextRenderers.GetTextRenderer05().Clone();
		largeNameRenderer = GameProjects.TextRenderers.GetTextRenderer05().Clone();
		mediumNameRenderer = GameProjects.TextRenderers.GetTextRenderer05().Clone();
		smallNameRenderer = GameProjects.TextRenderers.GetTextRenderer05().Clone();

		bodyRenderer.Scale(0.9f);
		largeNameRenderer.Scale(0.8f);
		titleRenderer.Scale(0.8f);
		headerRenderer.Scale(0.7f);
		mediumNameRenderer.Scale(0.65f);
		smallNameRenderer.Scale(0.45f);

		// Outline, glow and shadow are turned off on all renderers, each a clone of a shared one.
		foreach (DXTextRenderer
					renderer in new DXTextRenderer[] { titleRenderer, bodyRenderer, headerRenderer, mediumNameRenderer, smallNameRenderer, largeNameRenderer })
		{
			renderer.AreaBorderWidth = 0.0f;
			renderer.GlowSize = 0.0f;
			renderer.SizeBottomShadow = SizeF.Empty;
		}

		// Opening text line, followed by a 300-unit gap.
		AddCentered(bodyRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381597)), 0.0f, DXScene.Unit * 300.0f);

		// Tables (authors)
		DXTable
			table = GameMain.GetInstance().TableManagerStrings[StringTable.Lookup(-474381667)] ;
		
		// The body and type columns are found through table.Cols, while the name column goes
		// through GetColumnIndexInTable.
		int
			bodyColumn = table.Cols[StringTable.Lookup(-474384275)],
			nameColumn = GameMain.GetColumnIndexInTable(table, StringTable.Lookup(-474382650)),
			typeColumn = table.Cols[StringTable.Lookup(-474381681)];
		// Each row takes one of three layouts: an empty body gives only a heading with the
		// standard gap; a row whose type matches the looked-up value gives one body line joining
		// name, separator and body; any other row gives a heading followed by the upper-cased
		// body, one line per split segment, each one unit apart.
		foreach (KeyValuePair<string, string[]> row in table.Rows)
		{
			string
				rowType = row.Value[typeColumn];
			if (string.IsNullOrEmpty(row.Value[bodyColumn]))
				AddCentered(headerRenderer, row.Value[nameColumn], spacing, 0.0f);
			else if (rowType == StringTable.Lookup(-474380076))
				AddCentered(bodyRenderer, row.Value[nameColumn] + StringTable.Lookup(-474412760) + row.Value[bodyColumn], DXScene.Unit * 3.0f, 0.0f);
			else
			{
				AddCentered(headerRenderer, row.Value[nameColumn], spacing, 0.0f);
				foreach (string
							line in row.Value[bodyColumn].ToUpper().Split(true, '\n'))
					AddCentered(bodyRenderer, line, unit, 0.0f);
			}
		} 
		
		// A 400-unit gap separates the table section from the closing blocks.
		AddCentered(headerRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381637)), DXScene.Unit * 400.0f, DXScene.Unit * 0.0f);

		AddCentered(bodyRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381744)), DXScene.Unit * 0.0f, DXScene.Unit * 50.0f);
		
		AddCentered(titleRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381752)), spacing, 0.0f);
		List<string>
			libraries = new List<string>() { StringTable.Lookup(-474381697), StringTable.Lookup(-474381770), StringTable.Lookup(-474381782), StringTable.Lookup(-474381346) } ;
		
		foreach (string
					library in libraries)
			AddCentered(bodyRenderer, library, unit, 0.0f);

		AddCentered(titleRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381326)), spacing, 0.0f);
		List<string>
			entries = new List<string>() { StringTable.Lookup(-474381340) , StringTable.Lookup(-474381419),StringTable.Lookup(-474381391) } ;
		foreach (string
					entry in entries)
			AddCentered(bodyRenderer, entry, unit, 0.0f);

		AddCentered(titleRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381488)), spacing, 0.0f);
		// Featured names are sorted with the default string comparer before being laid out.
		AddColumns(featuredNames.OrderBy(name => name), largeNameRenderer, smallNameRenderer, 2);

		AddCentered(titleRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381499)), spacing * 2.0f, DXScene.Unit * 30.0f);
		// Reads an encrypted archive, casts it to DXTableManager and takes its first table. If the
		// cast yields null, the .Tables access throws. Column 2 of each row is de-duplicated,
		// sorted, and laid out in 3 columns.
		KeyValuePair<string, DXTable>
			namesTable = (ZipSerializer.ReadCrypted(StringTable.Lookup(-474381447), null) as DXTableManager).Tables.First();
		AddColumns(namesTable.Value.Rows.Select(nameRow => nameRow.Value[2]).Distinct().OrderBy(name => name), mediumNameRenderer, smallNameRenderer, 3);

		AddCentered(titleRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381551)), spacing * 2.0f, DXScene.Unit * 30.0f);
		namesTable = (ZipSerializer.ReadCrypted(StringTable.Lookup(-474381558), null) as DXTableManager).Tables.First();
		// Same pipeline for the second archive, in 5 columns using the small renderer for both
		// arguments.
		AddColumns(namesTable.Value.Rows.Select(nameRow => nameRow.Value[2]).Distinct().OrderBy(name => name), smallNameRenderer, smallNameRenderer, 5);

		AddCentered(bodyRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474381533)), DXScene.Unit * 400.0f, 0.0f);
		AddCentered(bodyRenderer, GameComponentBase.LookupText(StringTable.Lookup(-474382114)), DXScene.Unit * 30.0f, DXScene.Unit * 320.0f);

		// Grows content to cover all children, so the scroll distance in OnUpdate spans the whole
		// list; the clip and masks are added afterwards and so do not count toward it.
		content.Height = content.TotalInnerAreaWithChilds.Height;

		// Background clip sized to 1.2 times the screen height, centered on the screen, and placed
		// at Z -100, below the text.
		backgroundClip = ClipCatalog.ClipGroup13.GetClip01().GetDXObject(1.0f, 0);
		backgroundClip.State.AreaStyle = DXObjectState.TAreaStyle.Proportional;
		backgroundClip.MaxDimension = DXScene.ScreenArea.Height * 1.2f;
		backgroundClip.Center = DXScene.ScreenArea.GetCenter();
		backgroundClip.Z = -100;
		content.AddObject(backgroundClip);
		backgroundClip.StartScript(0, true, 1.0f, false, 0);
		
		// Black mask
		topMask = new DXObject((DXImage)Color.Black);
		topMask.State.AreaStyle = DXObjectState.TAreaStyle.Proportional;
		topMask.MaxDimension = DXScene.Unit * 100000.0f;
		topMask.Center = DXScene.ScreenArea.GetCenter();
		topMask.Bottom = content.PixelArea.Top + DXScene.Unit * 100.0f;
		topMask.Z = 1000;
		topMask.InheritImageAttributes = false;
		content.AddObject(topMask);
		
		bottomMask = topMask.Clone();
		content.AddObject(bottomMask);
		bottomMask.Top = content.PixelArea.Top + DXScene.Unit * 620.0f;
		bottomMask.Z = 100000;
		// Music starts only after the layout is complete.
		DXSoundSystem.PlayMusic(Strings2.MessageKeys.hcu(), 0, 1.0f, false);
	}

	/// <summary>
	/// Hides the cursor, makes background the scene's base, adds content, and gives content a new
	/// animation. The first clip gets a 6700 transition with no deltas. The scroll clip then gets a
	/// 210000 transition that moves the center up by the content height minus 420 units (with Unit
	/// 1 and a height of 12000, that is -11580), followed by a 5000 transition.
	/// </summary>
	public override void
		OnUpdate()
	{
		base.OnUpdate() ;
		
		DXGame.Current.CursorVisible = false;
		base.Scene.Init(background);
		base.Scene.AddObject(content);

		content.Animation = new DXAnimation();
		DXClip
			scrollClip = content.Animation.NewClip();

		content.Animation.Clips[0].NewTransition(6700);
		scrollClip.NewTransition(210000, 0.02f).DeltaCenter = new PointF(0.0f, -content.Height + DXScene.Unit * 420.0f);
		scrollClip.NewTransition(5000);
		// FadeOut is deferred to the start of a frame, so that content.Animation is replaced
		// outside the OnFinished callback of the very animation being replaced.
		content.Animation.OnFinished += (animation) =>
			{
				DXGame.Current.InvokeOnStartFrame(() =>
					{
						FadeOut() ;
					});
			};
	}

	/// <summary>
	/// Escape, Enter or Back start FadeOut only while the game is not loading; the key is always
	/// passed on to the base handler as well.
	/// </summary>
	public override bool
		OnKeyDown(DXKeys key)
	{
		if (GameMain.GetInstance().IsLoading == false)
			if (key == DXKeys.Escape || key == DXKeys.Enter || key == DXKeys.Back || key == DXKeys.Enter)
				FadeOut();
		
		return base.OnKeyDown(key);
	}

	/// <summary>
	/// Replaces the current animation, discarding the scroll, with a 3000 transition that takes
	/// opacity, brightness and contrast to 0. When it finishes, at the next frame start, it sets
	/// the global fade duration to 2000, shows the cursor, and returns to the main menu. Calling it
	/// again restarts the fade.
	/// </summary>
	private void
		FadeOut()
	{
		content.Animation = new DXAnimation();
		DXTransition transition = content.Animation.NewClip().NewTransition(3000);
		transition.RangeOpacity = new DXRange<float?>(0.0f);
		transition.RangeBrightness = new DXRange<float?>(0.0f);
		transition.RangeContrast = new DXRange<float?>(0.0f);
		content.Animation.OnFinished += (animation) =>
			{
				DXGame.Current.InvokeOnStartFrame(() =>
				{
					GameMain.fadeOutDurationMs = 2000 ;
					DXGame.Current.CursorVisible = true;
					GameMain.GetInstance().ReturnToMainMenu(null, false);
				});
			};
	}

	/// <summary>
	/// Stops the music with the same 4000 argument used in OnLoad.
	/// </summary>
	public override void
		OnDispose()
	{
		base.OnDispose() ;
		
		DXSoundSystem.StopMusic(4000);
	}
}
