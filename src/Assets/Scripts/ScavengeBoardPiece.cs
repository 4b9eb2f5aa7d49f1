/*
 * Defines one board tile whose integer type indexes parallel tables of display names, atlas sprite
 * names and sound paths. The constructor builds a black backing silhouette with the icon on top, a
 * twinkle animation for special pieces and two spinning sparkles behind winning pieces. Update
 * must be called every frame to animate these effects, and SetSelected adds or removes a highlight
 * behind the piece. The static GetBoardPiece factories create pieces by type index or by display
 * name.
 */
using UnityEngine;

public class ScavengeBoardPiece : FContainer {

	/// <summary>
	/// Type ids are indices into TYPE_NAMES, SPRITE_ELEMENT_NAMES and SOUND_EFFECT, so a new type
	/// needs an entry at the same position in each table.
	/// </summary>
	public const int TYPE_RUBBLE = 0;
	public const int TYPE_BRICK = 1;
	public const int TYPE_WEEDS = 2;
	public const int TYPE_RAGS = 3;
	public const int TYPE_WOOD = 4;
	public const int TYPE_POTS = 5;
	public const int TYPE_RUBBISH = 6;
	public const int TYPE_BOTTLES = 7;
	public const int TYPE_MAGAZINES = 8;
	public const int TYPE_LETTERS = 9;
	public const int TYPE_BATTERY = 10;
	public const int TYPE_PROVISIONS = 11;
	public const int TYPE_BOILED_SWEETS = 12;
	public const int TYPE_STURDY_GLOVES = 13;
	public const int TYPE_OS_MAP = 14;
	public const int TYPE_NOTE = 15;
	public const int TYPE_BIBLE = 16;
	public const int TYPE_TS_BUSINESS_CARD = 17;
	public const int TYPE_HACK = 18;
	public const int TYPE_AERIAL_PHOTO = 19;
	public const int TYPE_SKETCHED_MAP = 20;
	public const int TYPE_METAL_BOX = 21;
	public const int TYPE_DIAMOND_FRAGMENTS = 22;
	public const int TYPE_BIOLOGY_PAGE = 23;
	public const int TYPE_SOIL = 24;
	public const int TYPE_HAND_FAN = 25;
	public const int TYPE_DEADWOOD = 26;
	public const int TYPE_TORCH = 27;
	public const int TYPE_HAY = 28;
	public const int TYPE_SHED_SKIN = 29;
	public const int TYPE_COW_RIB_BONE = 30;
	public const int TYPE_COW_VERTEBRA = 31;
	public const int TYPE_BUG_GUTS_1 = 32;
	public const int TYPE_GLOOP = 33;
	public const int TYPE_BUG_GUTS_2 = 34;
	public const int TYPE_EARWIG_BRAIN = 35;
	public const int TYPE_BUG_GUTS_3 = 36;
	public const int TYPE_PICK_N_MIX = 37;
	public const int TYPE_PINCER_BLADE = 38;
	public const int TYPE_PAPERWORK = 39;
	public const int TYPE_CREATURE_COMBAT_CARD = 40;
	public const int TYPE_SLIME = 41;
	public const int TYPE_TRIKE_KEY = 42;
	public const int TYPE_SLIMEY_WOOD = 43;
	public const int TYPE_SEAT_PADDING = 44;
	public const int TYPE_BONE = 45;
	public const int TYPE_DEET = 46;
	public const int TYPE_SAFE = 47;
	public const int TYPE_PIN_BADGE = 48;
	public const int TYPE_PLAYING_CARD = 49;
	public const int TYPE_FIRST_AID_KIT = 50;
	public const int TYPE_CRANE_FLY_NOTE = 51;
	public const int TYPE_LEAVES = 52;
	public const int TYPE_BOX = 53;
	public const int TYPE_BANDAGE = 54;

	/// <summary>
	/// Display names matched exactly, case included, by GetBoardPiece(string).
	/// </summary>
	public static string[] TYPE_NAMES = { "Rubble", "Brick", "Weeds", "Rags", "Wood", "Pots", "Rubbish", "Bottles", "Magazines",
		"Letters", "Battery", "Provisions", "Boiled_Sweets", "Sturdy_Gloves", "OS_Map", "Note", "Bible", "TS_Business_Card",
			"Hack", "Aerial_Photo", "Sketched_Map", "Metal_Box", "Diamond_Fragments", "Biology_Page", "Soil", "Hand_Fan", "Deadwood", "Torch",
			"Hay", "Shed_Skin", "Cow_Rib", "Cow_Vertebra", "Bug_Guts_1", "Gloop", "Bug_Guts_2", "Earwig_Brain", "Bug_Guts_3",
		"Pick_N_Mix", "Pincer_Blade", "Paperwork", "Creature_Combat_Card", "Slime", "Trike_Key", "Slimey_Wood", "Seat_Padding", "Bone", "Deet",
		"Safe", "Pin_Badge", "Playing_Card", "First_Aid_Kit", "Crane_Fly_Note", "Leaves", "Box", "Bandage" };

	/// <summary>
	/// Atlas element names used for both the backing and the icon sprite.
	/// </summary>
	public static string[] SPRITE_ELEMENT_NAMES = { "rubble", "brick", "weeds", "rags", "wood", "pots", "rubbish", "bottles", "magazines",
													"letters", "battery", "provisions", "boiled_sweets", "gloves", "os_map", "note", "bible", "titus_slayne_card", "hack_metal",
													"aerial_photo", "sketched_map", "sealed_metal_box", "diamond", "biology_page", "soil",
                                                    "hand_fan", "deadwood", "torch", "hay", "shed_skin", "cow_rib_bone", "cow_vertebra",
                                                    "bug_guts_1", "gloop", "bug_guts_2", "earwig_brain", "bug_guts_3","picknmix", "earwig_pincer", "paperwork", 
                                                    "creature_combat_card", "slime", "trike_key", "slimey_wood", "seat_foam", "bone", "deet", "safe", "pinbadge", 
                                                    "playing_card", "first_aid", "crane_fly_note", "leaves", "box", "bandage" };

	/// <summary>
	/// Removal sound path per type, read by the board when a piece is removed; entries are null for
	/// types without a listed sound.
	/// </summary>
	public static string[] SOUND_EFFECT = { "sounds/scavenge/impact_rock_on_rubble_001", "sounds/scavenge/brick_impact_ground", "sounds/scavenge/grass_rip_tear_002",
		"sounds/scavenge/cloth_flap_single", "sounds/scavenge/2x6_plank_of_wood_being_dropped", "sounds/scavenge/impact_rock_on_rubble_003",
        "sounds/scavenge/box_trash_impact_03", "sounds/scavenge/glass_break_1", "sounds/scavenge/magazine_stack_put_down_on_carpet",
		"sounds/scavenge/telephone_directory_page_turn", null, null, null, null, null, "sounds/scavenge/telephone_directory_page_turn", null, null,
		null, null, null, null, null, null, "sounds/scavenge/loose_earth_dirt_move_fall", null, "sounds/scavenge/2x6_plank_of_wood_being_dropped", null,
		"sounds/scavenge/foliage_crackle_lite", "sounds/scavenge/blood_splat_2", "sounds/scavenge/bone", "sounds/scavenge/bone", "sounds/scavenge/bloody_guts_splat_004", 
		"sounds/scavenge/blood_splat_2", "sounds/scavenge/blood_splat", null, "sounds/scavenge/bloody_guts_splat_004", null,
		null, "sounds/scavenge/telephone_directory_page_turn", null, "sounds/scavenge/blood_splat_2", null, "sounds/kick_1", null, "sounds/scavenge/bone", null, null, 
		null, "sounds/scavenge/card", null, null, "sounds/scavenge/foliage_crackle_lite", "sounds/scavenge/small_card_box_rip_version_2", null };
	
	
	/// <summary>
	/// Animations shared by all pieces and built once in the static constructor.
	/// </summary>
	protected static FSpriteAnimation SPARKLE_ANIMATION;

	protected static FSpriteAnimation TWINKLE_ANIMATION;
	
	protected int type;

	protected bool selected;

	protected bool special;

	protected bool winning;

	protected FSprite selectedSprite;

	protected FSprite twinkleEffectSprite;

	/// <summary>
	/// Created only for special pieces; Update advances it by the frame time.
	/// </summary>
	protected FSpriteAnimator twinkleEffectAnimator;

	/// <summary>
	/// Created only for winning pieces; both sparkles spin and pulse in Update.
	/// </summary>
	protected FSprite sparkleEffectSpriteUpper;

	protected FSprite sparkleEffectSpriteLower;
	
	static ScavengeBoardPiece() {
		SPARKLE_ANIMATION = new FSpriteAnimation();
		SPARKLE_ANIMATION.AddFrame("sparkle_0", 0.1f);
		SPARKLE_ANIMATION.AddFrame("sparkle_1", 0.1f);
		SPARKLE_ANIMATION.AddFrame("sparkle_2", 0.1f);
		SPARKLE_ANIMATION.AddFrame("sparkle_3", 0.1f);
		SPARKLE_ANIMATION.AddFrame("sparkle_4", 0.1f);

		TWINKLE_ANIMATION = new FSpriteAnimation();
		// One pass of the twinkle is 0.4 s blank, six 0.1 s frames and 2.0 s blank, 3.0 s in all,
		// so the effect shows only briefly.
		TWINKLE_ANIMATION.AddFrame("blank", 0.4f);
		TWINKLE_ANIMATION.AddFrame("twinkle_0", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_1", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_2", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_3", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_4", 0.1f);
		TWINKLE_ANIMATION.AddFrame("twinkle_5", 0.1f);
		TWINKLE_ANIMATION.AddFrame("blank", 2.0f);
		
	}

	public ScavengeBoardPiece(int type) : this(type, false, false) {
	}

	/// <summary>
	/// special and winning only choose which effects are built here; SetSpecial and SetWinning
	/// change the flags later but not the sprites.
	/// </summary>
	public ScavengeBoardPiece(int type, bool special, bool winning) :base() {
		this.type = type;
		selected = false;
		this.special = special;
		this.winning = winning;

		FSprite backingSprite = new FSprite(SPRITE_ELEMENT_NAMES[type]);
		// Both sprites keep their aspect ratio by fitting the longer side: a 256 by 128 element
		// gets min(122/256, 122/128) = 0.477, or 122 by 61 units. The icon fits 116, leaving a
		// black rim of 3 units per side.
		float scaleX = 122 / backingSprite.element.sourceSize.x;
		float scaleY = 122 / backingSprite.element.sourceSize.y;
		backingSprite.scale = Mathf.Min(scaleX, scaleY);
		backingSprite.color = Color.black;
		AddChild(backingSprite);
		
		FSprite iconSprite = new FSprite(SPRITE_ELEMENT_NAMES[type]);
		scaleX = 116 / iconSprite.element.sourceSize.x;
		scaleY = 116 / iconSprite.element.sourceSize.y;
		iconSprite.scale = Mathf.Min(scaleX, scaleY);		AddChild(iconSprite);
		
		if (special) {
			twinkleEffectAnimator = new FSpriteAnimator(TWINKLE_ANIMATION);
			twinkleEffectSprite = new FSprite(twinkleEffectAnimator.GetCurrentFrame());
			// Offset toward the upper right of the 128-unit frame.
			twinkleEffectSprite.x = 32.0f;
			twinkleEffectSprite.y = 32.0f;
			twinkleEffectSprite.scale = 1.5f;
			twinkleEffectAnimator.target = twinkleEffectSprite;
			AddChild(twinkleEffectSprite);
		}
		
		if (winning) {
			sparkleEffectSpriteUpper = new FSprite("sparkle");
			sparkleEffectSpriteUpper.scale = 1.2f;
			sparkleEffectSpriteLower = new FSprite("sparkle2");
			sparkleEffectSpriteLower.rotation = Random.Range(45.0f, 135.0f);
			sparkleEffectSpriteLower.scale = 1.5f;
			// Inserting each at index 0 puts both sparkles behind the backing and icon, the lower
			// one added last and drawn farthest back.
			AddChildAtIndex(sparkleEffectSpriteUpper, 0);
			AddChildAtIndex(sparkleEffectSpriteLower, 0);
		}
		
	}
	
	/// <summary>
	/// Called once per frame by the board: the twinkle advances by the frame time, and the sparkles
	/// turn at 90 and 60 degrees per second while their scale jitters randomly each frame.
	/// </summary>
	public void Update() {
		if (twinkleEffectAnimator != null) {
			twinkleEffectAnimator.Update(Time.deltaTime);
		}
		if (sparkleEffectSpriteUpper != null) {
			sparkleEffectSpriteUpper.rotation = sparkleEffectSpriteUpper.rotation + (Time.deltaTime * 90.0f);
			sparkleEffectSpriteUpper.scale = Random.Range(1.1f, 1.3f);
		}
		if (sparkleEffectSpriteLower != null) {
			sparkleEffectSpriteLower.rotation = sparkleEffectSpriteLower.rotation + (Time.deltaTime * 60.0f);
			sparkleEffectSpriteLower.scale = Random.Range(1.3f, 1.7f);
		}
	}
	
	public bool IsSelected() {
		return selected;
	}
	
	public void SetSelected(bool selected) {
		this.selected = selected;
		if (selected) {
			// The highlight is scaled to 128 units wide, matching the piece frame, and inserted at
			// index 0 so it sits behind the icon.
			selectedSprite = new FSprite("minigame_holder");
			selectedSprite.scale = 128 / selectedSprite.element.sourceSize.x;
			AddChildAtIndex(selectedSprite, 0);
		} else {
			
			// The null check makes deselecting a piece with no highlight do nothing.
			if (selectedSprite != null) {
				selectedSprite.RemoveFromContainer();
				selectedSprite = null;
			}
		}
	}
	
	public int GetPieceType() {
		return type;
	}

	public bool IsSpecial() {
		return special;
	}

	public void SetSpecial(bool special) {
		this.special = special;
	}

	public bool IsWinning() {
		return winning;
	}

	public void SetWinning(bool winning) {
		this.winning = winning;
	}

	public static ScavengeBoardPiece GetBoardPiece(int type) {
		return GetBoardPiece(type, false, false);
	}

	/// <summary>
	/// Each factory form builds a new piece rather than reusing one.
	/// </summary>
	public static ScavengeBoardPiece GetBoardPiece(int type, bool special, bool winning) {
		return new ScavengeBoardPiece(type, special, winning);
	}

	public static ScavengeBoardPiece GetBoardPiece(string typeName) {
		return GetBoardPiece(typeName, false, false);
	}
	
	/// <summary>
	/// Linear search over TYPE_NAMES; an unknown name falls back to TYPE_RUBBLE rather than
	/// failing, so "Brick" gives type 1 while "brick" gives rubble.
	/// </summary>
	public static ScavengeBoardPiece GetBoardPiece(string typeName, bool special, bool winning) {
		int type = -1;
		for (int i = 0; i < TYPE_NAMES.Length; i++) {
			if (TYPE_NAMES[i].Equals(typeName)) {
				type = i;
				break;
			}
		}
		if (type == -1) {
			type = TYPE_RUBBLE;
		}
		return GetBoardPiece(type, special, winning);
	}

	/// <summary>
	/// Same table the constructor draws its sprites from.
	/// </summary>
	public static string GetSpriteElementName(int type) {
		return SPRITE_ELEMENT_NAMES[type];
	}

}
