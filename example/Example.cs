/*
 * Reports three level wins, stored in an integer preference, to the rating-prompt handler. It then
 * asks to be reminded later and shows that the next ordinary pop prints nothing.
 */
#:project ../solnerex.csproj
using solnerex.core.appirater;
using solnerex.core.settings.playerPrefs.definitions;

AppiraterHandler.SetupAppiraterText("Enjoying the game?", "Would you rate it?", "Rate it", "Remind me later", "No thanks");
IntPrefDefinition levelsWon = new IntPrefDefinition("levelsWon", 0);
for (int level = 1; level <= 3; level++)
{
	Console.WriteLine("Level " + level + " won");
	// The setter writes back the stored count plus one, so the handler receives 1, 2 and then 3.
	levelsWon.Value += 1;
	AppiraterHandler.UpdateSignificantEventCount(levelsWon);
}
AppiraterHandler.RemindUserLaterToRate();
Console.WriteLine("Remind me later chosen; the next pop is held:");
AppiraterHandler.PopAppiraterMessage();
Console.WriteLine("(nothing shown)");
