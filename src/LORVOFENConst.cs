/// <summary>
/// The two game modes: one player (1) or two players (2).
/// </summary>
public class LORVOFENConst {
	public const int MODE_1P = 1;
	public const int MODE_2P = 2;
}
