/*
 * Shows one achievement, chosen by the "id" parameter, as a row of icon, status badge, name and
 * description, built when the pagelet starts. The badge and a greyed icon reflect whether the
 * current bookmark has unlocked it, so a current bookmark must exist by Start. If no achievement
 * was set, nothing is drawn, but the pagelet keeps its fixed 200 by 31.5 size.
 */
using System;
using UnityEngine;

public class ShowAchievementPagelet : FContainerPagelet
{
	protected float naturalWidth;
	protected float naturalHeight;
	
	protected Achievement _achievement;


	public ShowAchievementPagelet()
		: base(UIConstants.STYLE) {
		naturalWidth = 200;
		naturalHeight = 30;
	}

	public override void SetConfigParameter(string paramName, string paramValue) {
		base.SetConfigParameter(paramName, paramValue);
		
		if("id".Equals(paramName)) {
			this._achievement = EighthContinentAchievements.GetAchievement(paramValue);
		}
	}

	public override float GetWidth() {
		return naturalWidth;
	}

	public override float GetHeight() {
		// Reports 5% above the 30-point row, i.e. 31.5.
		return naturalHeight * 1.05f;
	}

	public override void Start() {
		this.CreateAndAddChildren();
	}
	
	public override void Stop() {}

	protected virtual void CreateAndAddChildren() {
		if(_achievement != null) {
			FSprite iconSprite = new FSprite(_achievement.GetIconElementName());
			iconSprite.x = -85f;
			// Fits the icon inside a 30-by-30 box, keeping its aspect ratio. A 60-by-40 source
			// gives scales 0.5 and 0.75; the smaller wins, so the icon is drawn 30 by 20.
			float xScale = 30 / iconSprite.element.sourceSize.x;
			float yScale = 30 / iconSprite.element.sourceSize.y;
			iconSprite.scale = Mathf.Min(xScale, yScale);
			this.AddChild(iconSprite);

			FSprite achievementSprite = null;
			// Locked achievements get a grey icon and a red cross; unlocked ones get a green tick.
			if(!EighthContinentBehaviour.INSTANCE.currentBookmark.IsAchievementUnlocked(_achievement.GetId())) {
				iconSprite.color = new Color(0.5f, 0.5f, 0.5f, 1f);
				achievementSprite = new FSprite("cross");
				achievementSprite.color = Color.red;
			}
			else {
				achievementSprite = new FSprite("tick");
				achievementSprite.color = Color.green;
			}
			
			achievementSprite.x = -75f;
			achievementSprite.y = -10;
			// The badge is scaled to 20 points wide and offset down and to the right so it
			// overlaps the icon's corner.
			achievementSprite.scale = 20 / achievementSprite.element.sourceSize.x;
			this.AddChild(achievementSprite);

			FLabel achievementNameLabel = new FLabel(_style.fontNameBoldItalic, _achievement.GetName());
			achievementNameLabel.anchorX = 0f;
			achievementNameLabel.anchorY = 1f;
			// Name and description are left- and top-anchored at the same x, with the name above
			// at 15 and the smaller description at 3.
			achievementNameLabel.x = -65f;
			achievementNameLabel.y = 15;
			achievementNameLabel.color = _style.textColor;
			achievementNameLabel.scale = _style.defaultLabelScale * 0.22f;

			this.AddChild(achievementNameLabel);

			FLabel achievementDescriptionLabel = new FLabel(_style.fontNameNormal, _achievement.GetDescription());
			achievementDescriptionLabel.anchorX = 0f;
			achievementDescriptionLabel.anchorY = 1f;
			achievementDescriptionLabel.x = -65f;
			achievementDescriptionLabel.y = 3;
			achievementDescriptionLabel.color = _style.textColor;
			achievementDescriptionLabel.scale = _style.defaultLabelScale * 0.18f;
			
			this.AddChild(achievementDescriptionLabel);
		}
		
	}

	public override void SetMaximized(bool maximized) {
		// Ignores the argument, so the row never maximises.
		this._maximized = false;
	}
}
