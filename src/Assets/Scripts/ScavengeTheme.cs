/// <summary>
/// Background, tint, new pieces and a time bonus by difficulty.
/// </summary>
public interface ScavengeTheme
{
	string GetBackgroundName();
	UnityEngine.Color GetBackgroundColor();
	ScavengeBoardPiece GeneratePiece(int difficulty);
	float GetTimeBonusFactor(int difficulty);
}
