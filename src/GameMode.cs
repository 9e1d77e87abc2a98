/// <summary>
/// The five game modes; Robbery, listed first, is the default value zero.
/// </summary>
public enum GameMode {
	Robbery,
	Defend,
	Attack,
	Survival,
	Endless
}
