/// <summary>
/// Five player identities, Player1 through Player5, in declaration order.
/// </summary>
public enum Player { Player1, Player2, Player3, Player4, Player5}
