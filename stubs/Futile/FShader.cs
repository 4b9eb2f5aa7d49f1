// Futile replacement (small working stand-in for the Futile 2D framework): a shader is only a name,
// as nothing is drawn.
public class FShader
{
	public static readonly FShader defaultShader = new FShader("Basic");
	public static readonly FShader AdditiveColor = new FShader("AdditiveColor");

	public readonly string name;

	public FShader(string name)
	{
		this.name = name;
	}
}
