// GoKit replacement (small working stand-in for the GoKit tween library): the easings the code uses.
public enum GoEaseType
{
	/// <summary>
	/// GoKit has many more easings; only these four exist here.
	/// </summary>
	Linear,
	QuadIn,
	QuadOut,
	BounceOut
}
