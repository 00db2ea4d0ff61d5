// Stand-in for the match-3 framework: the current level's winning conditions, which a level sets.
public class WinningConditions {
	public bool isScoreGame;
	public bool isMaxMovesGame;
	public bool isTimerGame;
	public bool isTreasureGame;
	public bool isGetTypesGame;
	public bool isClearShadedGame;
}

public static class JMFUtils {
	public static WinningConditions wc;
}
