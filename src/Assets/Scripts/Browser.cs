/// <summary>
/// Something that displays markup content and its pagelets.
/// </summary>
public interface Browser {
}
