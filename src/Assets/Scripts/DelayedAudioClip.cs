/// <summary>
/// Holds a sound resource id, a delay in seconds and a volume defaulting to 1, which the game
/// screen passes to the sound player's PlayDelayed.
/// </summary>
public class DelayedAudioClip
{
	protected string _soundResourceId;
	protected float _delaySeconds;
	protected float _volume = 1.0f;
	
	public DelayedAudioClip ()
	{
	}
	
	public string soundResourceId
	{
		get { return _soundResourceId; }
		set { _soundResourceId = value; }
	}
	
	public float volume
	{
		get { return _volume; }
		set { _volume = value; }
	}
	
	public float delaySeconds
	{
		get { return _delaySeconds; }
		set { _delaySeconds = value; }
	}
}
