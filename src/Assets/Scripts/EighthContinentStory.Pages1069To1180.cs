/*
 * Builds a run of story pages. Each factory method creates an EighthContinentPage with a string
 * id, attaches visit actions, and adds options. Each option names a target page id and may carry a
 * condition that decides whether it is offered. The pages form a hub and its branches around
 * Slayne's shop. Page 1073 and the return pages 1139, 1140, 1142 and 1145 offer the errands, and
 * the errand branches lead back to those pages or on to the north. Page-visited conditions set the
 * order of the errands, and inventory conditions choose between branches. Option targets are plain
 * strings, so the compiler never checks them against these methods.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class EighthContinentStory : Story {
	
	/// <summary>
	/// Secure-container page. All three options check the same battery item id. With a battery the
	/// player can hack (1141) or bow out (1145). Without one, only the 1145 option is left, so both
	/// routes that skip the hack end on 1145.
	/// </summary>
	protected EighthContinentPage CreatePage_1069() {
		EighthContinentPage page_1069 = new EighthContinentPage("1069");
		
		// Counter keys are string literals. "completionist" is spelled the same way on every page
		// here, so each of these visits adds 1 under that one key.
		page_1069.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1069.AddOption("Hack the box?", "1141", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1069.AddOption("Bow out of this one.", "1145", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1069.AddOption("You have no battery. You can't help.", "1145", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		
		return page_1069;
	}

	/// <summary>
	/// Opens the trading-dispute questions. Here the three questions are unconditional, while 1146
	/// to 1148 offer them again behind not-visited checks. The 1150 option appears only while the
	/// note for Slayne is held, and on this page it has no not-visited guard.
	/// </summary>
	protected EighthContinentPage CreatePage_1070() {
		EighthContinentPage page_1070 = new EighthContinentPage("1070");
		
		page_1070.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page_1070.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1070.AddOption("\"Why do you need these safety deposit boxes everywhere?\"", "1146");
		page_1070.AddOption("\"Who do you think is trying to claim your stashes?\"", "1147");
		page_1070.AddOption("\"Why haven't you gone out and done this yourself?\"", "1148");
		page_1070.AddOption("\"I have come across one of your deposit boxes already.\"", "1150", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE));
		
		return page_1070;
	}

	/// <summary>
	/// Short bridge page: it passes 2 to the mind action, counts toward "completionist" and always
	/// leads to the hub at 1073.
	/// </summary>
	protected EighthContinentPage CreatePage_1071() {
		EighthContinentPage page_1071 = new EighthContinentPage("1071");
		
		page_1071.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page_1071.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1071.AddOption("\"For exclusive customers only,\" Slayne says, grinning.", "1073");
		
		return page_1071;
	}

	/// <summary>
	/// Last decision before leaving. 1049 goes back to the shop and 1074 starts chapter 10, so the
	/// shop stays reachable until the player chooses to move on.
	/// </summary>
	protected EighthContinentPage CreatePage_1072() {
		EighthContinentPage page_1072 = new EighthContinentPage("1072");
		
		page_1072.AddOption("Return for one last browse?", "1049");
		page_1072.AddOption("No. Time to head to the Chasm.", "1074");
		
		return page_1072;
	}

	/// <summary>
	/// Main hub of Slayne's shop. Most options are gated so that an errand is offered only at the
	/// stage it has reached. 1049 and 1072 have no condition, so the hub always offers at least
	/// those two choices.
	/// </summary>
	protected EighthContinentPage CreatePage_1073() {
		EighthContinentPage page_1073 = new EighthContinentPage("1073");
		
		page_1073.AddOption("Peruse the items in the main shop?", "1049");
		// AndOptionCondition combines a page check with an item check. The Earwig Brain option
		// needs the brain held and 2162 unvisited, so once 2162 has been seen it is not offered
		// again.
		page_1073.AddOption("See what Slayne makes of your Earwig Brain?", "2162", new AndOptionCondition(new PageNotVisitedOptionCondition("2162"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN)));
		page_1073.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		// Start of the errands: 1048 is offered until visited, and visiting it unlocks the 1051,
		// 1069 and 1070 options below.
		page_1073.AddOption("\"You mentioned some tasks?\"", "1048", new PageNotVisitedOptionCondition("1048"));
		// Infestation chain: 1048 unlocks 1051. After 1051, 1029 is offered until 1136 is visited,
		// and then 2113 is offered until 1137 is. For example, with 1048, 1051 and 1136 visited
		// but not 1137, only the 2113 step of the chain shows.
		page_1073.AddOption("\"Where's this infestation?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1051")));
		page_1073.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		page_1073.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		page_1073.AddOption("\"Show me this secure container.\"", "1069", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1069")));
		page_1073.AddOption("\"How can I assist with the trading problem?\"", "1070", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1070")));
		// Trading chain. The 1160 search opens only after 2195. The 2195 change of heart needs an
		// earlier refusal (1151) and neither 2195 nor 1160 visited. A player who refused and then
		// agreed sees 2195 first and 1160 next.
		page_1073.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		// This AndOptionCondition takes three conditions, not two; every one of them must hold for
		// the option to appear.
		page_1073.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		// Unconditional exit to 1072, where the player can still come back to browse via 1049.
		page_1073.AddOption("You've finished here. Time to head north.", "1072");
		
		return page_1073;
	}

	/// <summary>
	/// Chapter boundary. The \n in the popup text splits the message into a chapter line and a
	/// title line, and the "ch_10" flag is set on visit. Both options lead through 1075 or 1076 to
	/// 1077.
	/// </summary>
	protected EighthContinentPage CreatePage_1074() {
		EighthContinentPage page_1074 = new EighthContinentPage("1074");
		
		page_1074.SetPopupMessage("Chapter 10:\nNorth");
		page_1074.AddPageVisitAction(new SetFlagPageVisitAction("ch_10"));
		
		page_1074.AddOption("Ask Eliot how best to proceed to the Chasm?", "1075");
		page_1074.AddOption("Leave the men be. You can make your own way.", "1076");
		
		return page_1074;
	}

	/// <summary>
	/// Asking Eliot passes -3 to AlterMindPageVisitAction, while going alone (1076) passes 2. Both
	/// pages continue to 1077, so the only difference between the two routes is this visit action.
	/// </summary>
	protected EighthContinentPage CreatePage_1075() {
		EighthContinentPage page_1075 = new EighthContinentPage("1075");
		
		page_1075.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		
		page_1075.AddOption("It seems you are not alone, after all.", "1077");
		
		return page_1075;
	}

	protected EighthContinentPage CreatePage_1076() {
		EighthContinentPage page_1076 = new EighthContinentPage("1076");
		
		page_1076.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		page_1076.AddOption("It seems you are not alone, after all.", "1077");
		
		return page_1076;
	}

	/// <summary>
	/// Routes on two earlier visits, 1182 and 1042. The four conditions cover each visited or
	/// not-visited combination once, so exactly one option matches. Both visited gives 1203, only
	/// 1182 gives 1204, only 1042 gives 1205, and neither gives 2116. Changing one condition
	/// without the others can leave zero or two options.
	/// </summary>
	protected EighthContinentPage CreatePage_1077() {
		EighthContinentPage page_1077 = new EighthContinentPage("1077");
		
		
		page_1077.AddOption("\"That reminds me. I sorted out Slayne and his son, like you asked.\"", "1203", new AndOptionCondition(new PageVisitedOptionCondition("1182"),new PageVisitedOptionCondition("1042")));
		page_1077.AddOption("\"Things are looking up. I just reunited Slayne with his son!\"", "1204", new AndOptionCondition(new PageVisitedOptionCondition("1182"),new PageNotVisitedOptionCondition("1042")));
		page_1077.AddOption("Eliot says, \"Any luck helping Slayne?\"", "1205", new AndOptionCondition(new PageVisitedOptionCondition("1042"), new PageNotVisitedOptionCondition("1182")));
		page_1077.AddOption("Suddenly, an alarm starts blaring!", "2116", new AndOptionCondition(new PageNotVisitedOptionCondition("1042"), new PageNotVisitedOptionCondition("1182")));
		
		return page_1077;
	}

	/// <summary>
	/// Forces the fight: the only option leads to 1136. Once 1136 is visited, the 1029 offers close
	/// and the 2113 offers open on the shop pages.
	/// </summary>
	protected EighthContinentPage CreatePage_1130() {
		EighthContinentPage page_1130 = new EighthContinentPage("1130");
		
		page_1130.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page_1130.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1130.AddOption("You must defend yourself!", "1136");
		
		return page_1130;
	}

	/// <summary>
	/// Win outcome. Visiting 1137 closes the 2113 retry options on the shop pages, since those need
	/// 1137 unvisited. It counts toward both "fights_won" and "completionist". Taking the
	/// provisions goes to 1139 and leaving them goes to 1140.
	/// </summary>
	protected EighthContinentPage CreatePage_1137() {
		EighthContinentPage page_1137 = new EighthContinentPage("1137");
		
		page_1137.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page_1137.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		page_1137.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1137.AddOption("Take the provisions.", "1139");
		page_1137.AddOption("Leave them.", "1140");
		
		return page_1137;
	}

	/// <summary>
	/// Loss outcome. It passes -6 to the mind action and 5 to AlterBodyPageVisitAction, and bumps
	/// "fights_lost". It leads to 1142, whose 2113 option lets the player retry because 1137 is
	/// still unvisited.
	/// </summary>
	protected EighthContinentPage CreatePage_1138() {
		EighthContinentPage page_1138 = new EighthContinentPage("1138");
		
		page_1138.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page_1138.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		page_1138.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		
		page_1138.AddOption("You head back to Slayne.", "1142");
		
		return page_1138;
	}

	/// <summary>
	/// Return-to-shop page after taking the provisions; 3 is passed as the item count. Its options
	/// match 1140, 1142 and 1145: each errand is hidden once its page is visited, and 1049 has no
	/// condition, so the shop is always an exit.
	/// </summary>
	protected EighthContinentPage CreatePage_1139() {
		EighthContinentPage page_1139 = new EighthContinentPage("1139");
		
		page_1139.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		page_1139.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
		
		page_1139.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
		page_1139.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page_1139.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page_1139.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
		page_1139.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
		// Card and note offers happen once: each needs its item held and its page (1067 or 1068)
		// unvisited.
		page_1139.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		page_1139.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		
		return page_1139;
	}

	/// <summary>
	/// Same option set as 1139, plus the sealed-box offer to 1966. The visit actions pass 3 to mind
	/// and 10 to cash. When the shared options change, the same edit belongs on 1139, 1142 and 1145
	/// so the shop behaves the same whichever way it is entered.
	/// </summary>
	protected EighthContinentPage CreatePage_1140() {
		EighthContinentPage page_1140 = new EighthContinentPage("1140");
		
		page_1140.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page_1140.AddPageVisitAction(new AlterCashPageVisitAction(10));
		
		page_1140.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
		page_1140.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page_1140.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page_1140.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
		page_1140.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
		page_1140.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		page_1140.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		// The sealed-box option has no page-visited guard, so it keeps appearing as long as the
		// box is held.
		page_1140.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		
		return page_1140;
	}

	/// <summary>
	/// Shop page reached after losing the fight (from 1138). It passes 5 to cash and adds one first
	/// aid kit. Its 2113 retry uses the same guard as 1073 and 1145, so it shows only after 1136
	/// and before 1137.
	/// </summary>
	protected EighthContinentPage CreatePage_1142() {
		EighthContinentPage page_1142 = new EighthContinentPage("1142");
		
		page_1142.AddPageVisitAction(new AlterCashPageVisitAction(5));
		page_1142.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_FIRST_AID_KIT, 1));
		
		page_1142.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
		page_1142.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page_1142.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page_1142.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
		page_1142.AddOption("\"Let me try clearing out those dust mites again; I'll defeat them this time!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		page_1142.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
		page_1142.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		page_1142.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		
		return page_1142;
	}

	/// <summary>
	/// Successful container hack. It counts a win under "hacks_won", and its only option goes to
	/// 1171, which passes 8 to cash and returns to 1145.
	/// </summary>
	protected EighthContinentPage CreatePage_1143() {
		EighthContinentPage page_1143 = new EighthContinentPage("1143");
		
		page_1143.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page_1143.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
		page_1143.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1143.AddOption("But what's inside?", "1171");
		
		return page_1143;
	}

	/// <summary>
	/// Failed-hack penalty. SetBodyDeathPageId names 2035 as the body-death page for this page, and
	/// AlterBodyPageVisitAction gets -9. The zap sound is added with the two float arguments shown.
	/// The only option goes on to 578, outside the shop pages.
	/// </summary>
	protected EighthContinentPage CreatePage_1144() {
		EighthContinentPage page_1144 = new EighthContinentPage("1144");
		
		page_1144.SetBodyDeathPageId("2035");
		page_1144.AddSoundEffect("sounds/zap", 0.5f, 1.0f);
		page_1144.AddPageVisitAction(new AlterBodyPageVisitAction(-9));
		
		page_1144.AddOption("Continue.", "578");
		
		return page_1144;
	}

	/// <summary>
	/// Neutral return page, reached from 1069 and 1171. Unlike 1139, 1140 and 1142, it offers the
	/// infestation chain (1051, 1029, 2113) and has no container option.
	/// </summary>
	protected EighthContinentPage CreatePage_1145() {
		EighthContinentPage page_1145 = new EighthContinentPage("1145");
		
		page_1145.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
		page_1145.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page_1145.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		// Here 1051 only has to be unvisited; on 1073 it also needs 1048 visited.
		page_1145.AddOption("\"Where's this infestation?\"", "1051", new PageNotVisitedOptionCondition("1051"));
		page_1145.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		page_1145.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		page_1145.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
		page_1145.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		page_1145.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		page_1145.AddOption("\"I found this sealed box earlier today... I think it's yours?\"", "1966", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_SEALED_BOX));
		
		return page_1145;
	}

	/// <summary>
	/// The question pages 1146, 1147 and 1148 each hide a question once it has been visited. Help
	/// (1149) and refusal (1151) need 1147 visited, so the player must ask who is claiming the
	/// stashes before committing.
	/// </summary>
	protected EighthContinentPage CreatePage_1146() {
		EighthContinentPage page_1146 = new EighthContinentPage("1146");
		
		page_1146.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page_1146.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1146.AddOption("\"Who do you think is trying to claim your stashes?\"", "1147", new PageNotVisitedOptionCondition("1147"));
		page_1146.AddOption("\"Why haven't you gone out and done this yourself?\"", "1148", new PageNotVisitedOptionCondition("1148"));
		page_1146.AddOption("\"Very well. I'll help you.\"", "1149", new PageVisitedOptionCondition("1147"));
		page_1146.AddOption("\"I cannot afford to get involved with this, Slayne.\"", "1151", new PageVisitedOptionCondition("1147"));
		page_1146.AddOption("\"I have come across one of your deposit boxes already.\"", "1150", new AndOptionCondition(new PageNotVisitedOptionCondition("1150"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		
		return page_1146;
	}

	/// <summary>
	/// On 1147 itself, help and refusal are unconditional: the player is on the page that the other
	/// question pages require.
	/// </summary>
	protected EighthContinentPage CreatePage_1147() {
		EighthContinentPage page_1147 = new EighthContinentPage("1147");
		
		page_1147.AddPageVisitAction(new AlterMindPageVisitAction(-3));
		page_1147.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1147.AddOption("\"Why do you need these safety deposit boxes everywhere?\"", "1146", new PageNotVisitedOptionCondition("1146"));
		page_1147.AddOption("\"Very well. I'll help you.\"", "1149");
		page_1147.AddOption("\"I cannot afford to get involved with this, Slayne.\"", "1151");
		page_1147.AddOption("\"Why haven't you gone out and done this yourself?\"", "1148", new PageNotVisitedOptionCondition("1148"));
		page_1147.AddOption("\"I have come across one of your deposit boxes already.\"", "1150", new AndOptionCondition(new PageNotVisitedOptionCondition("1150"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		
		return page_1147;
	}

	/// <summary>
	/// Unlike its sibling question pages, it passes 1 to the mind action; the same 1147 gate
	/// applies to help and refusal.
	/// </summary>
	protected EighthContinentPage CreatePage_1148() {
		EighthContinentPage page_1148 = new EighthContinentPage("1148");
		
		page_1148.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page_1148.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1148.AddOption("\"Why do you need these safety deposit boxes everywhere?\"", "1146", new PageNotVisitedOptionCondition("1146"));
		page_1148.AddOption("\"Who do you think is trying to claim your stashes?\"", "1147", new PageNotVisitedOptionCondition("1147"));
		page_1148.AddOption("\"Very well. I'll help you.\"", "1149", new PageVisitedOptionCondition("1147"));
		page_1148.AddOption("\"I cannot afford to get involved with this, Slayne.\"", "1151", new PageVisitedOptionCondition("1147"));
		page_1148.AddOption("\"I have come across one of your deposit boxes already.\"", "1150", new AndOptionCondition(new PageNotVisitedOptionCondition("1150"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		
		return page_1148;
	}

	/// <summary>
	/// Accepting the task gives the written-directions item through the
	/// AddInventoryItemPageVisitAction overload that takes no count. It always moves on to 2195,
	/// which unlocks the 1160 option on the shop pages.
	/// </summary>
	protected EighthContinentPage CreatePage_1149() {
		EighthContinentPage page_1149 = new EighthContinentPage("1149");
		
		page_1149.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page_1149.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_DIRECTIONS));
		page_1149.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1149.AddOption("Taking the written directions, you stand and wait for his next instruction.", "2195");
		
		return page_1149;
	}

	/// <summary>
	/// Reached only while the note is held. It passes 5 to mind and 3 to cash, offers the questions
	/// again, and offers help or refusal once 1147 has been visited. It has no link back to 1150.
	/// </summary>
	protected EighthContinentPage CreatePage_1150() {
		EighthContinentPage page_1150 = new EighthContinentPage("1150");
		
		page_1150.AddPageVisitAction(new AlterMindPageVisitAction(5));
		page_1150.AddPageVisitAction(new AlterCashPageVisitAction(3));
		
		page_1150.AddOption("\"Why do you need these safety deposit boxes everywhere?\"", "1146", new PageNotVisitedOptionCondition("1146"));
		page_1150.AddOption("\"Who do you think is trying to claim your stashes?\"", "1147", new PageNotVisitedOptionCondition("1147"));
		page_1150.AddOption("\"Why haven't you gone out and done this yourself?\"", "1148", new PageNotVisitedOptionCondition("1148"));
		page_1150.AddOption("\"Very well. I'll help you.\"", "1149", new PageVisitedOptionCondition("1147"));
		page_1150.AddOption("\"I cannot afford to get involved with this, Slayne.\"", "1151", new PageVisitedOptionCondition("1147"));
		
		return page_1150;
	}

	/// <summary>
	/// Refusal page, and also the failure page from 1160 and 1163. Visiting it enables the 2195
	/// change-of-heart option on 1073, 1139, 1140, 1142 and 1145.
	/// </summary>
	protected EighthContinentPage CreatePage_1151() {
		EighthContinentPage page_1151 = new EighthContinentPage("1151");
		
		page_1151.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		// This entry checks 1048 visited and 1136 unvisited, not 1051. After 1051 has been seen it
		// can still appear, alongside the 1029 option below.
		page_1151.AddOption("\"Perhaps I can help with this infestation instead?\"", "1051", new AndOptionCondition(new PageVisitedOptionCondition("1048"), new PageNotVisitedOptionCondition("1136")));
		page_1151.AddOption("\"Actually, I will tackle your infestation problem.\"", "1029", new AndOptionCondition(new PageVisitedOptionCondition("1051"), new PageNotVisitedOptionCondition("1136")));
		page_1151.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		page_1151.AddOption("\"Maybe I can solve the problem with the secure container?\"", "1069", new PageNotVisitedOptionCondition("1069"));
		page_1151.AddOption("\"Please let me see what you have for sale.\"", "1049");
		
		return page_1151;
	}

	/// <summary>
	/// Start of the deposit-box search. With a battery the player can hack (1161) or give up
	/// (1151); without one, only giving up is offered. The two 1151 options have different texts
	/// but the same target.
	/// </summary>
	protected EighthContinentPage CreatePage_1160() {
		EighthContinentPage page_1160 = new EighthContinentPage("1160");
		
		page_1160.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page_1160.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1160.AddOption("Go back and admit failure to Slayne?", "1151", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1160.AddOption("Hack the lock.", "1161", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1160.AddOption("With no battery, you will have to return to Slayne and admit failure.", "1151", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		
		return page_1160;
	}

	/// <summary>
	/// First box hacked. Choosing 1164 takes a commission and 1165 stows everything; both continue
	/// north to 1166.
	/// </summary>
	protected EighthContinentPage CreatePage_1162() {
		EighthContinentPage page_1162 = new EighthContinentPage("1162");
		
		page_1162.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page_1162.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
		page_1162.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1162.AddOption("Take a few pieces of Hack as commission.", "1164");
		page_1162.AddOption("Stow all of the Hack away, so as to return the entire stash to Slayne.", "1165");
		
		return page_1162;
	}

	/// <summary>
	/// Failed hack. The battery-present retry loops back to 1161, so the loop goes on as long as a
	/// battery is held. Without one, only the 1151 exit is left.
	/// </summary>
	protected EighthContinentPage CreatePage_1163() {
		EighthContinentPage page_1163 = new EighthContinentPage("1163");
		
		page_1163.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		page_1163.AddOption("Hack again?", "1161", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1163.AddOption("Go back and admit failure to Slayne?", "1151", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1163.AddOption("With no battery, you will have to return to Slayne and admit failure.", "1151", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		
		return page_1163;
	}

	/// <summary>
	/// Taking the commission passes 8 to cash and increments "steal_from_slayne". 1165 instead
	/// passes 2 to the mind action and leaves that counter alone.
	/// </summary>
	protected EighthContinentPage CreatePage_1164() {
		EighthContinentPage page_1164 = new EighthContinentPage("1164");
		
		page_1164.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page_1164.AddPageVisitAction(new AlterCashPageVisitAction(8));
		page_1164.AddPageVisitAction(new AddToCounterPageVisitAction("steal_from_slayne", 1));
		
		page_1164.AddOption("You go north.", "1166");
		
		return page_1164;
	}

	protected EighthContinentPage CreatePage_1165() {
		EighthContinentPage page_1165 = new EighthContinentPage("1165");
		
		page_1165.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		page_1165.AddOption("You go north.", "1166");
		
		return page_1165;
	}

	/// <summary>
	/// Second box. It uses the same battery split as 1160 and 1163, but targets 1167 to hack and
	/// 1168 to stop.
	/// </summary>
	protected EighthContinentPage CreatePage_1166() {
		EighthContinentPage page_1166 = new EighthContinentPage("1166");
		
		page_1166.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1166.AddOption("Hack?", "1167", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1166.AddOption("Turn back, satisfied with partial success?", "1168", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1166.AddOption("With no more batteries, your partial success will have to satisfy Slayne.", "1168", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		
		return page_1166;
	}

	/// <summary>
	/// Partial-success exit shared by 1166, 1170, 1172 and 1173. It passes 2 to mind and 5 to cash
	/// and always leads to 1193.
	/// </summary>
	protected EighthContinentPage CreatePage_1168() {
		EighthContinentPage page_1168 = new EighthContinentPage("1168");
		
		page_1168.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page_1168.AddPageVisitAction(new AlterCashPageVisitAction(5));
		
		page_1168.AddOption("\"In that case, I think I have done my best with this task Slayne.\"", "1193");
		
		return page_1168;
	}

	/// <summary>
	/// Second box hacked. Choosing 1172 keeps 3 provisions and increments "steal_from_slayne",
	/// while 1173 stows them. Both then offer the last box (1177) or a return through 1168.
	/// </summary>
	protected EighthContinentPage CreatePage_1169() {
		EighthContinentPage page_1169 = new EighthContinentPage("1169");
		
		page_1169.AddPageVisitAction(new AlterMindPageVisitAction(3));
		page_1169.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
		page_1169.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1169.AddOption("Take some of the provisions for yourself?", "1172");
		page_1169.AddOption("Stow all of them away for Slayne?", "1173");
		
		return page_1169;
	}

	/// <summary>
	/// Retry loop for the second box, matching 1163 but with 1167 and 1168 as targets.
	/// </summary>
	protected EighthContinentPage CreatePage_1170() {
		EighthContinentPage page_1170 = new EighthContinentPage("1170");
		
		page_1170.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		
		page_1170.AddOption("Hack again?", "1167", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1170.AddOption("Turn back, satisfied with partial success?", "1168", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page_1170.AddOption("With no more batteries, your partial success will have to satisfy Slayne.", "1168", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		
		return page_1170;
	}

	/// <summary>
	/// Contents of the container: passes 2 to mind and 8 to cash, then returns to the shop at 1145.
	/// </summary>
	protected EighthContinentPage CreatePage_1171() {
		EighthContinentPage page_1171 = new EighthContinentPage("1171");
		
		page_1171.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page_1171.AddPageVisitAction(new AlterCashPageVisitAction(8));
		
		page_1171.AddOption("Instead, you return to the shop.", "1145");
		
		return page_1171;
	}

	/// <summary>
	/// Keeping provisions adds 3 of the item and increments "steal_from_slayne", the same counter
	/// 1164 uses for the first box.
	/// </summary>
	protected EighthContinentPage CreatePage_1172() {
		EighthContinentPage page_1172 = new EighthContinentPage("1172");
		
		page_1172.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page_1172.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_PROVISIONS, 3));
		page_1172.AddPageVisitAction(new AddToCounterPageVisitAction("steal_from_slayne", 1));
		
		page_1172.AddOption("Time to suss out the last deposit box.", "1177");
		page_1172.AddOption("Leave your little foray into the wilds there, and return to Slayne.", "1168");
		
		return page_1172;
	}

	protected EighthContinentPage CreatePage_1173() {
		EighthContinentPage page_1173 = new EighthContinentPage("1173");
		
		page_1173.AddPageVisitAction(new AlterMindPageVisitAction(4));
		
		page_1173.AddOption("Time to suss out the last deposit box.", "1177");
		page_1173.AddOption("Leave your little foray into the wilds there, and return to Slayne.", "1168");
		
		return page_1173;
	}

	/// <summary>
	/// Last deposit box: passes -5 to mind, and its single option moves on to 1178.
	/// </summary>
	protected EighthContinentPage CreatePage_1177() {
		EighthContinentPage page_1177 = new EighthContinentPage("1177");
		
		page_1177.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		page_1177.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1177.AddOption("That's when you see movement from within.", "1178");
		
		return page_1177;
	}

	/// <summary>
	/// The fight branch splits on the anti-bullying wristband. The present and missing conditions
	/// test the same item, so exactly one option shows: 1179 without the wristband, 2150 with it.
	/// </summary>
	protected EighthContinentPage CreatePage_1178() {
		EighthContinentPage page_1178 = new EighthContinentPage("1178");
		
		page_1178.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1178.AddOption("Fight!", "1179", new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ANTI_BULLYING_WRISTBAND));
		page_1178.AddOption("You roll up your sleeves!", "2150", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ANTI_BULLYING_WRISTBAND));
		
		return page_1178;
	}

	/// <summary>
	/// Fight won: increments "fights_won" and "completionist" with no mind change, then moves to
	/// 1182, which 1077 checks to pick its greeting.
	/// </summary>
	protected EighthContinentPage CreatePage_1180() {
		EighthContinentPage page_1180 = new EighthContinentPage("1180");
		
		page_1180.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		page_1180.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page_1180.AddOption("\"Got him!\" the man says.", "1182");
		
		return page_1180;
	}
}
