// Part of the Futile replacement, for the host only (the example and the tests): it steps the player
// loop at a fixed frame time, hands in the user's touches as Futile would get them, and describes
// what is on screen: the visible labels, top to bottom, the touchable images that have no label, and
// the small images beside a label (a tick, an icon) or standing alone as a piece of a board.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class FutileHost
{
	public const float FRAME_SECONDS = 1f / 30f;

	public static void Step()
	{
		PlayerLoop.Step(FRAME_SECONDS);
	}

	public static void Wait(float seconds)
	{
		int frames = (int) Math.Ceiling(seconds / FRAME_SECONDS - 0.001f);
		for (int i = 0; i < frames && !Application.isQuitting; i++) {
			Step();
		}
	}

	public static void Resize(int width, int height)
	{
		Screen.SetResolution(width, height, false);
		Step();
	}

	public static void Tap(Vector2 position)
	{
		Futile.touchManager.HandleTouch(position, TouchPhase.Began);
		Step();
		Futile.touchManager.HandleTouch(position, TouchPhase.Ended);
		Step();
	}

	// Taps the visible label that holds the text; false if there is none.
	public static bool Tap(string text)
	{
		FLabel label = Futile.stage.FindVisibleLabel(text);
		if (label == null) {
			return false;
		}
		Tap(label.GetGlobalCentre());
		return true;
	}

	public static void Swipe(Vector2 from, Vector2 to)
	{
		const int MOVES = 5;
		Futile.touchManager.HandleTouch(from, TouchPhase.Began);
		Step();
		for (int i = 1; i <= MOVES; i++) {
			Futile.touchManager.HandleTouch(from + (to - from) * (i / (float) MOVES), TouchPhase.Moved);
			Step();
		}
		Futile.touchManager.HandleTouch(to, TouchPhase.Ended);
		Step();
	}

	public static List<string> DescribeScreen()
	{
		List<string> lines = new List<string>();
		List<FLabel> labels = Futile.stage.GetVisibleLabels();
		foreach (FLabel label in labels) {
			lines.Add(label.text.Replace("\r", "").Replace("\n", " / ") + "  @ " + Describe(label.GetGlobalCentre()));
		}
		List<FSingleTouchableInterface> targets = Futile.touchManager.GetSingleTouchTargets();
		foreach (FSingleTouchableInterface target in targets) {
			FContainer node = target as FContainer;
			if (node == null || node.stage == null || !node.IsAncestryVisible() || node.GetConcatenatedAlpha() < 0.01f) {
				continue;
			}
			for (int i = 0; i < node.GetChildCount(); i++) {
				FSprite sprite = node.GetChildAt(i) as FSprite;
				if (sprite != null) {
					Vector2 centre = Centre(sprite);
					if (Math.Abs(centre.x) <= Futile.screen.halfWidth && Math.Abs(centre.y) <= Futile.screen.halfHeight && !labels.Exists(label => IsLabelled(node, sprite, label))) {
						lines.Add("[" + sprite.element.name + "]  @ " + Describe(centre));
					}
					break;
				}
			}
		}
		List<KeyValuePair<Vector2, string>> images = new List<KeyValuePair<Vector2, string>>();
		foreach (FNode node in Futile.stage.UpdateDepths()) {
			FContainer container = node as FContainer;
			if (container == null || targets.Contains(container as FSingleTouchableInterface)) {
				continue;
			}
			float lineHeight = 0;
			for (int i = 0; i < container.GetChildCount(); i++) {
				FLabel label = container.GetChildAt(i) as FLabel;
				if (label != null && labels.Contains(label)) {
					lineHeight = Math.Max(lineHeight, label.GetPointHeight() * Scale(label));
				}
			}
			if (lineHeight == 0) {
				// a piece: a container of images only shows as its first image, when that is small
				for (int i = 0; i < container.GetChildCount(); i++) {
					FSprite sprite = container.GetChildAt(i) as FSprite;
					if (sprite != null) {
						float size = Math.Max(sprite.element.sourceSize.x, sprite.element.sourceSize.y) * Math.Abs(sprite.scale) * Scale(sprite);
						if (sprite.IsAncestryVisible() && sprite.stage != null && sprite.GetConcatenatedAlpha() >= 0.5f && size >= 12 && size <= 96 && !(container is FStage)) {
							images.Add(new KeyValuePair<Vector2, string>(Centre(sprite), sprite.element.name));
						}
						break;
					}
				}
				continue;
			}
			for (int i = 0; i < container.GetChildCount(); i++) {
				FSprite sprite = container.GetChildAt(i) as FSprite;
				if (sprite != null && sprite.isVisible && sprite.GetConcatenatedAlpha() >= 0.01f
					&& Math.Max(sprite.element.sourceSize.x, sprite.element.sourceSize.y) * Math.Abs(sprite.scale) * Scale(sprite) <= 3 * lineHeight) {
					images.Add(new KeyValuePair<Vector2, string>(Centre(sprite), sprite.element.name));
				}
			}
		}
		images.Sort((a, b) => Math.Abs(a.Key.y - b.Key.y) > 1f ? b.Key.y.CompareTo(a.Key.y) : a.Key.x.CompareTo(b.Key.x));
		foreach (KeyValuePair<Vector2, string> image in images) {
			lines.Add("(" + image.Value + ")  @ " + Describe(image.Key));
		}
		return lines;
	}

	static Vector2 Centre(FSprite sprite)
	{
		Rect rect = sprite.textureRect;
		return sprite.LocalToGlobal(new Vector2(rect.x + rect.width / 2f, rect.y + rect.height / 2f));
	}

	// The scale from the node's container's space to the screen.
	static float Scale(FNode node)
	{
		Vector2 origin = node.LocalToGlobal(Vector2.zero);
		return (node.LocalToGlobal(new Vector2(1, 0)) - origin).magnitude / Math.Max(1e-6f, Math.Abs(node.scaleX));
	}

	// Whether the label is the touchable's own: inside it, or beside it in its container and over its image.
	static bool IsLabelled(FContainer node, FSprite sprite, FLabel label)
	{
		if (label.container == node) {
			return true;
		}
		return label.container == node.container && Covers(sprite, label.GetGlobalCentre());
	}

	// Whether the sprite's image covers the point on screen (a full-screen image is taken to cover none).
	static bool Covers(FSprite sprite, Vector2 point)
	{
		Rect rect = sprite.textureRect;
		Vector2 corner = sprite.LocalToGlobal(new Vector2(rect.xMin, rect.yMin));
		Vector2 opposite = sprite.LocalToGlobal(new Vector2(rect.xMax, rect.yMax));
		float width = Math.Abs(opposite.x - corner.x);
		float height = Math.Abs(opposite.y - corner.y);
		if (width >= Futile.screen.width && height >= Futile.screen.height) {
			return false;
		}
		return point.x >= Math.Min(corner.x, opposite.x) && point.x <= Math.Max(corner.x, opposite.x)
			&& point.y >= Math.Min(corner.y, opposite.y) && point.y <= Math.Max(corner.y, opposite.y);
	}

	static string Describe(Vector2 point)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:0}, {1:0})", point.x, point.y);
	}
}
