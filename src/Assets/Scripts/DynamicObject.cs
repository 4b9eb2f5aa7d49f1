/**
 * An object that moves.
 */
public interface DynamicObject {
}
