/**
 * A particle that is shown with Futile nodes.
 */
public interface FutileParticle {
}
