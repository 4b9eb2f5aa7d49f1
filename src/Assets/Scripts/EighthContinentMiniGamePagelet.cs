/**
 * The base of the mini-games that a story page shows: it takes the pages to go
 * to on a win and on a loss from the pagelet's config, and hands the finished
 * game's choice to the game's behaviour.
 */
public abstract class EighthContinentMiniGamePagelet : FContainerPagelet
{
	public const string WIN_PAGE_CONFIG_PARAMETER = "win";
	public const string LOSE_PAGE_CONFIG_PARAMETER = "lose";

	protected OptionSelectionListener optionSelectionListener;
	protected string winPageId;
	protected string losePageId;

	public EighthContinentMiniGamePagelet() : base(UIConstants.STYLE)
	{
		optionSelectionListener = EighthContinentBehaviour.INSTANCE;
		_soundPlayer = EighthContinentBehaviour.INSTANCE.soundPlayer;
	}

	public override void SetConfigParameter(string paramName, string paramValue)
	{
		base.SetConfigParameter(paramName, paramValue);

		if (WIN_PAGE_CONFIG_PARAMETER.Equals(paramName))
		{
			winPageId = paramValue;
		}
		else if (LOSE_PAGE_CONFIG_PARAMETER.Equals(paramName))
		{
			losePageId = paramValue;
		}
	}
}
