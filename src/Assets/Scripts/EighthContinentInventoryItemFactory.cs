/*
 * Builds this game's InventoryItem objects from string ids. Create passes the id to GetInstance,
 * which uses reflection to find a non-public static method named CreateItem_ followed by the id
 * and invokes it. Each such method returns a fresh item with its display name, description and
 * icon. Some also set info content, stacking, a consumable flag and body or mind point effects.
 * The ITEM_ID_ fields hold the ids, and each value matches the suffix of one CreateItem_ method,
 * so a new item needs both, spelled identically.
 */
using System;
using System.Reflection; // Required for generic 'GetInstance'

public class EighthContinentInventoryItemFactory : InventoryItemFactory
{
	public EighthContinentInventoryItemFactory (){}

	/// <summary>
	/// Returns a new item for a recognized id and null for any other, since it only forwards to
	/// GetInstance.
	/// </summary>
	public InventoryItem Create(string itemId)
	{
		return EighthContinentInventoryItemFactory.GetInstance( itemId );
	}

	/// <summary>
	/// Every id value doubles as a method-name suffix: GetInstance builds the name CreateItem_ plus
	/// the id, so renaming a value or a method without the other makes that id return null.
	/// </summary>
	public static string ITEM_ID_AERIAL_PHOTO= "aerial_photo";
	public static string ITEM_ID_ANTI_BULLYING_WRISTBAND= "anti_bullying_wristband";
	public static string ITEM_ID_BANDAGE= "bandage";
	public static string ITEM_ID_BATTERY= "battery";
	public static string ITEM_ID_BENS_TEDDY= "bens_teddy";
	public static string ITEM_ID_BIBLE= "bible";
	public static string ITEM_ID_BOILED_SWEETS= "boiled_sweets";
	public static string ITEM_ID_CRANE_FLY_NOTE= "crane_fly_note";
	public static string ITEM_ID_CRICKET_BAT= "cricket_bat";
	public static string ITEM_ID_CROWBAR= "crowbar";
	public static string ITEM_ID_DADS_BINOCULARS= "dads_binoculars";
	public static string ITEM_ID_DEET_CREAM= "deet_cream";
	public static string ITEM_ID_DIAMOND_FRAGMENTS= "diamond_fragments";
	public static string ITEM_ID_EARWIG_BRAIN= "earwig_brain";
	public static string ITEM_ID_EARWIG_PINCER= "earwig_pincer";
	public static string ITEM_ID_FAN= "fan";
	public static string ITEM_ID_FIRST_AID_KIT= "first_aid_kit";
	public static string ITEM_ID_HACK_METAL= "hack_metal";
	public static string ITEM_ID_HANDCUFFS= "handcuffs";
	public static string ITEM_ID_INSECT_PICK_N_MIX= "insect_pick_n_mix";
	public static string ITEM_ID_KEATONS_NOTE= "keatons_note";
	public static string ITEM_ID_MUMS_INHALER= "mums_inhaler";
	public static string ITEM_ID_NOTE_FOR_TITUS_SLAYNE= "note_for_titus_slayne";
	public static string ITEM_ID_NOTE_TO_SELF= "note_to_self";
	public static string ITEM_ID_OS_MAP= "os_map";
	public static string ITEM_ID_PROVISIONS= "provisions";
	public static string ITEM_ID_ROPE= "rope";
	public static string ITEM_ID_SEALED_BOX= "sealed_box";
	public static string ITEM_ID_SHED_SKIN= "shed_skin";
	public static string ITEM_ID_SKETCHED_MAP= "sketched_map";
	public static string ITEM_ID_STURDY_GLOVES= "sturdy_gloves";
	public static string ITEM_ID_TEXTBOOK_PAGE= "textbook_page";
	public static string ITEM_ID_TITUS_SLAYNE_CARD= "titus_slayne_card";
	public static string ITEM_ID_TITUS_SLAYNE_DIRECTIONS= "titus_slayne_directions";
	public static string ITEM_ID_TORCH= "torch";
	public static string ITEM_ID_WIRE= "wire";
	
	/// <summary>
	/// Looks up the creation method by name at call time. For itemId "bandage" the name is
	/// CreateItem_bandage, which is found because protected static methods match NonPublic |
	/// Static. Invoke gets a null target since the method is static, and a null argument list since
	/// it takes none. An unknown id, or one whose letter case differs from the method name, leaves
	/// methodInfo null, and the method returns null rather than throwing.
	/// </summary>
	public static InventoryItem GetInstance( string itemId )
	{
		InventoryItem item = null;

		Type type = typeof(EighthContinentInventoryItemFactory);
		BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static ;
		MethodInfo methodInfo = type.GetMethod("CreateItem_"+itemId, flags);
		if( methodInfo != null ){
			item = (InventoryItem)methodInfo.Invoke(null, null);
		}

		return item;
    }
	
	/// <summary>
	/// Stackable, with an info content reference; the icon name equals the id.
	/// </summary>
	protected static InventoryItem CreateItem_aerial_photo()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_AERIAL_PHOTO,
			name = "Aerial Photograph",
			description = "A fuzzy shot of some unknown\ncoastline.",
			iconReference = "aerial_photo",
			infoContentReference = "item_info/aerial_photo",
			isStackable = true
		};
	}
	/// <summary>
	/// Icon name "bullying" differs from the id; sets no info content, stacking flag or effects.
	/// </summary>
	protected static InventoryItem CreateItem_anti_bullying_wristband()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_ANTI_BULLYING_WRISTBAND,
			name = "Anti-Bullying Band",
			description = "This pre-End-Day wristband reads\n'Stand up to bullying'.",
			iconReference = "bullying"
			
		};
	}
	/// <summary>
	/// Stackable item with no consumable flag or point effect fields set.
	/// </summary>
	protected static InventoryItem CreateItem_bandage()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_BANDAGE,
			name = "Bandage",
			description = "Rough, home-made bandages. Useful\nfor patching up after a fight (+15 body).",
			isStackable = true,
			iconReference = "bandage"
		};
	}
	/// <summary>
	/// Stackable, with no consumable flag, effects or info content set.
	/// </summary>
	protected static InventoryItem CreateItem_battery()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_BATTERY,
			name = "Battery",
			description = "A 9v battery, essential for\nhacking and decrypting.",
			isStackable = true,
			iconReference = "battery"
		};
	}
	/// <summary>
	/// Leaves isStackable unset; has info content, and its icon name "teddy" differs from the id.
	/// </summary>
	protected static InventoryItem CreateItem_bens_teddy()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_BENS_TEDDY,
			name = "Ben's Teddy",
			description = "Your little brother's teddy bear.",
			iconReference = "teddy",
			infoContentReference = "item_info/bens_teddy"
		};
	}
	/// <summary>
	/// Sets info content and an icon equal to the id, with no stacking flag or effects.
	/// </summary>
	protected static InventoryItem CreateItem_bible()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_BIBLE,
			name = "Battered Old Bible",
			description = "The marked verses provide\nlittle comfort.",
			iconReference = "bible",
			infoContentReference = "item_info/bible"
		};
	}
	/// <summary>
	/// Consumable and stackable; its +1 body and +4 mind fields match the numbers quoted in the
	/// description.
	/// </summary>
	protected static InventoryItem CreateItem_boiled_sweets()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_BOILED_SWEETS,
			name = "Boiled Sweets",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = +1,
			mindPointEffect = +4,
			description = "An energy boost and reminder\nof better times (+1 body, +4 mind).",
			iconReference = "boiled_sweets"
		};
	}
	/// <summary>
	/// Shares the display name "Textbook Page" with CreateItem_textbook_page, so only the id and
	/// icon tell the two apart.
	/// </summary>
	protected static InventoryItem CreateItem_crane_fly_note()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_CRANE_FLY_NOTE,
			name = "Textbook Page",
			description = "A sheet of information\nabout crane flies.",
			iconReference ="crane_fly_note"
			
		};
	}
	/// <summary>
	/// Info content path follows the item_info/ plus id pattern; the icon equals the id.
	/// </summary>
	protected static InventoryItem CreateItem_cricket_bat()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT,
			name = "Cricket Bat",
			description = "Beautifully crafted from\nseasoned willow.",
			iconReference = "cricket_bat",
			infoContentReference = "item_info/cricket_bat"
		};
	}
	/// <summary>
	/// Same shape as the cricket bat: an icon equal to the id plus an info content path.
	/// </summary>
	protected static InventoryItem CreateItem_crowbar()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR,
			name = "Crowbar",
			description = "Better than nothing when in\na mesa.",
			iconReference = "crowbar",
			infoContentReference = "item_info/crowbar"
		};
	}
	/// <summary>
	/// Icon "binoculars" is shorter than the id; the info content path uses the full id.
	/// </summary>
	protected static InventoryItem CreateItem_dads_binoculars()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS,
			name = "Dad's Binoculars",
			description = "Your dad's old binoculars.",
			iconReference = "binoculars",
			infoContentReference = "item_info/dads_binoculars"
		};
	}
	/// <summary>
	/// Consumable with mixed effects, body -1 and mind +3; the only consumable here whose body
	/// effect is negative.
	/// </summary>
	protected static InventoryItem CreateItem_deet_cream()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_DEET_CREAM,
			name = "DEET Cream",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = -1,
			mindPointEffect = +3,
			description = "Reeks, gives you a headache, but\nputs bugs off (+mind 3, -Body 1).",
			iconReference = "deet"
		};
	}
	/// <summary>
	/// Icon "diamond" differs from the id; has info content but no stacking flag.
	/// </summary>
	protected static InventoryItem CreateItem_diamond_fragments()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS,
			name = "Diamond Fragments",
			description = "Worth a fortune...\njust over a year ago.",
			iconReference = "diamond",
			infoContentReference = "item_info/diamond_fragments"
		};
	}
	/// <summary>
	/// Icon and info content path both use the id as written.
	/// </summary>
	protected static InventoryItem CreateItem_earwig_brain()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN,
			name = "Earwig Brain",
			description = "Extracted from a deceased, giant\nearwig.",
			iconReference = "earwig_brain",
			infoContentReference = "item_info/earwig_brain"
		};
	}
	/// <summary>
	/// Display name adds "Blade"; the icon and info path still use the bare id.
	/// </summary>
	protected static InventoryItem CreateItem_earwig_pincer()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER,
			name = "Earwig Pincer Blade",
			description = "Pincer blade from an adult\ngiant earwig.",
			iconReference = "earwig_pincer",
			infoContentReference = "item_info/earwig_pincer"
		};
	}
	/// <summary>
	/// Icon "hand_fan" differs from the id; no info content or flags are set.
	/// </summary>
	protected static InventoryItem CreateItem_fan()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_FAN,
			name = "Fan",
			description = "A busted hand fan, useless as\nit is.",
			iconReference = "hand_fan"
		};
	}
	/// <summary>
	/// Largest body effect of the consumables, +10, plus +2 mind, matching its description.
	/// </summary>
	protected static InventoryItem CreateItem_first_aid_kit()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT,
			name = "First Aid Kit",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = +10,
			mindPointEffect = +2,
			description = "Invaluable as it is rare\n(+body 10, +mind 2).",
			iconReference = "first_aid"
		};
	}
	/// <summary>
	/// Stackable currency item with an info content path; sets no consumable flag or effects.
	/// </summary>
	protected static InventoryItem CreateItem_hack_metal()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_HACK_METAL,
			name = "Hack Metal",
			isStackable = true,
			description = "Post End-Day currency.",
			iconReference = "hack_metal",
			infoContentReference = "item_info/hack_metal"
		};
	}
	/// <summary>
	/// Plain key item: the icon and info content path both follow the id.
	/// </summary>
	protected static InventoryItem CreateItem_handcuffs()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS,
			name = "Handcuffs",
			description = "Two metal loops clamp talon-like.",
			iconReference = "handcuffs",
			infoContentReference = "item_info/handcuffs"
		};
	}
	/// <summary>
	/// Consumable whose effects trade mind for body: +4 body, -2 mind.
	/// </summary>
	protected static InventoryItem CreateItem_insect_pick_n_mix()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_INSECT_PICK_N_MIX,
			name = "Insect Pick'n'Mix",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = +4,
			mindPointEffect = -2,
			description = "This is why people call good\nfood 'grub' (+body 4, -mind 2).",
			iconReference = "picknmix"
		};
	}
	/// <summary>
	/// Uses the generic "note" icon, which CreateItem_note_for_titus_slayne also uses.
	/// </summary>
	protected static InventoryItem CreateItem_keatons_note()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_KEATONS_NOTE,
			name = "Keaton's Note",
			description = "Left on your bed at the\nTradestation.",
			iconReference = "note",
			infoContentReference = "item_info/keatons_note"
		};
	}
	/// <summary>
	/// Icon "inhaler"; the info content path uses the full id.
	/// </summary>
	protected static InventoryItem CreateItem_mums_inhaler()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_MUMS_INHALER,
			name = "Mum's Inhaler",
			description = "An inhaler mum uses\nfor her asthma.",
			iconReference = "inhaler",
			infoContentReference = "item_info/mums_inhaler"
		};
	}
	/// <summary>
	/// Shares the "note" icon with Keaton's note; the info content path keeps the full id.
	/// </summary>
	protected static InventoryItem CreateItem_note_for_titus_slayne()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE,
			name = "Note for Titus Slayne",
			description = "A threatening note left for\nTitus Slayne.",
			iconReference = "note",
			infoContentReference = "item_info/note_for_titus_slayne"
		};
	}
	/// <summary>
	/// No info content reference is set, only an icon equal to the id.
	/// </summary>
	protected static InventoryItem CreateItem_note_to_self()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_NOTE_TO_SELF,
			name = "Note to self",
			description = "See if I can help Slayne's son.",
			iconReference = "note_to_self"
		};
	}
	/// <summary>
	/// Icon equals the id; no info content, stacking flag or effects.
	/// </summary>
	protected static InventoryItem CreateItem_os_map()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP,
			name = "OS Map of London",
			description = "Battered pre-End-Day Ordnance\nSurvey map of London.",
			iconReference = "os_map"
		};
	}
	/// <summary>
	/// The only consumable that sets bodyPointEffect alone (+5), leaving mindPointEffect unset.
	/// </summary>
	protected static InventoryItem CreateItem_provisions()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS,
			name = "Provisions",
			isStackable = true,
			isConsumable = true,
			bodyPointEffect = +5,
			description = "Mixed rations (+5 body).",
			iconReference = "provisions"
		};
	}
	/// <summary>
	/// Minimal item: id, name, description and an icon equal to the id.
	/// </summary>
	protected static InventoryItem CreateItem_rope()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_ROPE,
			name = "Rope",
			description = "A length of nylon rope.",
			iconReference = "rope"
		};
	}
	/// <summary>
	/// Icon "sealed_metal_box" is longer than the id; the info content path uses the id.
	/// </summary>
	protected static InventoryItem CreateItem_sealed_box()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX  ,
			name = "Sealed Box",
			description = "A padlocked, secure\ncontainer.",
			iconReference = "sealed_metal_box",
			infoContentReference = "item_info/sealed_box"
			
		};

	}
	/// <summary>
	/// Stackable, with an icon equal to the id and no info content.
	/// </summary>
	protected static InventoryItem CreateItem_shed_skin()
	{ 
		
		return new InventoryItem
		{
			id =  EighthContinentInventoryItemFactory.ITEM_ID_SHED_SKIN ,
			name = "Shed Skin",
			description = "A square foot of limp,\nsmelly animal hide.",
			iconReference = "shed_skin",
			isStackable = true
		};

		
	}
	/// <summary>
	/// Icon equals the id, and the info path is item_info/ plus the id.
	/// </summary>
	protected static InventoryItem CreateItem_sketched_map()
	{ 
		return new InventoryItem
		{
			id =  EighthContinentInventoryItemFactory.ITEM_ID_SKETCHED_MAP,
			name = "Sketched Map",
			description = "This map was scrawled on a scrap\nof paper, clearly in a hurry.",
			iconReference = "sketched_map",
			infoContentReference = "item_info/sketched_map"
		};
	}
	/// <summary>
	/// Icon "gloves" differs from the id; the info content path uses the full id.
	/// </summary>
	protected static InventoryItem CreateItem_sturdy_gloves()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES  ,
			name = "Sturdy Gloves",
			description = "A decent pair of gardening\nmitts.",
			iconReference = "gloves",
			infoContentReference = "item_info/sturdy_gloves"
		};
	}
	/// <summary>
	/// Same display name as the crane fly note; its icon is "biology_page".
	/// </summary>
	protected static InventoryItem CreateItem_textbook_page()
	{ 
		
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_TEXTBOOK_PAGE,
			name = "Textbook Page",
			description = "A page torn from a biology\ntextbook, about earwigs.",
			iconReference = "biology_page"
		};
	}
	/// <summary>
	/// Display name "Business Card"; the icon and info path use the full id.
	/// </summary>
	protected static InventoryItem CreateItem_titus_slayne_card()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD  ,
			name = "Business Card",
			description = "The business card of one\n'Titus Slayne'.",
			iconReference = "titus_slayne_card",
			infoContentReference = "item_info/titus_slayne_card"
			
		};

	}
	/// <summary>
	/// Its info content path, item_info/slayne_directions, drops the "titus_" part of the id, so it
	/// does not follow the id pattern.
	/// </summary>
	protected static InventoryItem CreateItem_titus_slayne_directions()
	{ 
		return new InventoryItem
		{
			id =  EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_DIRECTIONS ,
			name = "Slayne Directions",
			description = "These will help you locate\nSlayne's deposit boxes.",
			iconReference = "slaynes_directions",
			infoContentReference = "item_info/slayne_directions"
		};

		
	}
	/// <summary>
	/// Icon equals the id; a junk item with no flags or info content.
	/// </summary>
	protected static InventoryItem CreateItem_torch()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_TORCH,
			name = "Torch",
			description = "A broken torch, junk now.",
			iconReference = "torch"
		};
	}
	/// <summary>
	/// Last creation method; like rope, it sets only id, name, description and an icon equal to the
	/// id.
	/// </summary>
	protected static InventoryItem CreateItem_wire()
	{ 
		return new InventoryItem
		{
			id = EighthContinentInventoryItemFactory.ITEM_ID_WIRE,
			name = "Wire",
			description = "A length of wire.",
			iconReference = "wire"
		};
	}
}
