/*
 * Builds the pages of a branching story and its extras screens, one CreatePage_ method per page,
 * each returning a new EighthContinentPage keyed by an id string. Each builder attaches visit
 * actions that change stats, cash, inventory, counters, flags or combat cards, and then options
 * that send the player to other pages by id. Many options carry conditions on visited pages, cash,
 * stats or inventory, so a page's menu changes with the player's state. Targets are plain strings,
 * so each must match the exact id a page is created with, including leading zeros such as "090"
 * and "075"; a mistyped id still compiles. The pages near the end form an Extras section: a diary
 * index whose entries link forward one by one, and a stats page that returns to the title.
 */
using System.Linq;
using UnityEngine;

public partial class EighthContinentStory: Story
{
    /// <summary>
    /// Part of a question hub shared with 2144, 2148 and 2149. Each question option is guarded by
    /// PageNotVisitedOptionCondition on its own target, so the player can ask the questions in any
    /// order but each only once. Every visit adds 1 to the "completionist" counter.
    /// </summary>
    protected EighthContinentPage CreatePage_2143()
    {
        var page = new EighthContinentPage("2143");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Who do you think your captors were?\"", "2148", new PageNotVisitedOptionCondition("2148"));
        // The Eighth Continent follow-up opens only after 2148 has been visited and closes once
        // 2149 has been visited. This makes 2148 a required step before 2149 from this page.
        page.AddOption("\"Could they have been from the Eighth Continent?\"", "2149", new AndOptionCondition(
            new PageVisitedOptionCondition("2148"),
            new PageNotVisitedOptionCondition("2149")
        ));
        // This option leads to page 2142 and is hidden once that page has been visited.
        page.AddOption("\"But what about dad?\"", "2142", new PageNotVisitedOptionCondition("2142"));
        page.AddOption("\"Is that how you injured your leg?\"", "2144", new PageNotVisitedOptionCondition("2144"));
        // The way out of the hub needs both the leg question (2144) and the Eighth Continent
        // question (2149) to have been visited. Because 2149 itself needs 2148 first, leaving
        // through this page needs at least 2148, 2149 and 2144.
        page.AddOption("\"Come on. We need to get you inside.\"", "2145", new AndOptionCondition(
            new PageVisitedOptionCondition("2144"),
            new PageVisitedOptionCondition("2149")
    ));
        return page;
    }
    /// <summary>
    /// Mirrors 2143, with its own leg question replaced by the "why they left you" question
    /// pointing at 2143. The exit condition is the same as on 2143, so changes to the hub's exit
    /// rule must be made on both pages and on 2149.
    /// </summary>
    protected EighthContinentPage CreatePage_2144()
    {
        var page = new EighthContinentPage("2144");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Who do you think your captors were?\"", "2148", new PageNotVisitedOptionCondition("2148"));
        page.AddOption("\"Could they have been from the Eighth Continent?\"", "2149", new AndOptionCondition(
            new PageVisitedOptionCondition("2148"),
            new PageNotVisitedOptionCondition("2149")
        ));
        page.AddOption("\"But what about dad?\"", "2142", new PageNotVisitedOptionCondition("2142"));
        page.AddOption("\"Why do you think they left you?\"", "2143", new PageNotVisitedOptionCondition("2143"));
        page.AddOption("\"Come on. We need to get you inside.\"", "2145", new AndOptionCondition(
            new PageVisitedOptionCondition("2144"),
            new PageVisitedOptionCondition("2149")
    ));
        return page;
    }
    /// <summary>
    /// Linear page with one unconditional option, leading on to 2146 and from there to the epilogue
    /// at 2147.
    /// </summary>
    protected EighthContinentPage CreatePage_2145()
    {
        var page = new EighthContinentPage("2145");
        page.AddOption("She pulls you close to her.", "2146");
        return page;
    }
    /// <summary>
    /// Single unconditional step into the epilogue page 2147.
    /// </summary>
    protected EighthContinentPage CreatePage_2146()
    {
        var page = new EighthContinentPage("2146");
        page.AddOption("But for now, your adventure is over.", "2147");
        return page;
    }
    /// <summary>
    /// Epilogue page. It shows the "Epilogue" popup, sets the "epilogue" flag, starts a looping
    /// music resource, and offers only the stats screen.
    /// </summary>
    protected EighthContinentPage CreatePage_2147()
    {
        var page = new EighthContinentPage("2147");
        page.SetPopupMessage("Epilogue");
        page.AddPageVisitAction(new SetFlagPageVisitAction("epilogue"));
        page.SetLoopSoundResourceId("sounds/music/Game_Music_(Sample_Composer_2)");
        // Uses the overload that takes a prebuilt Option, here with no condition, so the stats
        // option is always offered.
        page.AddOption(new Option("View stats and achievements...", "stats_and_achievements"));
        return page;
    }
    /// <summary>
    /// Visiting adds 2 to mind and 1 to "completionist". The Eighth Continent option has no
    /// condition here, unlike on 2143 and 2144, where it needs 2148 visited. This page has no exit
    /// option, so the player must go on to another question page to leave the hub.
    /// </summary>
    protected EighthContinentPage CreatePage_2148()
    {
        var page = new EighthContinentPage("2148");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Could they have been from the Eighth Continent?\"", "2149");
        page.AddOption("\"But what about dad?\"", "2142", new PageNotVisitedOptionCondition("2142"));
        page.AddOption("\"Why do you think they left you?\"", "2143", new PageNotVisitedOptionCondition("2143"));
        page.AddOption("\"What about your leg?\"", "2144", new PageNotVisitedOptionCondition("2144"));
        return page;
    }
    /// <summary>
    /// Unlike 2143 and 2144, this page has no Eighth Continent option and checks only 2144 for the
    /// exit.
    /// </summary>
    protected EighthContinentPage CreatePage_2149()
    {
        var page = new EighthContinentPage("2149");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"But what about dad?\"", "2142", new PageNotVisitedOptionCondition("2142"));
        page.AddOption("\"Why do you think they left you?\"", "2143", new PageNotVisitedOptionCondition("2143"));
        page.AddOption("\"What about your leg?\"", "2144", new PageNotVisitedOptionCondition("2144"));
        // The exit needs the leg page 2144 to have been visited; 2149 is not part of this
        // condition.
        page.AddOption("\"Come on. We need to get you inside.\"", "2145", new PageVisitedOptionCondition("2144"));
        return page;
    }
    /// <summary>
    /// Adds 15 to body before the only option, the fight at page 1179.
    /// </summary>
    protected EighthContinentPage CreatePage_2150()
    {
        var page = new EighthContinentPage("2150");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(15));
        page.AddOption("Fight!", "1179");
        return page;
    }
    /// <summary>
    /// Adds 4 to mind, takes 4 from body and removes the diamond fragments item, then continues to
    /// 2095.
    /// </summary>
    protected EighthContinentPage CreatePage_2151()
    {
        var page = new EighthContinentPage("2151");
        page.AddPageVisitAction(new AlterMindPageVisitAction(4));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS));
        page.AddOption("Closing the safe door, you examine the loot.", "2095");
        return page;
    }
    /// <summary>
    /// Ferry crossing menu reached after a -7 mind change. Its options largely repeat those of
    /// 2194, so both pages need the same edits.
    /// </summary>
    protected EighthContinentPage CreatePage_2152()
    {
        var page = new EighthContinentPage("2152");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        // The two ferry options split the player by cash. Under the strict comparisons the
        // condition names describe, 6 or more cash offers 935, 4 or 5 cash offers 938, and 3 or
        // less offers neither. At most one "Use the ferryman" option shows at a time.
        page.AddOption(new Option("Use the ferryman after all.", "935", new CashMoreThanOptionCondition(5)));
        page.AddOption(
            "Use the ferryman after all.",
            "938",
            new AndOptionCondition(
                new CashLessThanOptionCondition(6),
                new CashMoreThanOptionCondition(3)
            )
        );
        // Asking the price and asking about family are one-time options, hidden after 936 and 950
        // have been visited.
        page.AddOption("Ask the ferryman his price.", "936", new PageNotVisitedOptionCondition("936"));
        // Considering other ways (937) is offered once. Visiting it unlocks the swim (941) and
        // walk-around (940) options below, so those two stay hidden until 937 has been seen.
        page.AddOption("Consider other ways to get past this obstacle?", "937", new PageNotVisitedOptionCondition("937"));
        page.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
        page.AddOption("Walk around the lake instead.", "940", new PageVisitedOptionCondition("937"));
        page.AddOption("Ask if he has seen your family before doing anything else?", "950", new PageNotVisitedOptionCondition("950"));
        // This option has no condition. 2192 leads only to 2194, which rebuilds this ferry menu
        // with its own "Trade again?" loop.
        page.AddOption("Trade?", "2192");
        return page;
    }
    /// <summary>
    /// Removes the handcuffs item before the fight at 2154.
    /// </summary>
    protected EighthContinentPage CreatePage_2153()
    {
        var page = new EighthContinentPage("2153");
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));
        page.AddOption("Fight!", "2154");
        return page;
    }
    /// <summary>
    /// Visiting adds 1 to "completionist". The two deposit-box options use opposite conditions on
    /// page 1190, so exactly one shows. If 1190 has not been visited the player goes to 1183; if it
    /// has, the "exhausted" wording leads to 1191 instead.
    /// </summary>
    protected EighthContinentPage CreatePage_2155()
    {
        var page = new EighthContinentPage("2155");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Scavenge for the last deposit box?", "1183", new PageNotVisitedOptionCondition("1190"));
        page.AddOption("After your near death experience, you feel rather too exhausted to do so, but you could try and scavenge the last deposit box?", "1191", new PageVisitedOptionCondition("1190"));
        // Leaving for 1187 is always offered.
        page.AddOption("Leave immediately with Frank and your captive?", "1187");
        return page;
    }
    /// <summary>
    /// Pages 2156 to 2159 are alternative outcomes that all rejoin at 2155 with the same option
    /// text. This one adds 3 to mind and 7 to cash and removes the rope item.
    /// </summary>
    protected EighthContinentPage CreatePage_2156()
    {
        var page = new EighthContinentPage("2156");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddPageVisitAction(new AlterCashPageVisitAction(7));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_ROPE));
        page.AddOption("\"Who is this guy?\" you ask.", "2155");
        return page;
    }
    /// <summary>
    /// Adds 5 to mind and 3 to cash, and removes the handcuffs item instead of the rope.
    /// </summary>
    protected EighthContinentPage CreatePage_2157()
    {
        var page = new EighthContinentPage("2157");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new AlterCashPageVisitAction(3));
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_HANDCUFFS));
        page.AddOption("\"Who is this guy?\" you ask.", "2155");
        return page;
    }
    /// <summary>
    /// Outcome with only a mind loss of 5.
    /// </summary>
    protected EighthContinentPage CreatePage_2158()
    {
        var page = new EighthContinentPage("2158");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("\"Who is this guy?\" you ask.", "2155");
        return page;
    }
    /// <summary>
    /// Worst outcome of the group, taking 7 from mind and 7 from body.
    /// </summary>
    protected EighthContinentPage CreatePage_2159()
    {
        var page = new EighthContinentPage("2159");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-7));
        page.AddOption("\"Who is this guy?\" you ask.", "2155");
        return page;
    }
    /// <summary>
    /// Adds 3 to mind. It offers the cavity tunnel at 804 or further climbing at 2161, which also
    /// offers 804.
    /// </summary>
    protected EighthContinentPage CreatePage_2160()
    {
        var page = new EighthContinentPage("2160");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("Will you expose a cavity completely and see if it leads anywhere?", "804");
        page.AddOption("Or will continue climbing upward?", "2161");
        return page;
    }
    /// <summary>
    /// Takes 5 from mind before the route choice. The two body conditions meet at the 14/15
    /// boundary, so exactly one left-hand route option shows. For example, body 15 offers 844 and
    /// body 14 offers 846.
    /// </summary>
    protected EighthContinentPage CreatePage_2161()
    {
        var page = new EighthContinentPage("2161");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption(new Option("You're feeling fit as a fiddle. You'll take the left hand route.", "844", new BodyMoreThanOptionCondition(14)));
        page.AddOption(new Option("You're feeling exhausted... but still, you'll try the left hand route.", "846", new BodyLessThanOptionCondition(15)));
        // The mind pair uses the same 14/15 split: mind 15 or more offers 845 and mind 14 or less
        // offers 847. The player therefore sees one body route, one mind route and the
        // unconditional tunnel option.
        page.AddOption(new Option("Your confidence is soaring! Bring on the bulge!", "845", new MindMoreThanOptionCondition(14)));
        page.AddOption(new Option("You're terrified... but you'll negotiate the bulge.", "847", new MindLessThanOptionCondition(15)));
        page.AddOption("Drop down to the ledge, and go through the tunnel?", "804");
        return page;
    }
    protected EighthContinentPage CreatePage_2162()
    {
        var page = new EighthContinentPage("2162");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("You follow Slayne, fetid brain in hand.", "2165");
        return page;
    }
    /// <summary>
    /// Earwig brain deal, reached from 2162 via 2165. Visiting adds 1 to "completionist". Both
    /// trade options lead to pages that remove the earwig brain item, but neither option here
    /// checks that the item is held.
    /// </summary>
    protected EighthContinentPage CreatePage_2163()
    {
        var page = new EighthContinentPage("2163");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"Ok, it's a deal.\"", "2164");
        page.AddOption("\"I'd rather have some Hack.\"", "2166");
        page.AddOption("Decline politely, and return to Slayne?", "1049");
        return page;
    }
    /// <summary>
    /// Trades the earwig brain for batteries; 5 is the count argument passed to the add-item
    /// action. Visiting also adds 1 to "completionist", then the page returns to Slayne's shop at
    /// 1049.
    /// </summary>
    protected EighthContinentPage CreatePage_2164()
    {
        var page = new EighthContinentPage("2164");
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("You head back to Slayne's shop.", "1049");
        return page;
    }
    /// <summary>
    /// Adds 5 to mind and 1 to "completionist". The player can go on to the deal at 2163 or return
    /// to the shop at 1049.
    /// </summary>
    protected EighthContinentPage CreatePage_2165()
    {
        var page = new EighthContinentPage("2165");
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Tell her what you know?", "2163");
        page.AddOption("Politely make your excuses, and return to Slayne's shop?", "1049");
        return page;
    }
    /// <summary>
    /// Alternative to 2164 that trades the earwig brain for 12 cash instead of batteries.
    /// </summary>
    protected EighthContinentPage CreatePage_2166()
    {
        var page = new EighthContinentPage("2166");
        page.AddPageVisitAction(new RemoveInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_EARWIG_BRAIN));
        page.AddPageVisitAction(new AlterCashPageVisitAction(12));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("You head back to Slayne's shop.", "1049");
        return page;
    }
    /// <summary>
    /// Adds 1 to mind and 1 to the "hacks_won" counter, then sends the player to 721.
    /// </summary>
    protected EighthContinentPage CreatePage_2168()
    {
        var page = new EighthContinentPage("2168");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        page.AddOption("You decide to rifle through the contents, while Keaton keeps watch.", "721");
        return page;
    }
    /// <summary>
    /// Takes 7 from mind while adding one battery. It offers a retry at 2167 or moving on to "090",
    /// whose leading zero must match the target page id.
    /// </summary>
    protected EighthContinentPage CreatePage_2169()
    {
        var page = new EighthContinentPage("2169");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 1));
        page.AddOption("Try again?", "2167");
        page.AddOption("Forget it, and move on?", "090");
        return page;
    }
    /// <summary>
    /// Adds 2 to mind and increments both "hacks_won" and "completionist" on each visit.
    /// </summary>
    protected EighthContinentPage CreatePage_2170()
    {
        var page = new EighthContinentPage("2170");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Will you scavenge inside the wardrobe?", "2073");
        page.AddOption("Or would you rather vacate the garage?", "717");
        return page;
    }
    /// <summary>
    /// Takes 7 from mind. Retrying at 700 needs a battery in the inventory. Leaving for 777 has no
    /// condition, so this page always has at least that option.
    /// </summary>
    protected EighthContinentPage CreatePage_2171()
    {
        var page = new EighthContinentPage("2171");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddOption(
            "Try again?",
            "700",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
        );
        // The two camper van options share the target 701 and both disappear once 701 has been
        // visited. Their battery conditions are opposite, so at most one of them shows, with
        // wording that matches whether a battery is held.
        page.AddOption(
            "Search the camper van instead?",
            "701",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("701"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
            )
        );
        page.AddOption(
            "With no more batteries, you can at least search the camper van?",
            "701",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("701"),
                new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
            )
        );
        page.AddOption("Leave this area entirely?", "777");
        return page;
    }
    /// <summary>
    /// Adds 1 to the "hacks_won" counter on each visit.
    /// </summary>
    protected EighthContinentPage CreatePage_2172()
    {
        var page = new EighthContinentPage("2172");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        return page;
    }
    /// <summary>
    /// Takes 5 from mind and 5 from body. The hack-again and east options depend on battery
    /// presence. With a battery the player sees 778 and the first east option; without one, only
    /// the "no battery" east option. Both east options lead to 075.
    /// </summary>
    protected EighthContinentPage CreatePage_2173()
    {
        var page = new EighthContinentPage("2173");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        page.AddOption(
            "Will you hack again?",
            "778",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
        );
        page.AddOption(
            "Or will you take the path east?",
            "075",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
        );
        page.AddOption(
            "With no battery, you will have to continue east.",
            "075",
            new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
        );
        // The OS map option depends only on the map item, so it can appear alongside either
        // battery branch.
        page.AddOption(
            "You could look at your OS map to see if you can use the postcode to help you locate exactly where you are.",
            "781",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_OS_MAP)
        );
        return page;
    }
    /// <summary>
    /// Adds 2 to mind before the search at 767.
    /// </summary>
    protected EighthContinentPage CreatePage_2175()
    {
        var page = new EighthContinentPage("2175");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("Now you can search!", "767");
        return page;
    }
    /// <summary>
    /// Takes 6 from mind and 6 from body, then reaches the same search page 767 as 2175 and 2179.
    /// </summary>
    protected EighthContinentPage CreatePage_2176()
    {
        var page = new EighthContinentPage("2176");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-6));
        page.AddOption("At least you can now search the boot!", "767");
        return page;
    }
    /// <summary>
    /// Takes 6 from mind. The retry needs a battery and the cricket bat route needs the bat; both
    /// can show together.
    /// </summary>
    protected EighthContinentPage CreatePage_2177()
    {
        var page = new EighthContinentPage("2177");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption(
            "Try again?",
            "2174",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY)
        );
        page.AddOption(
            "The cricket bat will provide a more direct route into the boot...",
            "2175",
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)
        );
        // The two kick-window options both lead to 2176. One needs both items missing and the
        // other needs at least one present, so exactly one kick option shows. With neither item it
        // is the only option on the page.
        page.AddOption(
            "With no battery, you will try kicking out the back window.",
            "2176",
            new AndOptionCondition(
                new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY),
                new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)
            )
        );
        page.AddOption(
            "You might just see if you can kick out the back window instead.",
            "2176",
            new OrOptionCondition(
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_CRICKET_BAT)
            )
        );
        return page;
    }
    /// <summary>
    /// Swaps the "attack_the_back_mystery" combat card for "attack_the_back", passing -1 to the add
    /// action, before the fight at 2122.
    /// </summary>
    protected EighthContinentPage CreatePage_2178()
    {
        var page = new EighthContinentPage("2178");
        page.AddPageVisitAction(new RemoveCombatCardPageVisitAction("attack_the_back_mystery"));
        page.AddPageVisitAction(new AddCombatCardPageVisitAction("attack_the_back", -1));
        page.AddOption("Fight!", "2122");
        return page;
    }
    /// <summary>
    /// Adds 1 to "hacks_won", then leads to the search page 767.
    /// </summary>
    protected EighthContinentPage CreatePage_2179()
    {
        var page = new EighthContinentPage("2179");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        page.AddOption("Now you can see what's inside!", "767");
        return page;
    }
    /// <summary>
    /// Takes 7 from mind and 11 from body. This page sets 2182 as its body-death page, so the large
    /// body loss here is paired with that destination rather than the normal option to 2183.
    /// </summary>
    protected EighthContinentPage CreatePage_2180()
    {
        var page = new EighthContinentPage("2180");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-11));
        page.SetBodyDeathPageId("2182");
        page.AddOption("Fear can drive you to great feats; soon you're back on solid ground.", "2183");
        return page;
    }
    protected EighthContinentPage CreatePage_2181()
    {
        var page = new EighthContinentPage("2181");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        page.AddOption("You are all too relieved when you make it to the foot of the church building.", "2183");
        return page;
    }
    /// <summary>
    /// Death page whose only option leads to 503.
    /// </summary>
    protected EighthContinentPage CreatePage_2182()
    {
        var page = new EighthContinentPage("2182");
        page.AddOption("Your adventure is over.", "503");
        return page;
    }
    /// <summary>
    /// Adds 1 to mind, then offers to investigate inside at 751 or move east at 752.
    /// </summary>
    protected EighthContinentPage CreatePage_2183()
    {
        var page = new EighthContinentPage("2183");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("Nevertheless, it might be worth investigating inside?", "751");
        page.AddOption("Cut your losses, and move east?", "752");
        return page;
    }
    /// <summary>
    /// Pages 2184 to 2186 are variants that all lead to 956. This one has the worst effect, taking
    /// 7 from mind and 5 from body.
    /// </summary>
    protected EighthContinentPage CreatePage_2184()
    {
        var page = new EighthContinentPage("2184");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        page.AddOption("You wait for the man to make himself known.", "956");
        return page;
    }
    /// <summary>
    /// Mildest variant, adding 1 to mind.
    /// </summary>
    protected EighthContinentPage CreatePage_2185()
    {
        var page = new EighthContinentPage("2185");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("You wait for the man to make himself known.", "956");
        return page;
    }
    /// <summary>
    /// Middle variant, taking 3 from mind.
    /// </summary>
    protected EighthContinentPage CreatePage_2186()
    {
        var page = new EighthContinentPage("2186");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-3));
        page.AddOption("You wait for the man to make himself known.", "956");
        return page;
    }
    protected EighthContinentPage CreatePage_2187()
    {
        var page = new EighthContinentPage("2187");
        return page;
    }
    /// <summary>
    /// Adds 8 to mind and gives a torch; the add action is called here without a count argument.
    /// </summary>
    protected EighthContinentPage CreatePage_2188()
    {
        var page = new EighthContinentPage("2188");
        page.AddPageVisitAction(new AlterMindPageVisitAction(8));
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_TORCH));
        page.AddOption("Time to get going.", "2190");
        return page;
    }
    /// <summary>
    /// Takes 5 from mind. The player can search again at 2191 or leave via 2190, the same exit 2188
    /// uses.
    /// </summary>
    protected EighthContinentPage CreatePage_2189()
    {
        var page = new EighthContinentPage("2189");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("Search again?", "2191");
        page.AddOption("Give up, and get going?", "2190");
        return page;
    }
    /// <summary>
    /// Takes 5 from mind, then splits the route between 820 and 826.
    /// </summary>
    protected EighthContinentPage CreatePage_2190()
    {
        var page = new EighthContinentPage("2190");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("Continue down the hill?", "820");
        page.AddOption("Cut left towards the settlement?", "826");
        return page;
    }
    /// <summary>
    /// Trading page whose only exit is 2194, which offers "Trade again?" back to this page.
    /// </summary>
    protected EighthContinentPage CreatePage_2192()
    {
        var page = new EighthContinentPage("2192");
        page.AddOption("Finished trading?", "2194");
        return page;
    }
    /// <summary>
    /// The binoculars option needs page 782 unvisited and the binoculars item held. Continuing east
    /// to 783 is always available, so the page never has an empty menu.
    /// </summary>
    protected EighthContinentPage CreatePage_2193()
    {
        var page = new EighthContinentPage("2193");
        page.AddOption(
            "Your last chance to use the binoculars to scan ahead.",
            "782",
            new AndOptionCondition(
                new PageNotVisitedOptionCondition("782"),
                new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)
            )
        );
        page.AddOption("You continue east without further pause.", "783");
        return page;
    }
    /// <summary>
    /// Ferry menu after trading, mostly matching 2152. Here the cash-based crossing options also
    /// need the price page 936 to have been visited.
    /// </summary>
    protected EighthContinentPage CreatePage_2194()
    {
        var page = new EighthContinentPage("2194");
        // Crossing at 935 needs 936 visited and, under strict comparison, at least 6 cash.
        page.AddOption(new Option("Use the ferryman to cross now.", "935", new AndOptionCondition(
            new PageVisitedOptionCondition("936"),
            new CashMoreThanOptionCondition(5)
        )));
        // AndOptionCondition takes three conditions here. With the price known, 4 or 5 cash offers
        // 938, mirroring the cash split on 2152.
        page.AddOption(
            "You don't have six Hack... See if he will accept what you've got to cross.",
            "938",
            new AndOptionCondition(
                new CashLessThanOptionCondition(6),
                new PageVisitedOptionCondition("936"),
                new CashMoreThanOptionCondition(3)
            )
        );
        // Offering four Hack at 947 uses the same cash test as 935, needs 936 visited, and
        // disappears once 947 has been visited.
        page.AddOption(
            "Offer four Hack as payment for crossing?",
            "947",
            new AndOptionCondition(
                new PageVisitedOptionCondition("936"),
                new PageNotVisitedOptionCondition("947"),
                new CashMoreThanOptionCondition(5)
            )
        );
        page.AddOption("Ask the price for crossing?", "936", new PageNotVisitedOptionCondition("936"));
        // The diamond trade is offered only while 2152 is unvisited and the diamond fragments item
        // is held. Once 2152 has been visited, this option stays hidden.
        page.AddOption("Offer to trade your diamonds for safe passage across the waters?", "2152", new AndOptionCondition(
            new PageNotVisitedOptionCondition("2152"),
            new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DIAMOND_FRAGMENTS)
        ));
        page.AddOption(
            "Consider other ways to get past this obstacle?",
            "937",
            new PageNotVisitedOptionCondition("937")
        );
        page.AddOption("Swim it instead.", "941", new PageVisitedOptionCondition("937"));
        page.AddOption("Walk around the lake instead.", "940", new PageVisitedOptionCondition("937"));
        page.AddOption("Ask if he has seen your family before doing anything else?", "950",
            new PageNotVisitedOptionCondition("950"));
        // The trade loop through 2192 has no condition, so trading and this menu can alternate any
        // number of times.
        page.AddOption("Trade again?", "2192");
        return page;
    }
    /// <summary>
    /// Adds 3 batteries as the count argument, then offers postponing to 1049 or starting the
    /// trading quest at 1160.
    /// </summary>
    protected EighthContinentPage CreatePage_2195()
    {
        var page = new EighthContinentPage("2195");
        page.AddPageVisitAction(new AddInventoryItemPageVisitAction(EighthContinentInventoryItemFactory.ITEM_ID_BATTERY, 3));
        page.AddOption("Postpone your mission for now?", "1049");
        page.AddOption("You're ready. Start the trading quest!", "1160");
        return page;
    }

    /// <summary>
    /// End page for the demo, offering only a return to "title".
    /// </summary>
    protected EighthContinentPage CreatePage_demo_end()
    {
        var page = new EighthContinentPage("demo_end");
        page.AddOption("Return to title", "title");
        return page;
    }

    /// <summary>
    /// Clears the "autosave" flag on each visit before offering a return to the title.
    /// </summary>
    protected EighthContinentPage CreatePage_stats_and_achievements()
    {
        var page = new EighthContinentPage("stats_and_achievements");
        page.AddPageVisitAction(new UnsetFlagPageVisitAction("autosave"));
        page.AddOption("Return to title", "title");
        return page;
    }

    /// <summary>
    /// Diary index with a return option plus 21 entries, from diary_endday through diary_001 to
    /// diary_020. The labels count days after the end-day entry.
    /// </summary>
    protected EighthContinentPage CreatePage_diary_contents()
    {
        var page = new EighthContinentPage("diary_contents");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day", "diary_endday");
        page.AddOption("End-Day, +1", "diary_001");
        page.AddOption("End-Day, +2", "diary_002");
        page.AddOption("End-Day, +3", "diary_003");
        page.AddOption("End-Day, +4", "diary_004");
        page.AddOption("End-Day, +5", "diary_005");
        page.AddOption("End-Day, +6", "diary_006");
        page.AddOption("End-Day, +7", "diary_007");
        page.AddOption("End-Day, +8", "diary_008");
        page.AddOption("End-Day, +9", "diary_009");
        page.AddOption("End-Day, +10", "diary_010");
        page.AddOption("End-Day, +11", "diary_011");
        page.AddOption("End-Day, +12", "diary_012");
        page.AddOption("End-Day, +13", "diary_013");
        page.AddOption("End-Day, +14", "diary_014");
        page.AddOption("End-Day, +15", "diary_015");
        page.AddOption("End-Day, +16", "diary_016");
        page.AddOption("End-Day, +17", "diary_017");
        page.AddOption("End-Day, +18", "diary_018");
        page.AddOption("End-Day, +19", "diary_019");
        page.AddOption("End-Day, +20", "diary_020");
        return page;
    }
    /// <summary>
    /// Each diary page links back to "extras" and forward to the next entry only. This means the
    /// entries can be read in sequence from any starting point chosen on the index.
    /// </summary>
    protected EighthContinentPage CreatePage_diary_endday()
    {
        var page = new EighthContinentPage("diary_endday");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +1", "diary_001");
        return page;
    }
    /// <summary>
    /// Same pattern as diary_endday: its forward link skips to diary_002, matching the "+2" label.
    /// </summary>
    protected EighthContinentPage CreatePage_diary_001()
    {
        var page = new EighthContinentPage("diary_001");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +2", "diary_002");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_002()
    {
        var page = new EighthContinentPage("diary_002");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +3", "diary_003");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_003()
    {
        var page = new EighthContinentPage("diary_003");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +4", "diary_004");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_004()
    {
        var page = new EighthContinentPage("diary_004");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +5", "diary_005");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_005()
    {
        var page = new EighthContinentPage("diary_005");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +6", "diary_006");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_006()
    {
        var page = new EighthContinentPage("diary_006");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +7", "diary_007");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_007()
    {
        var page = new EighthContinentPage("diary_007");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +8", "diary_008");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_008()
    {
        var page = new EighthContinentPage("diary_008");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +9", "diary_009");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_009()
    {
        var page = new EighthContinentPage("diary_009");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +10", "diary_010");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_010()
    {
        var page = new EighthContinentPage("diary_010");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +11", "diary_011");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_011()
    {
        var page = new EighthContinentPage("diary_011");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +12", "diary_012");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_012()
    {
        var page = new EighthContinentPage("diary_012");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +13", "diary_013");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_013()
    {
        var page = new EighthContinentPage("diary_013");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +14", "diary_014");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_014()
    {
        var page = new EighthContinentPage("diary_014");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +15", "diary_015");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_015()
    {
        var page = new EighthContinentPage("diary_015");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +16", "diary_016");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_016()
    {
        var page = new EighthContinentPage("diary_016");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +17", "diary_017");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_017()
    {
        var page = new EighthContinentPage("diary_017");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +18", "diary_018");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_018()
    {
        var page = new EighthContinentPage("diary_018");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +19", "diary_019");
        return page;
    }

    protected EighthContinentPage CreatePage_diary_019()
    {
        var page = new EighthContinentPage("diary_019");
        page.AddOption("Return to Extras page", "extras");
        page.AddOption("End-Day, +20", "diary_020");
        return page;
    }

    /// <summary>
    /// Last diary entry; with no next entry, its only option is the return to "extras".
    /// </summary>
    protected EighthContinentPage CreatePage_diary_020()
    {
        var page = new EighthContinentPage("diary_020");
        page.AddOption("Return to Extras page", "extras");
        return page;
    }
}
