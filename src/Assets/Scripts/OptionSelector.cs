/**
 * Something the player uses to choose an option.
 */
public interface OptionSelector {
}
