/*
 * Describes one story page: where its content is loaded from, the actions run and sounds played on
 * a visit, an optional popup message, loop sound and mini-game attachment. It also holds the
 * options offered to the player, per-page death page ids, and how many time units the visit takes.
 * It is a plain data holder filled through its setters and Add methods, and the list getters
 * return the live lists.
 */
using System.Collections.Generic;

/**
 * Represents a page in the story.
 */
public class Page {

	public const string STOP_LOOP_SOUND_RESOURCE_ID = "stop";

	protected string id;

	protected string contentResourcePath;

	protected List<PageVisitAction> pageVisitActionList;
	
	protected string popupMessage;
	
	protected List<DelayedAudioClip> soundEffectList;

	protected string loopSoundResourceId;

	protected List<Option> optionList;

	protected MiniGameAttachment miniGameAttachment;

	protected string bodyDeathPageId;
	protected string mindDeathPageId;
	
	/// <summary>
	/// Defaults to 1 for pages that never call SetTimeUnits.
	/// </summary>
	protected int timeUnits = 1;
	
	public Page(string id) {
		pageVisitActionList = new List<PageVisitAction>();
		optionList = new List<Option>();
		soundEffectList = new List<DelayedAudioClip>();
		
		this.id = id;

		// Default content path derived from the id, e.g. id "intro" gives "pages/intro". SetId
		// does not update it, so change both when renaming a page.
		contentResourcePath = "pages/" + id;
	}
	
	public string GetId() {
		return id;
	}

	public void SetId(string id) {
		this.id = id;
	}

	public string GetContentResourcePath() {
		return contentResourcePath;
	}

	public void SetContentResourcePath(string path) {
		contentResourcePath = path;
	}

	public List<PageVisitAction> GetPageVisitActionList() {
		return pageVisitActionList;
	}

	public void AddPageVisitAction(PageVisitAction pageVisitAction) {
		pageVisitActionList.Add(pageVisitAction);
	}

	public string GetPopupMessage() {
		return popupMessage;
	}
	
	public void SetPopupMessage(string popupMessage) {
		this.popupMessage = popupMessage;
	}
	
	public List<DelayedAudioClip> GetSoundEffectList() {
		return soundEffectList;
	}

	/// <summary>
	/// volume defaults to 1.0 when omitted; each call appends another clip, so a page can queue
	/// several effects with different delays.
	/// </summary>
	public void AddSoundEffect(string soundResourceId, float delaySeconds, float volume = 1.0f) {
		DelayedAudioClip delayedAudioClip = new DelayedAudioClip();
		delayedAudioClip.soundResourceId = soundResourceId;
		delayedAudioClip.volume = volume;
		delayedAudioClip.delaySeconds = delaySeconds;
		
		soundEffectList.Add(delayedAudioClip);
	}

	public string GetLoopSoundResourceId() {
		return loopSoundResourceId;
	}

	public void SetLoopSoundResourceId(string loopSoundResourceId) {
		this.loopSoundResourceId = loopSoundResourceId;
	}

	public List<Option> GetOptionList() {
		return optionList;
	}
	
	public void AddOption(Option option) {
		optionList.Add(option);
	}
	
	public void AddOption(string text, string targetPageId) {
		optionList.Add(new Option(text, targetPageId));
	}
	
	public void AddOption(string text, string targetPageId, OptionCondition condition) {
		optionList.Add(new Option(text, targetPageId, condition));
	}

	public MiniGameAttachment GetMiniGameAttachment() {
		return miniGameAttachment;
	}
	
	public void SetMiniGameAttachment(MiniGameAttachment miniGameAttachment) {
		this.miniGameAttachment = miniGameAttachment;
	}

	public string GetBodyDeathPageId() {
		return bodyDeathPageId;
	}

	public void SetBodyDeathPageId(string bodyDeathPageId) {
		this.bodyDeathPageId = bodyDeathPageId;
	}
	
	public string GetMindDeathPageId() {
		return mindDeathPageId;
	}

	public void SetMindDeathPageId(string mindDeathPageId) {
		this.mindDeathPageId = mindDeathPageId;
	}
	
	public int GetTimeUnits() {
		return timeUnits;
	}
	
	public void SetTimeUnits(int timeUnits) {
		this.timeUnits = timeUnits;
	}
}
