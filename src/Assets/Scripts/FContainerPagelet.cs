using System.Collections.Generic;

/// <summary>
/// Base class for pagelets whose contents are rendered onto a container.
/// </summary>
public abstract class FContainerPagelet : FContainer, Pagelet, Stylable {
	protected string _name;
	protected Browser _browser;
	protected PageletListener _pageletListener;
    protected SoundPlayer _soundPlayer;
    protected Dictionary<string, string> _configParametersDictionary;
    protected Style _style;

    protected bool _isSuspended;

    protected bool _maximized;
	protected bool _paused;
    protected Button _minMaxButton;
    protected Button _pauseResumeButton;

    public abstract float GetWidth();
    public abstract float GetHeight();

    public FContainerPagelet() : this(Style.DEFAULT) {
    }

    public FContainerPagelet(Style style) : base() {
        _configParametersDictionary = new Dictionary<string, string>();
        _style = style;
    }

    public virtual string GetName() {
		return _name;
	}
	
	public virtual void SetName(string name) {
		_name = name;
	}

    public virtual void SetConfigParameter(string paramName, string paramValue) {
        // Dictionary.Add throws ArgumentException when the same parameter name is set twice, so
        // each name can be set only once per pagelet.
        _configParametersDictionary.Add(paramName, paramValue);
    }

	public virtual float GetAspectRatio() {
		// Float division, e.g. 800 / 600 gives about 1.333. A height of zero yields infinity or
		// NaN rather than throwing.
		return GetWidth() / GetHeight();
	}
	
	public virtual void SetScale(float scalingFactor) {
		scale = scalingFactor;
	}
	
	/// <summary>
	/// Sets the x and y coordinates of the Pagelet instance.
	/// </summary>
	/// <param name="x">Horizontal coordinate from the left side of the browser.</param>
	/// <param name="y">Vertical coordinate from the bottom of the browser.</param>
	public virtual void SetPosition(float x, float y) {
		this.x = x;
		this.y = y;
	}
	
	public virtual void Start() {
		// Each Start adds one more subscription and each Stop removes one, so calls must be paired
		// or HandleUpdate runs several times per frame.
		Futile.instance.SignalUpdate += HandleUpdate;
	}
	
	public virtual void Suspend() {
        // Update signals keep arriving while suspended, so subclasses must check _isSuspended
        // themselves.
        _isSuspended = true;
	}
	
	public virtual void Resume() {
        _isSuspended = false;
	}
	
	public virtual void Stop() {
		Futile.instance.SignalUpdate -= HandleUpdate;
	}
	
	public virtual void SetSoundPlayer(SoundPlayer soundPlayer) {
		_soundPlayer = soundPlayer;
	}

	public virtual SoundPlayer GetSoundPlayer() {
        return _soundPlayer;
    }
	
	public virtual void SetPageletListener(PageletListener listener) {
		_pageletListener = listener;
	}
	
	public virtual void SetBrowser(Browser browser) {
		_browser = browser;
	}
	
	/// <summary>
	/// The method that will be called on every frame update. 
	/// </summary>
	public virtual void HandleUpdate() {
	}
	
	/// <summary>
	/// Sets the maximized attribute on this pagelet instance
	/// </summary>
	public virtual void SetMaximized(bool maximized) {
		_maximized = maximized;
        if (_minMaxButton != null) {
            _minMaxButton.isEnabled = true;
            if (maximized) {
                // The button shows the action it will perform, so a maximized pagelet shows the
                // minimize element.
                _minMaxButton.backgroundSprite.SetElementByName(_style.minimizeElementName);
            } else {
                _minMaxButton.backgroundSprite.SetElementByName(_style.maximizeElementName);
            }
        }
	}
	
	/// <summary>
	/// Sets the paused attribute on this pagelet instance
	/// </summary>
	public virtual void SetPaused(bool paused) {
		_paused = paused;
        if (_pauseResumeButton != null) {
            if (_paused) {
                // A paused pagelet shows "play", the action that will resume it.
                _pauseResumeButton.backgroundSprite.SetElementByName("play");
            } else {
                _pauseResumeButton.backgroundSprite.SetElementByName("pause");
            }
        }
    }

    public virtual void SetStyle(Style style) {
        // Existing button sprites are not refreshed here; the new style is used on the next
        // SetMaximized call.
        _style = style;
    }

    #region Minimize/Maximize Methods

    /// <summary>
    /// Causes the Pagelet to request its Browser parent to maximize it.
    /// </summary>
    protected virtual void RequestMaximize() {
        // Without a listener the request is dropped silently.
        if (_pageletListener != null) {
            _pageletListener.RequestMaximize(this);
        }
    }

    /// <summary>
    /// Causes the Pagelet to request its Browser parent to minimize it.
    /// </summary>
    protected virtual void RequestMinimize() {
        if (_pageletListener != null) {
            _pageletListener.RequestMinimize(this);
        }
    }
    #endregion
}
