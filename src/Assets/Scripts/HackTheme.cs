/*
 * A hacking mini-game theme is given its parent game and then follows its start, pause, resume,
 * stop and frame updates. It also supplies the art, tints and win or lose sounds.
 */
using UnityEngine;

public interface HackTheme
{
	void SetParent(HackMiniGame parent);
	void Start();
	void Pause();
	void Resume();
	void Stop();
	void Update(float seconds);
	string GetName();
	string GetLeftBackgroundName();
	string GetMiddleBackgroundName();
	string GetRightBackgroundName();
	string GetDecalName();
	string GetCoverName();
	bool IsCoverFlipped();
	Color GetLeftAndRightBackgroundTint();
	Color GetMiddleBackgroundTint();
	Color GetCoverTint();
	void PlayWinSound();
	void PlayLoseSound();
}
