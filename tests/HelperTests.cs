/*
 * Checks the colour, layer and sprite-collection helpers: instances set when their component is
 * added, colours that fall back to a default for unknown numbers, and layer names mapped to
 * numbers and back.
 */
using UnityEngine;
using Xunit;

public class HelperTests {
	[Fact]
	public void ColorHelperGivesBombAndPieceColoursWithTheirDefaults() {
		ColorHelper colors = new GameObject("Colors").AddComponent<ColorHelper>();
		Assert.Same(colors, ColorHelper.Instance);
		colors.color3 = ColorHelper.CreateColor(255, 0, 51);
		colors.color7 = new Color(0, 0, 0, 1);
		colors.colorRed = new Color(1, 0, 0, 1);
		colors.colorCyan = new Color(0, 1, 1, 1);
		// CreateColor takes values from 0 to 255, so (255, 0, 51) becomes (1, 0, 0.2, 1).
		Assert.Equal(new Color(1, 0, 0.2f, 1), colors.GetBombColor(3));
		// A bomb number with no colour of its own gives color7, and an unknown piece type gives
		// colorCyan.
		Assert.Equal(colors.color7, colors.GetBombColor(9));
		Assert.Equal(colors.colorRed, colors.GetChessColor(ChessType.RED));
		Assert.Equal(colors.colorCyan, colors.GetChessColor((ChessType)9));
	}

	[Fact]
	public void LayersGoFromNameToNumberAndBack() {
		// Water is index 4 of the built-in layers; an unknown name gives -1.
		Assert.Equal(4, LayerHelper.layer("Water"));
		Assert.Equal("Water", LayerHelper.layerName(4));
		Assert.Equal(-1, LayerHelper.layer("NoSuchLayer"));
	}

	[Fact]
	public void SpriteCollectionHelperIsSetOnAwake() {
		SpriteCollectionHelper helper = new GameObject("Sprites").AddComponent<SpriteCollectionHelper>();
		Assert.Same(helper, SpriteCollectionHelper.Instance);
	}
}
