/// <summary>
/// Numbers the player and enemy teams from one; zero matches neither member.
/// </summary>
public enum RoleTeamName{
	PlayerTeam=1,
	EnemyTeam=2
}
