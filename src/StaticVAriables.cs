/// <summary>
/// Settings shared across scenes.
/// </summary>
public class StaticVAriables {

	/// <summary>
	/// Sound on or off; AudioListenerCheck applies it as the volume. Sound is on at start.
	/// </summary>
	public static bool sv_bsound = true;
}
