/**
 * A short-lived moving object of a particle effect.
 */
public interface Particle {
}
