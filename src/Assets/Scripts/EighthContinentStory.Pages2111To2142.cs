/*
 * Builds a run of story pages for the partial class. Each factory method creates one
 * EighthContinentPage under its numeric string id, attaches visit actions that adjust stats, cash,
 * counters or inventory, then adds options naming the id of the page they lead to, some guarded by
 * conditions on visited pages, held items or counter values. Pages link only by those id strings,
 * so a target such as "548" or "2143" has to match a page id built elsewhere in the class. The
 * largest block is the gate sequence from 2123 to 2139: pages 2124, 2126 to 2129, 2133 and 2134
 * each add 1 to the shared "gate" counter, whose value picks which of four ending pages opens and
 * how large a mind bonus follows. Pages 2129, 2131, 2133 and 2139 name 2130 as their death page,
 * and the family dialogue from 2140 to 2142 closes the run.
 */
using UnityEngine;

public partial class EighthContinentStory : Story
{
	
	/// <summary>
	/// Scavenge reward page: grants 5 cash and counts one win on "scavenges_won"; both exits are
	/// unconditional, so the player always chooses between trading again at 548 and leaving via
	/// 549.
	/// </summary>
	protected EighthContinentPage CreatePage_2111() {
		EighthContinentPage page = new EighthContinentPage("2111");
		
		page.AddPageVisitAction(new AlterCashPageVisitAction(5));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("scavenges_won", 1));
		
		page.AddOption("Return to the church to trade?", "548");
		page.AddOption("You've finished here entirely. It's time to leave this place.", "549");
		
		return page;
	}
	
	/// <summary>
	/// Single-option lead-in with no actions, so every route through it reaches the fight at 2114
	/// with stats unchanged.
	/// </summary>
	protected EighthContinentPage CreatePage_2113() {
		EighthContinentPage page = new EighthContinentPage("2113");
		
		page.AddOption("Get ready to fight!", "2114");
		
		return page;
	}
	
	/// <summary>
	/// Trader conversation hub: adds 5 body, then lists options whose guards hide each errand or
	/// item offer once its target page has been visited.
	/// </summary>
	protected EighthContinentPage CreatePage_2115() {
		EighthContinentPage page = new EighthContinentPage("2115");
		
		page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
		
		// A lone PageNotVisited guard makes an option one-shot: once 1070 has been visited, this
		// question no longer appears on later returns to the hub.
		page.AddOption("\"How can I assist with the trading problem?\"", "1070", new PageNotVisitedOptionCondition("1070"));
		// Offered only after 2195 has been seen and until 1160 itself is visited, so the box
		// search opens once the trading dispute has been taken on.
		page.AddOption("\"I am ready to go looking for your deposit boxes, Slayne!\"", "1160", new AndOptionCondition(new PageVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		// Re-offers the dispute only to a player who has reached 1151 and has taken neither 2195
		// nor 1160; once 2195 is visited this option drops and the 1160 option above takes its
		// place.
		page.AddOption("\"Perhaps I was too hasty... I want to help you with this trading dispute after all.\"", "2195", new AndOptionCondition(new PageVisitedOptionCondition("1151"), new PageNotVisitedOptionCondition("2195"), new PageNotVisitedOptionCondition("1160")));
		page.AddOption("\"Show me this secure container.\"", "1069", new PageNotVisitedOptionCondition("1069"));
		// Shown only in the window between the two pages: visiting 1136 unlocks it and visiting
		// 1137 removes it, and it routes through the 2113 lead-in rather than straight into the
		// fight.
		page.AddOption("\"Let me clear out those dust mites, once and for all!\"", "2113", new AndOptionCondition(new PageVisitedOptionCondition("1136"), new PageNotVisitedOptionCondition("1137")));
		// The shop option has no condition, so this page always has at least one way out whatever
		// else has been visited.
		page.AddOption("\"I think I've had enough of running errands. Just let me see what you have for sale.\"", "1049");
		// Both parts of the AND must hold, so carrying the card is not enough once 1067 has been
		// read; the note option below follows the same rule with 1068.
		page.AddOption("\"Won't this business card of yours give me a discount anyway?\"", "1067", new AndOptionCondition(new PageNotVisitedOptionCondition("1067"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD)));
		page.AddOption("\"Perhaps this note I found, that's addressed to you, is worth something?\"", "1068", new AndOptionCondition(new PageNotVisitedOptionCondition("1068"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
		
		return page;
	}
	
	/// <summary>
	/// Costs 6 mind and leads straight to the attack choice on 2117.
	/// </summary>
	protected EighthContinentPage CreatePage_2116() {
		EighthContinentPage page = new EighthContinentPage("2116");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
		
		page.AddOption("You hear panicked voices ahead.", "2117");
		
		return page;
	}
	
	protected EighthContinentPage CreatePage_2117() {
		EighthContinentPage page = new EighthContinentPage("2117");
		
		page.AddOption("Fight!", "2118");
		// Only while the crowbar is held does this second attack route to 2119 appear; without it,
		// the plain fight to 2118 is the sole choice.
		page.AddOption("Use your crowbar to attack!", "2119", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR));
		
		return page;
	}
	
	/// <summary>
	/// Crowbar attack result: adds 3 mind, then continues to 2120.
	/// </summary>
	protected EighthContinentPage CreatePage_2119() {
		EighthContinentPage page = new EighthContinentPage("2119");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(3));
		
		page.AddOption("Continue.", "2120");
		
		return page;
	}
	
	/// <summary>
	/// Records one win on "fights_won", then leads on to 2121.
	/// </summary>
	protected EighthContinentPage CreatePage_2120() {
		EighthContinentPage page = new EighthContinentPage("2120");
		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		
		page.AddOption("It cannot be...", "2121");
		
		return page;
	}
	
	/// <summary>
	/// Adds 10 mind, then sends the player to 2131, which takes 8 of it back and can end the run on
	/// mind death.
	/// </summary>
	protected EighthContinentPage CreatePage_2121() {
		EighthContinentPage page = new EighthContinentPage("2121");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(10));
		
		page.AddOption("You whirl...", "2131");
		
		return page;
	}
	
	/// <summary>
	/// Gate sequence entry: counts a fight win, then offers one option per held tool plus a
	/// bare-hands push. Every tool, hack or push page reached from here adds 1 to "gate", so from a
	/// count of 0 the first choice leaves it at 1.
	/// </summary>
	protected EighthContinentPage CreatePage_2123() {
		EighthContinentPage page = new EighthContinentPage("2123");
		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
		
		// These first tool options check only that the item is held; the later gate pages add a
		// visited-page guard as well.
		page.AddOption("Your gloves will help you hold the gates firm!", "2124", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES));
		page.AddOption("Hack the damaged electronic lock?", "2125", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY));
		page.AddOption("Use your rope to lash the gate closed?", "2126", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));
		page.AddOption("Slide the crowbar through the latch assembly?", "2127", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR));
		page.AddOption("Use the earwig pincer as a floor deadbolt?", "2128", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER));
		// The bare-hands push has no guard, so this page always offers at least one way forward
		// even with no tools.
		page.AddOption("Push the gates back with just your bare hands!", "2129");
		
		return page;
	}
	
	/// <summary>
	/// Gloves used: adds 1 mind, adds 1 to "gate" and "completionist", and removes one pair of
	/// gloves. Its menu is the shared gate menu that each later gate page repeats, leaving out the
	/// option for the tool that page itself uses.
	/// </summary>
	protected EighthContinentPage CreatePage_2124() {
		EighthContinentPage page = new EighthContinentPage("2124");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES, 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		// The forced push to 2133 appears only while "gate" is under 2 and none of the five tools
		// are held, so a player with nothing left to try and too little progress must take the
		// costly push. Example: arriving with a count of 0 and only gloves, this page raises the
		// count to 1 and removes the gloves, so 2133 is the only option whose guard passes.
		page.AddOption("The gates are not secure yet! You must hold on a little longer nevertheless!", "2133", new AndOptionCondition(new CounterLessThanOptionCondition("gate",2),new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		// Unlike the other tool options, which check that their own target page is unvisited, this
		// one checks 2134, the page that counts the hack win, while still routing to 2125.
		page.AddOption("Hack the damaged electronic lock?", "2125", new AndOptionCondition(new PageNotVisitedOptionCondition("2134"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption("Use your rope to lash the gate closed?", "2126", new AndOptionCondition(new PageNotVisitedOptionCondition("2126"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		page.AddOption("Slide the crowbar through the latch assembly?", "2127", new AndOptionCondition(new PageNotVisitedOptionCondition("2127"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));
		page.AddOption("Use the earwig pincer as a floor deadbolt?", "2128", new AndOptionCondition(new PageNotVisitedOptionCondition("2128"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		// The four endings split on the count: exactly 2 goes to 2135, exactly 3 to 2136, exactly
		// 4 to 2137 and above 4 to 2138, so at most one ending shows. They ignore remaining tools,
		// so at a count of 2 the ending shows beside any unused tool options and the player can
		// keep going for a larger bonus.
		page.AddOption("The gate looks like it will probably hold. You can stop now...", "2135", new CounterEqualToOptionCondition("gate",2));
		page.AddOption("It is thoroughly secure. Rest at last!", "2136", new CounterEqualToOptionCondition("gate",3));
		page.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137", new CounterEqualToOptionCondition("gate",4));
		page.AddOption("To do any more would just be showing off...", "2138", new CounterMoreThanOptionCondition("gate",4));
		
		return page;
	}
	
	/// <summary>
	/// Rope used: the only tool page that costs body (6); otherwise it counts and removes its item
	/// the same way as the gloves page.
	/// </summary>
	protected EighthContinentPage CreatePage_2126() {
		EighthContinentPage page = new EighthContinentPage("2126");
		
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_ROPE, 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		// Same forced-push rule as on 2124; the rope check in it can pass once this page's own
		// removal of one rope has applied.
		page.AddOption("Rope cannot hold this barrier alone though... You must also push!", "2133", new AndOptionCondition(new CounterLessThanOptionCondition("gate",2),new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		// Each remaining tool option needs its item held and its page unseen (2134 for the
		// battery), so no tool page can be picked twice through these menus even if a second copy
		// of the item is carried.
		page.AddOption("Your gloves will help you hold the gates firm!", "2124", new AndOptionCondition(new PageNotVisitedOptionCondition("2124"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		page.AddOption("Hack the damaged electronic lock?", "2125", new AndOptionCondition(new PageNotVisitedOptionCondition("2134"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption("Slide the crowbar through the latch assembly?", "2127", new AndOptionCondition(new PageNotVisitedOptionCondition("2127"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));
		page.AddOption("Use the earwig pincer as a floor deadbolt?", "2128", new AndOptionCondition(new PageNotVisitedOptionCondition("2128"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		// Example: gloves then rope from a count of 0 reach 2 on this page, so 2135 shows together
		// with any of the crowbar, pincer or battery options still open.
		page.AddOption("The gate looks like it will probably hold. You can stop now...", "2135", new CounterEqualToOptionCondition("gate",2));
		page.AddOption("It is thoroughly secure. Rest at last!", "2136", new CounterEqualToOptionCondition("gate",3));
		page.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137", new CounterEqualToOptionCondition("gate",4));
		page.AddOption("To do any more would just be showing off...", "2138", new CounterMoreThanOptionCondition("gate",4));
		
		return page;
	}
	
	/// <summary>
	/// Crowbar used: no stat change, only the "gate" and "completionist" counts and the removal of
	/// one crowbar.
	/// </summary>
	protected EighthContinentPage CreatePage_2127() {
		EighthContinentPage page = new EighthContinentPage("2127");
		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR, 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page.AddOption("The gates are not secure yet! You must push!", "2133", new AndOptionCondition(new CounterLessThanOptionCondition("gate",2),new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("Your gloves will help you hold the gates firm!", "2124", new AndOptionCondition(new PageNotVisitedOptionCondition("2124"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		page.AddOption("Hack the damaged electronic lock?", "2125", new AndOptionCondition(new PageNotVisitedOptionCondition("2134"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption("Use your rope to lash the gate closed?", "2126", new AndOptionCondition(new PageNotVisitedOptionCondition("2126"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		page.AddOption("Use the earwig pincer as a floor deadbolt?", "2128", new AndOptionCondition(new PageNotVisitedOptionCondition("2128"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("The gate looks like it will probably hold. You can stop now...", "2135", new CounterEqualToOptionCondition("gate",2));
		page.AddOption("It is thoroughly secure. Rest at last!", "2136", new CounterEqualToOptionCondition("gate",3));
		page.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137", new CounterEqualToOptionCondition("gate",4));
		page.AddOption("To do any more would just be showing off...", "2138", new CounterMoreThanOptionCondition("gate",4));
		
		return page;
	}
	
	/// <summary>
	/// Earwig pincer used: the same bookkeeping as the crowbar page, removing one pincer instead.
	/// </summary>
	protected EighthContinentPage CreatePage_2128() {
		EighthContinentPage page = new EighthContinentPage("2128");
		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));
		page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER, 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page.AddOption("But it won't hold forever! You must push to support the makeshift deadbolt!", "2133", new AndOptionCondition(new CounterLessThanOptionCondition("gate",2),new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("Your gloves will help you hold the gates firm!", "2124", new AndOptionCondition(new PageNotVisitedOptionCondition("2124"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		page.AddOption("Hack the damaged electronic lock?", "2125", new AndOptionCondition(new PageNotVisitedOptionCondition("2134"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption("Use your rope to lash the gate closed?", "2126", new AndOptionCondition(new PageNotVisitedOptionCondition("2126"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		page.AddOption("Slide the crowbar through the latch assembly?", "2127", new AndOptionCondition(new PageNotVisitedOptionCondition("2127"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));
		page.AddOption("The gate looks like it will probably hold. You can stop now...", "2135", new CounterEqualToOptionCondition("gate",2));
		page.AddOption("It is thoroughly secure. Rest at last!", "2136", new CounterEqualToOptionCondition("gate",3));
		page.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137", new CounterEqualToOptionCondition("gate",4));
		page.AddOption("To do any more would just be showing off...", "2138", new CounterMoreThanOptionCondition("gate",4));
		
		return page;
	}
	
	/// <summary>
	/// Bare-hands push: adds 1 to "gate" but costs 18 body and names 2130 as the body-death page.
	/// It removes no item and adds no completionist point, and its menu keeps all five tool options
	/// since nothing was spent.
	/// </summary>
	protected EighthContinentPage CreatePage_2129() {
		EighthContinentPage page = new EighthContinentPage("2129");
		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-18));
		page.SetBodyDeathPageId("2130");
		
		// Example: from a count of 0 with no tools, this page leaves the count at 1, so only the
		// push to 2133 is shown; if any unused tool is held, that tool's option shows instead.
		page.AddOption("The gates are not secure yet! You must hold on a little longer!", "2133", new AndOptionCondition(new CounterLessThanOptionCondition("gate",2),new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("Your gloves will help you hold the gates firm!", "2124", new AndOptionCondition(new PageNotVisitedOptionCondition("2124"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		page.AddOption("Hack the damaged electronic lock?", "2125", new AndOptionCondition(new PageNotVisitedOptionCondition("2134"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption("Use your rope to lash the gate closed?", "2126", new AndOptionCondition(new PageNotVisitedOptionCondition("2126"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		page.AddOption("Slide the crowbar through the latch assembly?", "2127", new AndOptionCondition(new PageNotVisitedOptionCondition("2127"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));
		page.AddOption("Use the earwig pincer as a floor deadbolt?", "2128", new AndOptionCondition(new PageNotVisitedOptionCondition("2128"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("The gate looks like it will probably hold. You can stop now...", "2135", new CounterEqualToOptionCondition("gate",2));
		page.AddOption("It is thoroughly secure. Rest at last!", "2136", new CounterEqualToOptionCondition("gate",3));
		page.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137", new CounterEqualToOptionCondition("gate",4));
		page.AddOption("To do any more would just be showing off...", "2138", new CounterMoreThanOptionCondition("gate",4));
		
		return page;
	}
	
	/// <summary>
	/// Death page named by 2129, 2131, 2133 and 2139: counts one lost fight and offers only the
	/// exit to 503.
	/// </summary>
	protected EighthContinentPage CreatePage_2130() {
		EighthContinentPage page = new EighthContinentPage("2130");
		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		
		page.AddOption("Your adventure is over.", "503");
		
		return page;
	}
	
	/// <summary>
	/// Costs 8 mind with 2130 as the mind-death page. The two identical "Fight!" options have
	/// opposite guards on page 1201, so exactly one shows: 2122 before 1201 is visited and 2178
	/// after.
	/// </summary>
	protected EighthContinentPage CreatePage_2131() {
		EighthContinentPage page = new EighthContinentPage("2131");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
		page.SetMindDeathPageId("2130");
		
		page.AddOption("Fight!", "2122", new PageNotVisitedOptionCondition("1201"));
		page.AddOption("Fight!", "2178", new PageVisitedOptionCondition("1201"));
		
		return page;
	}
	
	/// <summary>
	/// Same outcome as 2130: one lost fight counted and the only exit leads to 503.
	/// </summary>
	protected EighthContinentPage CreatePage_2132() {
		EighthContinentPage page = new EighthContinentPage("2132");
		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
		
		page.AddOption("Your adventure is over.", "503");
		
		return page;
	}
	
	/// <summary>
	/// Forced push: costs 18 body and adds 1 to "gate", then goes to 2135 whatever the count, so
	/// this route always lands on the lowest ending and its 2 mind bonus. Every shown route here
	/// reaches it only with a count below 2, so a count of 1 arrives and leaves at 2. No
	/// completionist point is added.
	/// </summary>
	protected EighthContinentPage CreatePage_2133() {
		EighthContinentPage page = new EighthContinentPage("2133");
		
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-18));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));
		
		page.AddOption("At last, someone pulls you away. The gate will hold.", "2135");
		page.SetBodyDeathPageId("2130");
		
		return page;
	}
	
	/// <summary>
	/// Hack success: adds 2 mind and counts a hack win alongside the gate and completionist counts.
	/// It removes no battery, so the battery option on the other gate pages is closed by the visit
	/// to 2134 rather than by the item going away.
	/// </summary>
	protected EighthContinentPage CreatePage_2134() {
		EighthContinentPage page = new EighthContinentPage("2134");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("gate", 1));
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		page.AddOption("The gates are not secure yet! You must hold the insects back!", "2133", new AndOptionCondition(new CounterLessThanOptionCondition("gate",2),new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("Your gloves will help you hold the gates firm!", "2124", new AndOptionCondition(new PageNotVisitedOptionCondition("2124"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		page.AddOption("Use your rope to lash the gate closed?", "2126", new AndOptionCondition(new PageNotVisitedOptionCondition("2126"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		page.AddOption("Slide the crowbar through the latch assembly?", "2127", new AndOptionCondition(new PageNotVisitedOptionCondition("2127"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));
		page.AddOption("Use the earwig pincer as a floor deadbolt?", "2128", new AndOptionCondition(new PageNotVisitedOptionCondition("2128"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("The gate looks like it will probably hold. You can stop now...", "2135", new CounterEqualToOptionCondition("gate",2));
		page.AddOption("It is thoroughly secure. Rest at last!", "2136", new CounterEqualToOptionCondition("gate",3));
		page.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137", new CounterEqualToOptionCondition("gate",4));
		page.AddOption("To do any more would just be showing off...", "2138", new CounterMoreThanOptionCondition("gate",4));
		
		return page;
	}
	
	/// <summary>
	/// Lowest gate ending, reached at a count of exactly 2 or through 2133: adds 2 mind before the
	/// dialogue at 2140.
	/// </summary>
	protected EighthContinentPage CreatePage_2135() {
		EighthContinentPage page = new EighthContinentPage("2135");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(2));
		
		page.AddOption("\"Morgan!\" she cries.", "2140");
		
		return page;
	}
	
	/// <summary>
	/// Count of exactly 3: adds 10 mind and joins the same dialogue as 2135.
	/// </summary>
	protected EighthContinentPage CreatePage_2136() {
		EighthContinentPage page = new EighthContinentPage("2136");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(10));
		
		page.AddOption("\"Morgan!\" she cries.", "2140");
		
		return page;
	}
	
	/// <summary>
	/// Count of exactly 4: adds 20 mind, again continuing to 2140.
	/// </summary>
	protected EighthContinentPage CreatePage_2137() {
		EighthContinentPage page = new EighthContinentPage("2137");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(20));
		
		page.AddOption("\"Morgan!\" she cries.", "2140");
		
		return page;
	}
	
	/// <summary>
	/// Any count above 4, for example all five tools used starting from 0: adds the largest bonus,
	/// 30 mind, and its exit text differs from the other three endings though it reaches the same
	/// page.
	/// </summary>
	protected EighthContinentPage CreatePage_2138() {
		EighthContinentPage page = new EighthContinentPage("2138");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(30));
		
		page.AddOption("Continue.", "2140");
		
		return page;
	}
	
	/// <summary>
	/// Costs 7 mind and 8 body with 2130 on body death, but adds nothing to "gate", so which
	/// entries of its full gate menu show depends on the count carried in. Example: arriving at a
	/// count of 1 with no tools leaves only the push to 2133.
	/// </summary>
	protected EighthContinentPage CreatePage_2139() {
		EighthContinentPage page = new EighthContinentPage("2139");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
		page.AddPageVisitAction(new AlterBodyPageVisitAction(-8));
		page.SetBodyDeathPageId("2130");
		
		page.AddOption("The gates are not secure yet! You must hold on a little longer!", "2133", new AndOptionCondition(new CounterLessThanOptionCondition("gate",2),new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("Your gloves will help you hold the gates firm!", "2124", new AndOptionCondition(new PageNotVisitedOptionCondition("2124"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_STURDY_GLOVES)));
		page.AddOption("Hack the damaged electronic lock?", "2125", new AndOptionCondition(new PageNotVisitedOptionCondition("2134"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)));
		page.AddOption("Use your rope to lash the gate closed?", "2126", new AndOptionCondition(new PageNotVisitedOptionCondition("2126"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_ROPE)));
		page.AddOption("Slide the crowbar through the latch assembly?", "2127", new AndOptionCondition(new PageNotVisitedOptionCondition("2127"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CROWBAR)));
		page.AddOption("Use the earwig pincer as a floor deadbolt?", "2128", new AndOptionCondition(new PageNotVisitedOptionCondition("2128"),new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_PINCER)));
		page.AddOption("The gate looks like it will probably hold. You can stop now...", "2135", new CounterEqualToOptionCondition("gate",2));
		page.AddOption("It is thoroughly secure. Rest at last!", "2136", new CounterEqualToOptionCondition("gate",3));
		page.AddOption("The gate is more secure than it ever has been! Leave it at that!", "2137", new CounterEqualToOptionCondition("gate",4));
		page.AddOption("To do any more would just be showing off...", "2138", new CounterMoreThanOptionCondition("gate",4));
		
		return page;
	}
	
	/// <summary>
	/// All four questions lead to 2141, so the choice changes only the line spoken, not any state.
	/// </summary>
	protected EighthContinentPage CreatePage_2140() {
		EighthContinentPage page = new EighthContinentPage("2140");
		
		page.AddOption("\"Where?\"", "2141");
		page.AddOption("\"What about dad?\"", "2141");
		page.AddOption("\"What do you mean they left you?\"", "2141");
		page.AddOption("\"How bad is your leg?\"", "2141");
		
		return page;
	}
	
	/// <summary>
	/// Costs 5 mind; its three questions lead to 2142, 2143 and 2144 with no guards.
	/// </summary>
	protected EighthContinentPage CreatePage_2141() {
		EighthContinentPage page = new EighthContinentPage("2141");
		
		page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
		
		page.AddOption("\"But what about dad?\"", "2142");
		page.AddOption("\"Why do you think they left you?\"", "2143");
		page.AddOption("\"Mum. Your leg?\"", "2144");
		
		return page;
	}
	
	/// <summary>
	/// Adds a completionist point on this page, then offers questions that drop away once their
	/// pages are visited.
	/// </summary>
	protected EighthContinentPage CreatePage_2142() {
		EighthContinentPage page = new EighthContinentPage("2142");
		
		page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
		
		// The captors questions chain: 2149 opens only after 2148 has been visited, and each drops
		// once its own page is visited.
		page.AddOption("\"Who do you think your captors were?\"", "2148", new PageNotVisitedOptionCondition("2148"));
		page.AddOption("\"Could they have been from the Eighth Continent?\"", "2149", new AndOptionCondition(new PageVisitedOptionCondition("2148"), new PageNotVisitedOptionCondition("2149")));
		page.AddOption("\"Why do you think they left you?\"", "2143", new PageNotVisitedOptionCondition("2143"));
		page.AddOption("\"What about your leg?\"", "2144", new PageNotVisitedOptionCondition("2144"));
		// The exit needs both 2144 and 2149 visited. Some option always shows: if 2144 is unseen
		// its question shows; if 2144 is seen but 2148 is not, the captors question shows; if only
		// 2149 is left, its follow-up shows; once both are seen, this exit shows.
		page.AddOption("\"Come on. We need to get you inside.\"", "2145", new AndOptionCondition(new PageVisitedOptionCondition("2144"), new PageVisitedOptionCondition("2149")));
		
		return page;
	}
}
