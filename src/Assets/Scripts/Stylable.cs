/// <summary>
/// Something that takes a Style.
/// </summary>
public interface Stylable {
}
