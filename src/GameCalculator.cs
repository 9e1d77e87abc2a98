using System.Collections.Generic;

public class LevelParams {
	public int bags;

	public LevelParams(int bags){
		this.bags=bags;
	}
}

public class GameCalculator {
	// The levels of each mode, in order; bags is the number of money bags to get or to defend.
	public static Dictionary<GameMode, LevelParams[]> levels_params = new Dictionary<GameMode, LevelParams[]>{
		{GameMode.Robbery, Levels(3, 4, 5, 6, 8)},
		{GameMode.Defend, Levels(3, 4, 5, 6, 8)},
		{GameMode.Attack, Levels(0, 0, 0, 0, 0)},
		{GameMode.Survival, Levels(0, 0, 0, 0, 0)},
		{GameMode.Endless, Levels(0, 0, 0, 0, 0)}
	};

	static LevelParams[] Levels(params int[] bags){
		return System.Array.ConvertAll(bags, b => new LevelParams(b));
	}
}
