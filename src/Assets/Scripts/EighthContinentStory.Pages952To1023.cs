public partial class EighthContinentStory : Story {
    /// <summary>
    /// Builds page 952, the opening of the talk with the man. The Tradestation question, the
    /// barrier question and sleep have no conditions. The Titus Slayne question is listed three
    /// times, each time with different item checks.
    /// </summary>
    protected EighthContinentPage CreatePage_952() {
        // Other pages use this id string as an option target. Pages 953, 955 and 959 all lead back
        // into this conversation through such ids.
        var page = new EighthContinentPage("952");
        // The three Slayne entries have the same text and target and differ only in the item pair
        // they test. The pairs are: card and note both present, card missing with note present,
        // and card present with note missing. No entry pairs two missing checks, so none of the
        // three is built for a player holding neither item.
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE)));
        page.AddOption("Ask the man about the Tradestation?", "955");
        page.AddOption("Ask him about the barrier that he mentioned?", "959");
        page.AddOption("Get some sleep instead?", "954");
        return page;
    }

    protected EighthContinentPage CreatePage_953() {
        var page = new EighthContinentPage("953");
        // Hearing about Slayne adds 3 mind on visit.
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        // Each remaining question is gated on its page not yet being visited, so a topic already
        // heard is not offered again. "Enough questions." has no condition, so there is always a
        // way on to 960, even when both topics are done.
        page.AddOption("Ask the man about the Tradestation?", "955", new PageNotVisitedOptionCondition("955"));
        page.AddOption("Ask him about the barrier that he mentioned?", "959", new PageNotVisitedOptionCondition("959"));
        page.AddOption("Enough questions.", "960");
        return page;
    }

    protected EighthContinentPage CreatePage_954() {
        var page = new EighthContinentPage("954");
        // Sleeping instead of asking adds 6 body. Its two follow-ups are the same pair that 960
        // offers, so both ways out of the conversation end at 957 or 958.
        page.AddPageVisitAction(new AlterBodyPageVisitAction(6));
        page.AddOption("Ask him how long he's been providing this service to wasteland travellers?", "957");
        page.AddOption("Let him concentrate?", "958");
        return page;
    }

    protected EighthContinentPage CreatePage_955() {
        var page = new EighthContinentPage("955");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        // Uses the same three item pairs as 952. Each entry also requires 953 to be unvisited, so
        // the Slayne topic is not repeated once heard.
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE), new PageNotVisitedOptionCondition("953")));
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE), new PageNotVisitedOptionCondition("953")));
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE), new PageNotVisitedOptionCondition("953")));
        page.AddOption("Ask him about the barrier that he mentioned?", "959", new PageNotVisitedOptionCondition("959"));
        page.AddOption("Enough questions.", "960");
        return page;
    }

    protected EighthContinentPage CreatePage_956() {
        var page = new EighthContinentPage("956");
        // Two different lines both lead to 932, so choosing between those two wordings does not
        // change where the story goes.
        page.AddOption("\"And what are YOU doing out here?\"", "932");
        page.AddOption("\"We are just passing through... we mean you no harm.\"", "932");
        page.AddOption("\"Stop, there's no need to attack! We can trade you something, if you'll spare us...\"", "933");
        page.AddOption("\"Back off, before you get hurt!\"", "934");
        return page;
    }

    protected EighthContinentPage CreatePage_957() {
        var page = new EighthContinentPage("957");
        // Asking costs 7 mind and 4 body, while letting him concentrate at 958 gains 2 mind. Both
        // pages end at 905, so the choice only changes these stats.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-4));
        page.AddOption("You climb the ridge of shingle towards the stench.", "905");
        return page;
    }

    protected EighthContinentPage CreatePage_958() {
        var page = new EighthContinentPage("958");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("You climb the ridge of shingle towards the stench.", "905");
        return page;
    }

    protected EighthContinentPage CreatePage_959() {
        var page = new EighthContinentPage("959");
        // Mirrors 955 with the barrier topic swapped for the Tradestation one. The Slayne entries
        // and 955 are gated on not yet being visited, and "Enough questions." stays unconditional.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE), new PageNotVisitedOptionCondition("953")));
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE), new PageNotVisitedOptionCondition("953")));
        page.AddOption("Ask the man about Titus Slayne?", "953", new AndOptionCondition(new InventoryItemMissingOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_TITUS_SLAYNE_CARD), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_NOTE_FOR_TITUS_SLAYNE), new PageNotVisitedOptionCondition("953")));
        page.AddOption("Ask the man about the Tradestation?", "955", new PageNotVisitedOptionCondition("955"));
        page.AddOption("Enough questions.", "960");
        return page;
    }

    protected EighthContinentPage CreatePage_960() {
        // Has no visit actions. 954 offers the same two options but also adds 6 body.
        var page = new EighthContinentPage("960");
        page.AddOption("Ask him how long he's been providing this service to wasteland travellers?", "957");
        page.AddOption("Let him concentrate?", "958");
        return page;
    }

    protected EighthContinentPage CreatePage_961() {
        var page = new EighthContinentPage("961");
        // Adds 1 mind, then hands over to 967. 965 reaches this page, and 964 returns straight to
        // 967, so lock work resumes from here.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("You set to work.", "967");
        return page;
    }

    protected EighthContinentPage CreatePage_962() {
        var page = new EighthContinentPage("962");
        // Costs 6 mind. The two options use the visited and not-visited checks of the same page,
        // 963. On the first pass the call to Morgan is offered; once 963 has been seen, checking
        // on Keaton is offered instead.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption("\"Morgan!\"", "963", new PageNotVisitedOptionCondition("963"));
        page.AddOption("You turn to check on Keaton...", "968", new PageVisitedOptionCondition("963"));
        return page;
    }

    protected EighthContinentPage CreatePage_963() {
        var page = new EighthContinentPage("963");
        // Checks on 893 choose between two targets behind the same text: 2068 when 893 was seen
        // earlier, 966 otherwise. 968 makes the same split.
        page.AddOption("You move to Keaton's aid!", "2068", new PageVisitedOptionCondition("893"));
        page.AddOption("You move to Keaton's aid!", "966", new PageNotVisitedOptionCondition("893"));
        return page;
    }

    protected EighthContinentPage CreatePage_964() {
        var page = new EighthContinentPage("964");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        // Adds 1 to the "fights_won" counter. The same key string is incremented on 977, 982 and
        // 987.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        // Whether 970 has been visited decides where play goes next. Before 970 the player goes
        // back to 967 to retry the first lock; after it, to 969 for the second lock. Example:
        // winning this fight with 970 unseen leaves 967 as the only target.
        page.AddOption("You turn back to the lock, to try hacking through the first lock once again...", "967", new PageNotVisitedOptionCondition("970"));
        page.AddOption("You apply yourself to the second lock.", "969", new PageVisitedOptionCondition("970"));
        return page;
    }

    protected EighthContinentPage CreatePage_965() {
        var page = new EighthContinentPage("965");
        // Adds 2 body and sends the player to 961, where work on the gate starts.
        page.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        page.AddOption("\"Get us through that gate Morgan!\"", "961");
        return page;
    }

    protected EighthContinentPage CreatePage_968() {
        var page = new EighthContinentPage("968");
        page.AddOption("You rush in to help!", "2068", new PageVisitedOptionCondition("893"));
        page.AddOption("You rush in to help!", "966", new PageNotVisitedOptionCondition("893"));
        return page;
    }

    protected EighthContinentPage CreatePage_970() {
        var page = new EighthContinentPage("970");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        // Adds 1 to "hacks_won", as 971 and 972 also do. A visit to 970 is also what 964, 977 and
        // 1001's siblings do not check; 964 checks it to move from the first lock to the second.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        // Same option pair as 962. From either page, the first call to Morgan leads to 963 and
        // later ones lead to 968.
        page.AddOption("\"Morgan!\"", "963", new PageNotVisitedOptionCondition("963"));
        page.AddOption("You turn to check on Keaton...", "968", new PageVisitedOptionCondition("963"));
        return page;
    }

    protected EighthContinentPage CreatePage_971() {
        var page = new EighthContinentPage("971");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        // Counts another hack, then leads straight into the fight at 975 with no choice.
        page.AddOption("Suddenly, you sense motion behind you...", "975");
        return page;
    }

    protected EighthContinentPage CreatePage_972() {
        var page = new EighthContinentPage("972");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("hacks_won", 1));
        // 970, 971 and 972 each add to "hacks_won". This page leaves the lock pages and moves on
        // to 979.
        page.AddOption("Time for you and Keaton to get to safety!", "979");
        return page;
    }

    protected EighthContinentPage CreatePage_973() {
        var page = new EighthContinentPage("973");
        // Both 973 and 974 cost 7 mind. 973 leads through 980 into the fight at 981; 974 leads to
        // the fight at 975.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddOption("You turn around to face Keaton...", "980");
        return page;
    }

    protected EighthContinentPage CreatePage_974() {
        var page = new EighthContinentPage("974");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        page.AddOption("You spin around...", "975");
        return page;
    }

    protected EighthContinentPage CreatePage_975() {
        var page = new EighthContinentPage("975");
        // The two Fight entries split on whether 893 or 1013 has been seen. If either has, the
        // target is 2069. The second entry joins the not-visited checks of both pages with And,
        // which, read as or and and, is the negation of the first. Example: with 893 seen and 1013
        // unseen, the first entry applies and the second does not.
        page.AddOption("Fight!", "2069", new OrOptionCondition(new PageVisitedOptionCondition("893"), new PageVisitedOptionCondition("1013")));
        page.AddOption("Fight!", "976", new AndOptionCondition(new PageNotVisitedOptionCondition("893"), new PageNotVisitedOptionCondition("1013")));
        return page;
    }

    protected EighthContinentPage CreatePage_977() {
        var page = new EighthContinentPage("977");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(3));
        // Winning here adds 3 body. Whether 971 was visited picks the next lock: 978, the final
        // lock, once 971 is seen, otherwise back to 969. After a lost fight, 1001 and 1013 repeat
        // this same split.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        page.AddOption("Onto the third and final lock then...", "978", new PageVisitedOptionCondition("971"));
        page.AddOption("You must retry the second lock...", "969", new PageNotVisitedOptionCondition("971"));
        return page;
    }

    protected EighthContinentPage CreatePage_979() {
        var page = new EighthContinentPage("979");
        // Sets 2025 as this page's mind-death target, on the same page as an 8-point mind loss.
        // 985 pairs the same target with the same loss.
        page.SetMindDeathPageId("2025");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
        // Offers three responses. 984, the call-out, lists only the other two, so it does not
        // offer itself again.
        page.AddOption("Race towards the ridge, to help Keaton?", "983");
        page.AddOption("Call out and wait for a reply?", "984");
        page.AddOption("Get through the door, to safety?", "985");
        return page;
    }

    protected EighthContinentPage CreatePage_980() {
        var page = new EighthContinentPage("980");
        // A single forced option into the fight at 981.
        page.AddOption("\"Spoke too soon!\" Keaton says, and you join him in the new fray.", "981");
        return page;
    }

    protected EighthContinentPage CreatePage_982() {
        var page = new EighthContinentPage("982");
        // Counts a win with no stat change and sends the player to the last lock at 978.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        page.AddOption("Time to defeat this last lock once and for all...", "978");
        return page;
    }

    protected EighthContinentPage CreatePage_983() {
        var page = new EighthContinentPage("983");
        // Gains 3 mind. By contrast, 984 costs 6 mind and only adds to "completionist".
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("Time to try re-teaching them.", "986");
        return page;
    }

    protected EighthContinentPage CreatePage_984() {
        var page = new EighthContinentPage("984");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        // Adds 1 to "completionist". The same key is incremented on 989, 990, 994, 995, 996, 1016,
        // 1017, 1018 and 1022.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Race towards the ridge, to help Keaton?", "983");
        page.AddOption("Get through the door, to safety?", "985");
        return page;
    }

    protected EighthContinentPage CreatePage_985() {
        var page = new EighthContinentPage("985");
        // Another mind-death target of 2025, paired with an 8-point mind loss. 979, 984, 987 and
        // 988 all lead here, and this page has a single exit, to 1014.
        page.SetMindDeathPageId("2025");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-8));
        page.AddOption("You sink to your knees in despair.", "1014");
        return page;
    }

    protected EighthContinentPage CreatePage_987() {
        var page = new EighthContinentPage("987");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(2));
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        // On the same visit, body rises by 2, mind falls by 6 and a win is counted. The player
        // then chooses to retreat to 985 or stay at 988.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_won", 1));
        page.AddOption("Will you retreat?", "985");
        page.AddOption("Or will you wait here, regardless of the danger?", "988");
        return page;
    }

    protected EighthContinentPage CreatePage_988() {
        var page = new EighthContinentPage("988");
        // Sets 1000 as the body-death page while taking 9 body. 1000 counts a lost fight and ends
        // the adventure. A player who survives has only one option, which returns to 985.
        page.SetBodyDeathPageId("1000");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-9));
        page.AddOption("When you come back round, you are unsure how much time has passed.", "985");
        return page;
    }

    protected EighthContinentPage CreatePage_989() {
        var page = new EighthContinentPage("989");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        // 989 and 990 each offer the other only while it is unvisited, so both can be heard before
        // moving on. Both pages always keep the 991 and 992 exits, and 1014 links to both with no
        // conditions.
        page.AddOption("\"Where were you?\"", "990", new PageNotVisitedOptionCondition("990"));
        page.AddOption("\"Then it's time to get to safety.\"", "991");
        page.AddOption("\"Come on Keaton, nothing's bested you yet.\"", "992");
        return page;
    }

    protected EighthContinentPage CreatePage_990() {
        var page = new EighthContinentPage("990");
        // Same structure as 989, from the other side. Once both have been seen, only 991 and 992
        // remain.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("\"What was it?\"", "989", new PageNotVisitedOptionCondition("989"));
        page.AddOption("\"Then it's time to get to safety.\"", "991");
        page.AddOption("\"Come on Keaton, nothing's bested you yet.\"", "992");
        return page;
    }

    protected EighthContinentPage CreatePage_991() {
        var page = new EighthContinentPage("991");
        // 991 gives 2 mind and 992 gives 3; both lead to 993.
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("You are glad to be on your way.", "993");
        return page;
    }

    protected EighthContinentPage CreatePage_992() {
        var page = new EighthContinentPage("992");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("You are glad to be on your way.", "993");
        return page;
    }

    protected EighthContinentPage CreatePage_993() {
        var page = new EighthContinentPage("993");
        // Shows a chapter popup and sets the "ch_8" flag on visit. The newline splits the popup
        // text into two lines.
        page.SetPopupMessage("Chapter 8:\nJourney's End");
        page.AddPageVisitAction(new SetFlagPageVisitAction("ch_8"));
        // The three viewpoint options need the binoculars item. Without it, only "Press on?" is
        // listed, leading straight to 997.
        page.AddOption("Examine the building's entrance?", "994", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
        page.AddOption("Look at the pier that casts itself across the water southward?", "995", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
        page.AddOption("See what you can make out by studying the windows?", "996", new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS));
        page.AddOption("Press on?", "997");
        return page;
    }

    protected EighthContinentPage CreatePage_994() {
        var page = new EighthContinentPage("994");
        // Each viewpoint page offers the other two only while they are unvisited and the
        // binoculars are held, and always offers 997. After all three are seen, only "Time to get
        // inside." remains.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Look at the pier that casts itself across the water southward?", "995", new AndOptionCondition(new PageNotVisitedOptionCondition("995"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
        page.AddOption("See what you can make out by studying the windows?", "996", new AndOptionCondition(new PageNotVisitedOptionCondition("996"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
        page.AddOption("Time to get inside.", "997");
        return page;
    }

    protected EighthContinentPage CreatePage_995() {
        var page = new EighthContinentPage("995");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Examine the activity at the building's entrance?", "994", new AndOptionCondition(new PageNotVisitedOptionCondition("994"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
        page.AddOption("See what you can make out by studying the windows?", "996", new AndOptionCondition(new PageNotVisitedOptionCondition("996"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
        page.AddOption("Time to get inside.", "997");
        return page;
    }

    protected EighthContinentPage CreatePage_996() {
        var page = new EighthContinentPage("996");
        // Unlike 994 and 995, this viewpoint also gives 1 mind.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Examine the activity at the building's entrance?", "994", new AndOptionCondition(new PageNotVisitedOptionCondition("994"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
        page.AddOption("Look at the pier that casts itself across the water southward?", "995", new AndOptionCondition(new PageNotVisitedOptionCondition("995"), new InventoryItemPresentOptionCondition(EighthContinentInventoryItemFactory.ITEM_ID_DADS_BINOCULARS)));
        page.AddOption("Time to get inside.", "997");
        return page;
    }

    protected EighthContinentPage CreatePage_997() {
        var page = new EighthContinentPage("997");
        // Arriving at the door costs 5 body. The pass question is listed only if 994 was visited,
        // so it depends on having examined the entrance first.
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        page.AddOption("\"Where did you get the cigarette?\"", "998");
        page.AddOption("\"May we enter? We've had a tiring day...\"", "999");
        page.AddOption("\"What's the fee, doorman?\"", "1005");
        page.AddOption("\"I saw that you waved the last man through... do we need a pass or something?\"", "1002", new PageVisitedOptionCondition("994"));
        return page;
    }

    protected EighthContinentPage CreatePage_998() {
        var page = new EighthContinentPage("998");
        // The doorman exchanges lead to three outcomes: paying at 1005, forcing the way at 1003,
        // or pleading at 1004. This page costs 5 mind.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-5));
        page.AddOption("\"How much?\"", "1005");
        page.AddOption("\"We won't be paying. Move aside, joker.\"", "1003");
        page.AddOption("\"Look, we've had a tiring day... perhaps you could just let us in without any further hassle?\"", "1004");
        return page;
    }

    protected EighthContinentPage CreatePage_999() {
        var page = new EighthContinentPage("999");
        // Costs 6 mind. Two different retorts both lead to 1003.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption("\"Are you joking?\"", "1003");
        page.AddOption("\"If this is a nursery, I guess that makes you a wet nurse.\"", "1003");
        page.AddOption("\"Look. We'll pay.\"", "1005");
        page.AddOption("\"Please let us through, can't you see we're exhausted?\"", "1004");
        return page;
    }

    protected EighthContinentPage CreatePage_1000() {
        var page = new EighthContinentPage("1000");
        // The game-over page: it counts a lost fight and offers only the end link to 503. 988
        // names it as the body-death target, and 1012 sends a repeat loss here.
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        page.AddOption("Your adventure is over.", "503");
        return page;
    }

    protected EighthContinentPage CreatePage_1001() {
        var page = new EighthContinentPage("1001");
        // 1001 and 1013 are built the same apart from their ids. Each gives back 5 body, counts a
        // loss, then makes the same 971-based choice between 978 and 969 that 977 makes. 1012
        // checks both pages when deciding whether a later loss ends the game.
        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        page.AddOption("Onto the third and final lock then...", "978", new PageVisitedOptionCondition("971"));
        page.AddOption("You must retry the second lock...", "969", new PageNotVisitedOptionCondition("971"));
        return page;
    }

    protected EighthContinentPage CreatePage_1002() {
        var page = new EighthContinentPage("1002");
        // Two distinct lines, the challenge and the lie, both lead to 1009.
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("\"You're quite the comedian aren't you?\"", "1003");
        page.AddOption("\"In that case, how much?\"", "1005");
        page.AddOption("\"It wasn't a pass at all, was it? Who are you trying to kid?\"", "1009");
        page.AddOption("Lie to the man, saying, \"I have a pass.\"", "1009");
        return page;
    }

    protected EighthContinentPage CreatePage_1003() {
        var page = new EighthContinentPage("1003");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        // Forcing past the doorman trades 5 body for 1 mind. At 1006, a visit to 1003 unlocks the
        // line about putting Stetson back in his holster.
        page.AddPageVisitAction(new AlterBodyPageVisitAction(-5));
        page.AddOption("You walk swiftly over the bridge towards the Tradestation entrance.", "1006");
        return page;
    }

    protected EighthContinentPage CreatePage_1004() {
        var page = new EighthContinentPage("1004");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption("\"How much?\"", "1005");
        page.AddOption("\"Watch your mouth, cretin.\"", "1003");
        // The pass question again needs 994 to have been visited, matching 997.
        page.AddOption("\"I saw that you waved the last man through... do we need a pass or something?\"", "1002", new PageVisitedOptionCondition("994"));
        return page;
    }

    protected EighthContinentPage CreatePage_1005() {
        var page = new EighthContinentPage("1005");
        // These options are built as Option objects and passed whole. The cash checks split at
        // six, the fee 1008 deducts. Read as strict comparisons, a purse of 6 passes more-than-5
        // and fails less-than-6, while 5 fails the first and passes the second. The third option
        // needs no cash.
        page.AddOption(new Option("\"Ok. Six Hack it is.\"", "1008", new CashMoreThanOptionCondition(5)));
        page.AddOption(new Option("\"We don't have that much Hack...\"", "1003", new CashLessThanOptionCondition(6)));
        page.AddOption("\"On second thoughts, how about you let us in for nothing?\"", "1003");
        return page;
    }

    protected EighthContinentPage CreatePage_1006() {
        var page = new EighthContinentPage("1006");
        // Each reply depends on how the doorman was passed: 1003 by force, 1008 by paying, 1009
        // through the pass talk. All three pages lead to 1006, so arriving from any of them makes
        // its own reply apply.
        page.AddOption("\"About time someone put Stetson back in his holster.\"", "1007", new PageVisitedOptionCondition("1003"));
        page.AddOption("\"I see Stetson extorted his usual toll from you?\"", "1010", new PageVisitedOptionCondition("1008"));
        page.AddOption("\"Managed to outwit Stetson I take it?\"", "1011", new PageVisitedOptionCondition("1009"));
        return page;
    }

    protected EighthContinentPage CreatePage_1007() {
        var page = new EighthContinentPage("1007");
        page.AddPageVisitAction(new AlterMindPageVisitAction(3));
        page.AddOption("Eliot says, \"Best let's get inside, eh?\"", "1015");
        return page;
    }

    protected EighthContinentPage CreatePage_1008() {
        var page = new EighthContinentPage("1008");
        page.AddPageVisitAction(new AlterMindPageVisitAction(-7));
        // Paying costs 7 mind and 6 cash. 1005 offers this path only with more than 5 cash, so the
        // deduction leaves at least 0.
        page.AddPageVisitAction(new AlterCashPageVisitAction(-6));
        page.AddOption("You walk swiftly over the bridge towards the Tradestation entrance.", "1006");
        return page;
    }

    protected EighthContinentPage CreatePage_1009() {
        var page = new EighthContinentPage("1009");
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddOption("You walk swiftly over the bridge towards the Tradestation entrance.", "1006");
        return page;
    }

    protected EighthContinentPage CreatePage_1010() {
        var page = new EighthContinentPage("1010");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        // Gives back 6 cash, the amount deducted at 1008, plus 1 mind. 1006 offers this page after
        // 1008 was visited, so along that path the two leave cash unchanged.
        page.AddPageVisitAction(new AlterCashPageVisitAction(6));
        page.AddOption("Eliot says, \"Best let's get inside, eh?\"", "1015");
        return page;
    }

    protected EighthContinentPage CreatePage_1011() {
        var page = new EighthContinentPage("1011");
        // Has no stat changes. 1007, 1010 and 1011 all end with the same line to 1015.
        page.AddOption("Eliot says, \"Best let's get inside, eh?\"", "1015");
        return page;
    }

    protected EighthContinentPage CreatePage_1012() {
        var page = new EighthContinentPage("1012");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        // Decides whether a loss ends the run. Example: a first loss with none of 893, 1013 or
        // 1001 visited goes to 1001, which restores 5 body and returns to the locks. A later loss
        // here finds 1001 visited and goes to 1000, the game over. The second entry joins the
        // not-visited forms of all three checks with And.
        page.AddOption("To your left, you hear Keaton grunting as he too is overcome...", "1000", new OrOptionCondition(new PageVisitedOptionCondition("893"), new PageVisitedOptionCondition("1013"), new PageVisitedOptionCondition("1001")));
        page.AddOption("If you can just hold out long enough for Keaton to come to your aid!", "1001", new AndOptionCondition(new PageNotVisitedOptionCondition("893"), new PageNotVisitedOptionCondition("1013"), new PageNotVisitedOptionCondition("1001")));
        return page;
    }

    protected EighthContinentPage CreatePage_1013() {
        var page = new EighthContinentPage("1013");
        page.AddPageVisitAction(new AlterBodyPageVisitAction(5));
        page.AddPageVisitAction(new AddToCounterPageVisitAction("fights_lost", 1));
        page.AddOption("Onto the third and final lock then...", "978", new PageVisitedOptionCondition("971"));
        page.AddOption("You must retry the second lock...", "969", new PageNotVisitedOptionCondition("971"));
        return page;
    }

    protected EighthContinentPage CreatePage_1014() {
        var page = new EighthContinentPage("1014");
        // Both questions are unconditional here; it is 989 and 990 that stop each other from
        // repeating.
        page.AddOption("\"What was that thing that attacked you?\"", "989");
        page.AddOption("\"Where were you?\"", "990");
        return page;
    }

    protected EighthContinentPage CreatePage_1015() {
        var page = new EighthContinentPage("1015");
        // A hub with three unconditional questions. Each answer page then offers only the
        // questions not yet visited.
        page.AddOption("Ask if he's seen your family?", "1016");
        page.AddOption("Ask if you can trade some wares?", "1017");
        page.AddOption("Ask if there is any means of reaching the 8th Continent?", "1018");
        return page;
    }

    protected EighthContinentPage CreatePage_1016() {
        var page = new EighthContinentPage("1016");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Ask if you can trade some wares?", "1017", new PageNotVisitedOptionCondition("1017"));
        page.AddOption("Ask if there is any means of reaching the 8th Continent?", "1018", new PageNotVisitedOptionCondition("1018"));
        // "You've nothing more to say." is unconditional here. On 1017 and 1018 it needs 1016
        // visited, so the family question must be asked before the conversation can end at 1019.
        page.AddOption("You've nothing more to say.", "1019");
        return page;
    }

    protected EighthContinentPage CreatePage_1017() {
        var page = new EighthContinentPage("1017");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("Ask if he's seen your family?", "1016", new PageNotVisitedOptionCondition("1016"));
        page.AddOption("Ask if there is any means of reaching the 8th Continent?", "1018", new PageNotVisitedOptionCondition("1018"));
        // With these checks, 1017 always lists at least one option. While 1016 is unvisited its
        // question shows, and once it is visited the exit to 1019 shows. 1018 is built the same
        // way.
        page.AddOption("You've nothing more to say.", "1019", new PageVisitedOptionCondition("1016"));
        return page;
    }

    protected EighthContinentPage CreatePage_1018() {
        var page = new EighthContinentPage("1018");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddOption("Ask if he's seen your family?", "1016", new PageNotVisitedOptionCondition("1016"));
        page.AddOption("Ask if you can trade some wares?", "1017", new PageNotVisitedOptionCondition("1017"));
        page.AddOption("You've nothing more to say.", "1019", new PageVisitedOptionCondition("1016"));
        return page;
    }

    protected EighthContinentPage CreatePage_1019() {
        var page = new EighthContinentPage("1019");
        // Reaching 1019 gives 5 mind. The question about Eliot lying is optional, since 1021 leads
        // only on to 1020.
        page.AddPageVisitAction(new AlterMindPageVisitAction(5));
        page.AddOption("Ask if Keaton thought that Eliot was possibly lying about having not seen your family?", "1021");
        page.AddOption("Ask what Keaton will now do, considering you are safely at the Tradestation?", "1020");
        return page;
    }

    protected EighthContinentPage CreatePage_1020() {
        var page = new EighthContinentPage("1020");
        // Costs 6 mind. Washing at 1022 adds 2 mind and 6 body and counts toward "completionist"
        // before rejoining 1023, so going straight to sleep skips those gains.
        page.AddPageVisitAction(new AlterMindPageVisitAction(-6));
        page.AddOption("Wash yourself?", "1022");
        page.AddOption("Go straight to sleep?", "1023");
        return page;
    }

    protected EighthContinentPage CreatePage_1021() {
        var page = new EighthContinentPage("1021");
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("Ask what Keaton will do now?", "1020");
        return page;
    }

    protected EighthContinentPage CreatePage_1022() {
        var page = new EighthContinentPage("1022");
        page.AddPageVisitAction(new AddToCounterPageVisitAction("completionist", 1));
        page.AddPageVisitAction(new AlterMindPageVisitAction(2));
        page.AddPageVisitAction(new AlterBodyPageVisitAction(6));
        page.AddOption("You place your bag at the foot of a nearby bed.", "1023");
        return page;
    }

    protected EighthContinentPage CreatePage_1023() {
        var page = new EighthContinentPage("1023");
        // Both routes out of 1020 end here. This page adds 1 mind and hands over to 1024.
        page.AddPageVisitAction(new AlterMindPageVisitAction(1));
        page.AddOption("You sleep.", "1024");
        return page;
    }
}
