using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartCreatesTheAccountSavesAndShowsOneRowPerAthlete()
	{
		Play.Login(Play.NewDevice());

		string screen = Play.Run("show GiocoHandler");

		Assert.Contains("(new account)", Play.log.ToString());
		Assert.Contains("Successfully updated user data", Play.log.ToString());
		Assert.Contains("Giocatore1", screen);
		Assert.Contains("TestoNomeAtleta \"Defender\"", screen);
		Assert.Contains("TestoRendiAttivo \"- 720.00 $\"", screen);
	}
}
