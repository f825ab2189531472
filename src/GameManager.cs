/// <summary>
/// Lives across scene loads. InGameUI counts the ads it shows here, so the ad networks alternate
/// from one run to the next.
/// </summary>
public class GameManager
{
	public static readonly GameManager Instance = new GameManager();
	public int adcount;
}
