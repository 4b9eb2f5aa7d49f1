/*
 * Builds and refreshes the on-screen face of one EighthContinentCard as a fixed 240 by 360
 * container holding a tinted background button, an optional icon, uses and rest badges in the top
 * corners, the name, a column of stat rows and an optional effect description. The constructor
 * stores the model, CreateAndAddChildren builds every child from it, and only then do
 * UpdateUsesLayout and UpdateCooldownLayout set badge text and colours. Later model changes show
 * up only when UpdateLayout is called, and it refreshes just the badges and the attack, defence
 * and speed values. ShowUsesParticle lays a short animated label over the uses badge.
 */
using UnityEngine;

/**
 * This is a SizedFContainer that contains all the FContainers and SpriteNodeUI that make up a card.
 */
public class EighthContinentCardSizedFContainer : SizedFContainer {

	// the model
	protected EighthContinentCard _parent;

	// Visual Properties
	protected Button _button;

	protected FLabel _nameLabel;

	/// <summary>
	/// Left null when the card has no iconElementName, so any code touching it must check first.
	/// </summary>
	protected FSprite _iconSprite; // can be null

	protected FSprite _usesSprite;
	protected FLabel _usesLabel;
	protected FLabel _usesMarkerLabel; // adjacent to _usesLabel

	/// <summary>
	/// Top-left badge for rounds of rest still to wait; its text and colour are set only by
	/// UpdateCooldownLayout.
	/// </summary>
	protected FSprite _cooldownRemainingSprite;
	protected FLabel _cooldownRemainingLabel;

	protected FLabel _damageLabel;
	protected FLabel _protectionLabel;
	protected FLabel _speedLabel;

	/// <summary>
	/// Shows the card's full cooldown length, written once at construction and not refreshed by
	/// UpdateLayout.
	/// </summary>
	protected FLabel _cooldownLabel;


	// this label is animated other visual flair to indicate that a hero has used this card
	protected FLabel _effectResultLabel;
	/// <summary>
	/// Both effect labels stay null when the card has no during-, before- or after-hit effect, and
	/// this one also stays null when that effect has no condition.
	/// </summary>
	protected FLabel _effectConditionLabel;

	/// <summary>
	/// Picked from the card type in CreateAndAddChildren and handed to the background button as its
	/// normal and pressed tints.
	/// </summary>
	protected Color _normalTintColor;
	protected Color _pressedTintColor;


	/// <summary>
	/// Holds only the latest particle label, so the next ShowUsesParticle call can remove it before
	/// starting another.
	/// </summary>
	protected FLabel _usesParticleLabel; // this can be tweened 

	/// <summary>
	/// Order matters: _parent must be set before CreateAndAddChildren reads the model, and the
	/// children must exist before the two layout updates write to them.
	/// </summary>
	public EighthContinentCardSizedFContainer(EighthContinentCard parent) {

		_parent = parent;

		CreateAndAddChildren();

		// update the _usesSprite, _usesLabel, _usesMarkerLabel, _cooldownRemainingSprite, _cooldownRemainingLabel 
		UpdateUsesLayout();
		UpdateCooldownLayout();
	}


	/// <summary>
	/// TEXT_COLOR is for fixed captions and HIGHLIGHT_TEXT_COLOR for values; in each tint pair
	/// every component of the pressed colour is at least as high as in the normal one.
	/// </summary>
	protected static Color TEXT_COLOR = new Color(0.6F, 0.45F, 0.3F, 1.0F);
	protected static Color HIGHLIGHT_TEXT_COLOR = new Color(0.8F, 0.6F, 0.4F, 1.0F);
	protected static Color NORMAL_TINT_COLOR = new Color(0.9F, 0.9F, 0.9F, 1.0F);
	protected static Color PRESSED_TINT_COLOR = new Color(1.0F, 1.0F, 1.0F, 1.0F);
	protected static Color VENUE_NORMAL_TINT_COLOR = new Color(0.7F, 0.7F, 0.9F, 1.0F);
	protected static Color VENUE_PRESSED_TINT_COLOR = new Color(0.8F, 0.8F, 1.0F, 1.0F);
	protected static Color ENEMY_SPECIFIC_NORMAL_TINT_COLOR = new Color(0.9F, 0.9F, 0.5F, 1.0F);
	protected static Color ENEMY_SPECIFIC_PRESSED_TINT_COLOR = new Color(1.0F, 1.0F, 0.6F, 1.0F);

	/// <summary>
	/// These colours serve both the uses badge and the rest badge.
	/// </summary>
	protected static Color ALL_USES_LEFT_COLOR = Color.green;
	protected static Color ONE_USE_LEFT_COLOR = new Color(1.0F, 0.6F, 0.0F, 1.0F);
	protected static Color NO_USES_LEFT_COLOR = Color.red;
	protected static Color NOT_ALL_USES_LEFT_COLOR = Color.yellow;

	public Button button {
		get { return _button; } 
	}

	/// <summary>
	/// Fixed size, independent of the children; every child coordinate set below lies within ±120
	/// horizontally and ±180 vertically.
	/// </summary>
	public override float GetWidth() {
		return 240;
	}

	public override float GetHeight() {
		return 360;
	}

	/// <summary>
	/// The name, rest length, icon, tints and effect text keep the values from construction.
	/// Card.SPEED_NAMES is indexed by speed, so speed must be a valid index into it.
	/// </summary>
	public void UpdateLayout() {
		UpdateCooldownLayout();
		UpdateUsesLayout();
		_damageLabel.UpdateText(_parent.damage.ToString());
		_protectionLabel.UpdateText(_parent.protection.ToString());
		_speedLabel.UpdateText(Card.SPEED_NAMES[_parent.speed]);
	}

	protected void UpdateUsesLayout() {
		// -1 marks unlimited uses; the whole badge is hidden only when both counts are -1.
		if (parent.remainingUses == -1 && parent.maxUses == -1) {
			// no uses markers are displayed if this card has unlimited uses 
			_usesSprite.isVisible = false;
			_usesLabel.isVisible = false;
			_usesMarkerLabel.isVisible = false;
		}
		else {
			_usesSprite.isVisible = true;
			_usesLabel.isVisible = true;
			_usesMarkerLabel.isVisible = true;

			// A single -1 still counts as unlimited and shows a green "Inf." badge.
			if (parent.remainingUses == -1 || parent.maxUses == -1) {
				_usesSprite.color = ALL_USES_LEFT_COLOR;
				_usesLabel.UpdateText("Inf.");
			}
			else {
				// remaining uses and max uses are positive integers
				_usesLabel.UpdateText(parent.remainingUses.ToString() + "/" + parent.maxUses.ToString());
				// Equal counts are tested first, so a full card is green even with a single use: 1
				// of 1 is green, 3 of 3 green, 2 of 3 yellow, 1 of 3 orange, 0 of 3 red.
				if (parent.remainingUses == parent.maxUses) {
					_usesSprite.color = ALL_USES_LEFT_COLOR;
				}
				else if (parent.remainingUses == 0) {
					_usesSprite.color = NO_USES_LEFT_COLOR;
				}
				else if (parent.remainingUses == 1) {
					_usesSprite.color = ONE_USE_LEFT_COLOR;
				}
				else {
					_usesSprite.color = NOT_ALL_USES_LEFT_COLOR;
				}
			}
		}
	}

	protected void UpdateCooldownLayout() {
		// No remaining uses overrides any cooldown and shows a red "-"; otherwise 0 rounds shows a
		// green "Ready" at scale 0.35 instead of 0.5.
		if (parent.remainingUses == 0) {
			_cooldownRemainingSprite.color = NO_USES_LEFT_COLOR;
			_cooldownRemainingLabel.UpdateText("-");
			_cooldownRemainingLabel.scale = 0.5F;
		}
		else if (parent.cooldownRemaining == 0) {
			_cooldownRemainingSprite.color = ALL_USES_LEFT_COLOR;
			_cooldownRemainingLabel.UpdateText("Ready");
			_cooldownRemainingLabel.scale = 0.35F;
		}
		else {
			_cooldownRemainingLabel.UpdateText(parent.cooldownRemaining.ToString());
			_cooldownRemainingLabel.scale = 0.5F;
			// A rest of 1 is yellow and anything above 1 is orange, e.g. 3 shows "3" on orange; a
			// negative value updates the text but keeps the previous colour.
			if (parent.cooldownRemaining == 1) {
				_cooldownRemainingSprite.color = NOT_ALL_USES_LEFT_COLOR;
			}
			else if (parent.cooldownRemaining > 0) {
				_cooldownRemainingSprite.color = ONE_USE_LEFT_COLOR;
			}
		}
	}

	/**
	 * This showUsesParticle is called immediately after parent is used.
	 */
	public void ShowUsesParticle(string label) {

		// first remove any existing particle animations this card is already playing
		if (_usesParticleLabel != null) {
			// Removing the old label before the reference is replaced keeps at most one particle
			// label on the card.
			_usesParticleLabel.RemoveFromContainer();
		}

		// Placed over the uses badge with the same 45-degree tilt as the uses text.
		_usesParticleLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, label);
		_usesParticleLabel.x = 92;
		_usesParticleLabel.y = 154;
		_usesParticleLabel.rotation = 45;
		_usesParticleLabel.color = HIGHLIGHT_TEXT_COLOR;
		AddChild(_usesParticleLabel);

		// floatProp with false sets absolute targets, so the label drifts from (92,154) to
		// (107,169), 15 units on each axis, while growing to scale 1.5.
		GoTweenConfig scaleUp = new GoTweenConfig();
		scaleUp.floatProp("scale", 1.5f, false);
		scaleUp.floatProp("x", 107f, false);
		scaleUp.floatProp("y", 169f, false);
		scaleUp.setEaseType(GoEaseType.BounceOut);

		GoTweenConfig fadeAndScaleDown = new GoTweenConfig();
		fadeAndScaleDown.floatProp("scale", 0.5f, false);
		fadeAndScaleDown.floatProp("alpha", 0f, false);

		// The chain runs 1.0 s of bounce-out growth, a 0.25 s hold, then 0.25 s shrinking to 0.5
		// while fading to alpha 0, about 1.5 s in all.
		GoTweenChain chain = new GoTweenChain();
		chain.append(new GoTween(_usesParticleLabel, 1.0f, scaleUp));
		chain.appendDelay(0.25F);
		chain.append(new GoTween(_usesParticleLabel, 0.25f, fadeAndScaleDown));
		// After fading, the label stays a child at alpha 0; in this class only the next
		// ShowUsesParticle call removes it.
		chain.play();
	}

	/// <summary>
	/// Replacing the model rebuilds no children; only what UpdateLayout refreshes reflects the new
	/// card.
	/// </summary>
	public EighthContinentCard parent {
		get { return this._parent; }
		set { this._parent = value; }
	}

	/// <summary>
	/// Same as calling the constructor directly.
	/// </summary>
	public static EighthContinentCardSizedFContainer GetInstance(EighthContinentCard parent) {
		EighthContinentCardSizedFContainer instance = 
			new EighthContinentCardSizedFContainer(parent);
		return instance;
	}

	protected void CreateAndAddChildren() {

		// Venue cards get a bluish tint, enemy-specific cards a yellowish one, and every other
		// type near-white.
		if (parent.type == EighthContinentCard.TYPE_VENUE) {
			_normalTintColor = VENUE_NORMAL_TINT_COLOR;
			_pressedTintColor = VENUE_PRESSED_TINT_COLOR;
		}
		else if (parent.type == EighthContinentCard.TYPE_ENEMY_SPECIFIC) {
			_normalTintColor = ENEMY_SPECIFIC_NORMAL_TINT_COLOR;
			_pressedTintColor = ENEMY_SPECIFIC_PRESSED_TINT_COLOR;
		}
		else {
			_normalTintColor = NORMAL_TINT_COLOR;
			_pressedTintColor = PRESSED_TINT_COLOR;
		}

		// Added first, so every later child draws over the background.
		_button = new ChangeColorButton("combat_card_background", _normalTintColor, _pressedTintColor);
		AddChild(_button);

		if (_parent.iconElementName != null) {
			_iconSprite = new FSprite(parent.iconElementName);
			_iconSprite.y = 70f;
			_iconSprite.alpha = 0.5f;
			// Fits the icon into a 220 by 220 box keeping its aspect ratio, capped at 1.2: a
			// 440×220 source gives min(0.5, 1.0) = 0.5, while a 100×100 source gives 2.2, cut to
			// 1.2.
			float xScale = 220 / _iconSprite.element.sourceSize.x;
			float yScale = 220 / _iconSprite.element.sourceSize.y;
			_iconSprite.scale = Mathf.Min(xScale, yScale);
			if (_iconSprite.scale > 1.2f) {
				_iconSprite.scale = 1.2f;
			}
			AddChild(_iconSprite);
		}

		_usesSprite = new FSprite("combat_card_uses_background");
		_usesSprite.x = 90;
		_usesSprite.y = 151;
		// The negative scaleX mirrors the badge image that the left-hand rest badge uses
		// unflipped.
		_usesSprite.scaleX = -1;
		AddChild(_usesSprite);
		_usesMarkerLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Uses");
		_usesMarkerLabel.x = 103;
		_usesMarkerLabel.y = 163;
		_usesMarkerLabel.scale = 0.25F;
		_usesMarkerLabel.rotation = 45;
		_usesMarkerLabel.color = TEXT_COLOR;
		AddChild(_usesMarkerLabel);
		// The starting "Inf." is overwritten by UpdateUsesLayout right after construction.
		_usesLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Inf.");
		_usesLabel.x = 92;
		_usesLabel.y = 152;
		_usesLabel.scale = 0.45F;
		_usesLabel.rotation = 45;
		_usesLabel.color = HIGHLIGHT_TEXT_COLOR;
		AddChild(_usesLabel);

		_cooldownRemainingSprite = new FSprite("combat_card_uses_background");
		_cooldownRemainingSprite.x = -90;
		_cooldownRemainingSprite.y = 151;
		AddChild(_cooldownRemainingSprite);
		// The caption is local because it never changes; only the badge sprite and value label are
		// kept for UpdateCooldownLayout.
		FLabel cooldownRemainingMarkerLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Rest");
		cooldownRemainingMarkerLabel.x = -103;
		cooldownRemainingMarkerLabel.y = 163;
		cooldownRemainingMarkerLabel.scale = 0.25F;
		cooldownRemainingMarkerLabel.rotation = -45;
		cooldownRemainingMarkerLabel.color = TEXT_COLOR;
		AddChild(cooldownRemainingMarkerLabel);
		_cooldownRemainingLabel = new FLabel(UIConstants.OUTLINE_FONT_NAME, "Ready");
		_cooldownRemainingLabel.x = -92;
		_cooldownRemainingLabel.y = 152;
		_cooldownRemainingLabel.scale = 0.35F;
		_cooldownRemainingLabel.rotation = -45;
		_cooldownRemainingLabel.color = HIGHLIGHT_TEXT_COLOR;
		AddChild(_cooldownRemainingLabel);

		_nameLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, parent.label);
		_nameLabel.x = 0;
		_nameLabel.y = 130;
		_nameLabel.scale = 0.55F;
		_nameLabel.color = TEXT_COLOR;
		AddChild(_nameLabel);

		// Stat rows sit 30 units apart at y 100, 70, 40 and 10; each caption is right-anchored at
		// x -5 and each value left-anchored at x 0, leaving a 5-unit gap.
		FLabel attackStatLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Attack:");
		attackStatLabel.anchorX = 1;
		attackStatLabel.anchorY = 1;
		attackStatLabel.x = -5;
		attackStatLabel.y = 100;
		attackStatLabel.scale = 0.5F;
		attackStatLabel.color = TEXT_COLOR;
		AddChild(attackStatLabel);

		// Protection appears under the caption "Defence:"; UpdateLayout rewrites this value and
		// the damage value.
		_damageLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, parent.damage.ToString());
		_damageLabel.anchorX = 0;
		_damageLabel.anchorY = 1;
		_damageLabel.x = 0;
		_damageLabel.y = 100;
		_damageLabel.scale = 0.5F;
		_damageLabel.color = HIGHLIGHT_TEXT_COLOR;
		AddChild(_damageLabel);

		FLabel defenceStatLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Defence:");
		defenceStatLabel.anchorX = 1;
		defenceStatLabel.anchorY = 1;
		defenceStatLabel.x = -5;
		defenceStatLabel.y = 70;
		defenceStatLabel.scale = 0.5F;
		defenceStatLabel.color = TEXT_COLOR;
		AddChild(defenceStatLabel);

		_protectionLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, parent.protection.ToString());
		_protectionLabel.anchorX = 0;
		_protectionLabel.anchorY = 1;
		_protectionLabel.x = 0;
		_protectionLabel.y = 70;
		_protectionLabel.scale = 0.5F;
		_protectionLabel.color = HIGHLIGHT_TEXT_COLOR;
		AddChild(_protectionLabel);

		FLabel speedStatLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Speed:");
		speedStatLabel.anchorX = 1;
		speedStatLabel.anchorY = 1;
		speedStatLabel.x = -5;
		speedStatLabel.y = 40;
		speedStatLabel.scale = 0.5F;
		speedStatLabel.color = TEXT_COLOR;
		AddChild(speedStatLabel);

		_speedLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, Card.SPEED_NAMES[parent.speed]);
		_speedLabel.anchorX = 0;
		_speedLabel.anchorY = 1;
		_speedLabel.x = 0;
		_speedLabel.y = 40;
		_speedLabel.scale = 0.5F;
		_speedLabel.color = HIGHLIGHT_TEXT_COLOR;
		AddChild(_speedLabel);

		FLabel cooldownStatLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Rest:");
		cooldownStatLabel.anchorX = 1;
		cooldownStatLabel.anchorY = 1;
		cooldownStatLabel.x = -5;
		cooldownStatLabel.y = 10;
		cooldownStatLabel.scale = 0.5F;
		cooldownStatLabel.color = TEXT_COLOR;
		AddChild(cooldownStatLabel);

		// For example, cooldown 0 reads "None", 1 reads "1 Round" and 3 reads "3 Rounds".
		if (parent.cooldown == 0) {
			_cooldownLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "None");
		} else if (parent.cooldown == 1) {
			_cooldownLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "1 Round");
		} else {
			_cooldownLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, parent.cooldown.ToString() + " Rounds");
		}
		_cooldownLabel.anchorX = 0;
		_cooldownLabel.anchorY = 1;
		_cooldownLabel.x = 0;
		_cooldownLabel.y = 10;
		_cooldownLabel.scale = 0.5F;
		_cooldownLabel.color = HIGHLIGHT_TEXT_COLOR;
		AddChild(_cooldownLabel);

		// display descriptions of effects on the card
		Effect activeEffect = null;
		// Only one effect is described, chosen in the order during-hit, before-hit, after-hit, so
		// a card with several shows only the first found.
		if (parent.duringHitEffect != null) {
			activeEffect = parent.duringHitEffect;
		}
		else if (parent.beforeHitEffect != null) {
			activeEffect = parent.beforeHitEffect;
		}
		else if (parent.afterHitEffect != null) {
			activeEffect = parent.afterHitEffect;
		}

		// Effect rows start at y -20 below the stat rows; descriptions use a smaller scale and are
		// indented 5 units from their captions.
		if (activeEffect != null) {
			FLabel effectLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Effect:");
			effectLabel.anchorX = 0;
			effectLabel.anchorY = 1;
			effectLabel.x = -100;
			effectLabel.y = -20;
			effectLabel.scale = 0.45F;
			effectLabel.color = TEXT_COLOR;
			AddChild(effectLabel);

			_effectResultLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, activeEffect.result.description);
			_effectResultLabel.anchorX = 0;
			_effectResultLabel.anchorY = 1;
			_effectResultLabel.x = -95;
			_effectResultLabel.y = -42;
			_effectResultLabel.scale = 0.35F;
			_effectResultLabel.color = HIGHLIGHT_TEXT_COLOR;
			AddChild(_effectResultLabel);

			// Without a condition, no condition rows are added and _effectConditionLabel stays
			// null.
			if (activeEffect.condition != null) {
				FLabel conditionLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, "Condition:");
				conditionLabel.anchorX = 0;
				conditionLabel.anchorY = 1;
				conditionLabel.x = -100;
				conditionLabel.y = -85;
				conditionLabel.scale = 0.45F;
				conditionLabel.color = TEXT_COLOR;
				AddChild(conditionLabel);

				_effectConditionLabel = new FLabel(UIConstants.SHADOW_FONT_NAME, activeEffect.condition.description);
				_effectConditionLabel.anchorX = 0;
				_effectConditionLabel.anchorY = 1;
				_effectConditionLabel.x = -95;
				_effectConditionLabel.y = -107;
				_effectConditionLabel.scale = 0.35F;
				_effectConditionLabel.color = HIGHLIGHT_TEXT_COLOR;
				AddChild(_effectConditionLabel);
			}
		}

	}

}
