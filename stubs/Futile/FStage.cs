// Futile replacement (small working stand-in for the Futile 2D framework): the root of the display
// tree. Nothing is drawn (no renderer is rebuilt); instead the stage can list the labels that are on
// screen, top to bottom, and find a visible label by its text.
using System;
using System.Collections.Generic;
using UnityEngine;

public class FStage : FContainer
{
	public FStage() : base()
	{
		_stage = this;
	}

	public override void HandleAddedToStage()
	{
	}

	// Numbers every node in draw order, so that a later (higher) node has the higher touch priority.
	public List<FNode> UpdateDepths()
	{
		List<FNode> nodes = new List<FNode>();
		CollectInDrawOrder(nodes);
		for (int i = 0; i < nodes.Count; i++) {
			nodes[i]._depth = i + 1;
		}
		return nodes;
	}

	// The labels that can be seen: visible with their ancestors, not transparent, not empty, and
	// with their centre on the screen; from the top of the screen down, then left to right.
	public List<FLabel> GetVisibleLabels()
	{
		List<FLabel> labels = new List<FLabel>();
		foreach (FNode node in UpdateDepths()) {
			FLabel label = node as FLabel;
			if (label == null || string.IsNullOrEmpty(label.text) || !label.IsAncestryVisible() || label.GetConcatenatedAlpha() < 0.01f) {
				continue;
			}
			Vector2 centre = label.GetGlobalCentre();
			if (Math.Abs(centre.x) <= Futile.screen.halfWidth + 0.5f && Math.Abs(centre.y) <= Futile.screen.halfHeight + 0.5f) {
				labels.Add(label);
			}
		}
		List<FLabel> sorted = new List<FLabel>(labels);
		sorted.Sort((a, b) => {
			Vector2 pa = a.GetGlobalCentre();
			Vector2 pb = b.GetGlobalCentre();
			if (Math.Abs(pa.y - pb.y) > 1f) {
				return pb.y.CompareTo(pa.y);
			}
			return pa.x.CompareTo(pb.x);
		});
		return sorted;
	}

	// The visible label whose text is the given text, else the first that holds it; null if none.
	public FLabel FindVisibleLabel(string text)
	{
		List<FLabel> labels = GetVisibleLabels();
		foreach (FLabel label in labels) {
			if (label.text.Trim() == text) {
				return label;
			}
		}
		foreach (FLabel label in labels) {
			if (label.text.Contains(text)) {
				return label;
			}
		}
		return null;
	}
}
