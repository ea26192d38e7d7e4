// The phone as a console program: prints the screen, then takes one input a line and prints the
// screen again. Settings: --data FOLDER (the phone's storage), --manufacturer NAME.
using Device;

var settings = args.Chunk(2).Where(pair => pair.Length == 2).ToDictionary(pair => pair[0], pair => pair[1]);
var phone = Phone.Start(typeof(BelviNix.App).Assembly,
    settings.GetValueOrDefault("--data", Path.Combine(Path.GetTempPath(), "belvinix-device")),
    settings.GetValueOrDefault("--manufacturer", "Google"));
Console.Write(phone.Screen);

while (phone.IsAppRunning && Console.ReadLine() is { } line && line.Trim() != "quit")
{
    try
    {
        Console.Write(phone.Send(line));
    }
    catch (Exception e)
    {
        Console.WriteLine("(" + (e.InnerException ?? e).Message + ")");
    }
}
