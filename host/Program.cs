// The start: `dotnet run --project host [-- SCENE]` opens scene 0 (or SCENE) and reads one
// command a line: tap NAME, gui LABEL, wait SECONDS, quit.
using System;
using Host;

Game game;
try
{
    game = new Game(args.Length > 0 ? args[0] : null);
}
catch (ArgumentException e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}
Console.WriteLine(game.Show());
string line;
while (!game.Over && (line = Console.ReadLine()) != null)
{
    if (line.Trim() != "")
        Console.WriteLine(game.Command(line));
}
return 0;
