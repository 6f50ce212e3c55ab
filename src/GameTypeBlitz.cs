/// <summary>
/// Derives from GameTypeSurvival, and through it inherits GameTypeFFA's free-for-all behaviour.
/// </summary>
public class GameTypeBlitz : GameTypeSurvival
{
	
}
