/// <summary>
/// Builds the option button that opens the diary, labeled "Start" and aimed at "diary_endday" by
/// default. It walks DIARY_PAGES in list order, and for each page the current bookmark reports as
/// visited it relabels the button "Continue..." and retargets it to that page. If diary_003 and
/// diary_007 are both visited, the button opens diary_007, the visited page latest in the list,
/// whichever was visited most recently.
/// </summary>
public class ContinueDiaryOptionButtonPagelet : OptionButtonPagelet {
    static protected string[] DIARY_PAGES = new string[] { "diary_endday", "diary_001", "diary_002", "diary_003", "diary_004", "diary_005", "diary_006", "diary_007", "diary_008", "diary_009", "diary_010",
        "diary_011", "diary_012", "diary_013", "diary_014", "diary_015", "diary_016", "diary_017", "diary_018", "diary_019", "diary_020" };

    public ContinueDiaryOptionButtonPagelet() {
        buttonElement = "option_button";
        fontName = _style.fontNameBoldItalic;
        naturalWidth = 600f;
        naturalHeight = 100f;
        maxLabelWidth = 540f;
        labelText = "Start";
        page = "diary_endday";
        for (int i = 0; i < DIARY_PAGES.Length; ++i) {
            if (EighthContinentBehaviour.INSTANCE.currentBookmark.IsPageVisited(DIARY_PAGES[i])) {
                labelText = "Continue...";
                page = DIARY_PAGES[i];
            }
        }
        CreateAndAddChildren();
    }
}
