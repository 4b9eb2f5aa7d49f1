/*
 * Defines five shared page background presets: title, default, cyclops, end-of-day and diary. Each
 * preset names its right and left background textures, a tint color, corner decals, a shader, and
 * whether top and bottom decals are shown. All five are built once in the static constructor.
 * GetByName maps an exact lowercase name to a preset and returns DEFAULT for any other name,
 * including null. The presets are single mutable instances returned by reference, so changing a
 * field on one changes it for every later caller.
 */
using UnityEngine;

public class EighthContinentBrowserBackground {
    public string rightBackgroundTextureElementName;
    public string leftBackgroundTextureElementName;

    public Color backgroundTintColor;

    public string rightCornerDecalTextureElementName;
    public string leftCornerDecalTextureElementName;

    public static EighthContinentBrowserBackground TITLE;
    public static EighthContinentBrowserBackground DEFAULT;
    public static EighthContinentBrowserBackground CYCLOPS;
    public static EighthContinentBrowserBackground ENDDAY;
    public static EighthContinentBrowserBackground DIARY;

    /// <summary>
    /// The static constructor runs before any static member is first used, so GetByName never
    /// returns an unset preset.
    /// </summary>
    static EighthContinentBrowserBackground() {
        TITLE = new EighthContinentBrowserBackground();
        TITLE.rightBackgroundTextureElementName = "book_cover";
        TITLE.leftBackgroundTextureElementName = "book_spine";
        TITLE.backgroundTintColor = Color.white;
        TITLE.rightCornerDecalTextureElementName = null;
        TITLE.leftCornerDecalTextureElementName = null;
        // TITLE never sets includeTopDecals or includeBottomDecals, so both keep their default
        // value of false.
        TITLE.backgroundShader = FShader.defaultShader;

        DEFAULT = new EighthContinentBrowserBackground();
        DEFAULT.rightBackgroundTextureElementName = "paper";
        DEFAULT.leftBackgroundTextureElementName = null;
        // DEFAULT and CYCLOPS share this warm tint, with red at full, green at 0.91 and blue at
        // 0.77.
        DEFAULT.backgroundTintColor = new Color(1.0f, 0.91f, 0.77f, 1.0f);
        DEFAULT.rightCornerDecalTextureElementName = "part_1_paper_decal";
        DEFAULT.leftCornerDecalTextureElementName = null;
        DEFAULT.backgroundShader = FShader.defaultShader;
        DEFAULT.includeTopDecals = true;
        DEFAULT.includeBottomDecals = true;

        CYCLOPS = new EighthContinentBrowserBackground();
        CYCLOPS.rightBackgroundTextureElementName = "paper";
        CYCLOPS.leftBackgroundTextureElementName = null;
        CYCLOPS.backgroundTintColor = new Color(1.0f, 0.91f, 0.77f, 1.0f);
        CYCLOPS.rightCornerDecalTextureElementName = "cyclops_paper_decal";
        CYCLOPS.leftCornerDecalTextureElementName = null;
        CYCLOPS.backgroundShader = FShader.defaultShader;
        CYCLOPS.includeTopDecals = true;
        // CYCLOPS differs from DEFAULT only in its corner decal and in leaving out bottom decals.
        CYCLOPS.includeBottomDecals = false;

        ENDDAY = new EighthContinentBrowserBackground();
        ENDDAY.rightBackgroundTextureElementName = "paper";
        ENDDAY.leftBackgroundTextureElementName = null;
        // ENDDAY matches DEFAULT except for this plain white tint.
        ENDDAY.backgroundTintColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        ENDDAY.rightCornerDecalTextureElementName = "part_1_paper_decal";
        ENDDAY.leftCornerDecalTextureElementName = null;
        ENDDAY.backgroundShader = FShader.defaultShader;
        ENDDAY.includeTopDecals = true;
        ENDDAY.includeBottomDecals = true;

        DIARY = new EighthContinentBrowserBackground();
        		/* background image and color */
		DIARY.rightBackgroundTextureElementName = "notepaper";
		// DIARY is the only preset besides TITLE that sets a left background, and it uses
		// notepaper on both sides.
		DIARY.leftBackgroundTextureElementName = "notepaper";
		DIARY.backgroundTintColor = new Color(.9f,.9f,1f, 1f);
		/* corner decals */
		DIARY.rightCornerDecalTextureElementName = null;
		DIARY.leftCornerDecalTextureElementName = null;
		/* choose background shader */
		DIARY.backgroundShader = FShader.defaultShader;
		/* choose whether to include decals at top and bottom of page */
		DIARY.includeTopDecals = false;
		DIARY.includeBottomDecals = false;
    }

    public static EighthContinentBrowserBackground GetByName(string name) {
        // The literal is the receiver, so a null name does not throw. The match is exact and
        // case-sensitive, so "Diary" falls through to DEFAULT.
        if("title".Equals(name)) {
            return TITLE;
        }
        if("cyclops".Equals(name)) {
            return CYCLOPS;
        }
        if ("endday".Equals(name)) {
            return ENDDAY;
        }
        if ("diary".Equals(name)) {
            return DIARY;
        }
        return DEFAULT;
    }

    public FShader backgroundShader;

    public bool includeTopDecals;
    public bool includeBottomDecals;
}
