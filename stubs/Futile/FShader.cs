// Futile replacement (small working stand-in for the Futile 2D framework): a shader is only a marker,
// as nothing is drawn.
public class FShader
{
	public static readonly FShader defaultShader = new FShader();
	public static readonly FShader AdditiveColor = new FShader();
}
