// The phone as a console program: prints the screen, then takes one input a line and prints the
// screen again. Settings: --data FOLDER (the phone's storage), --manufacturer NAME.
using Device;

var settings = args.Chunk(2).Where(pair => pair.Length == 2).ToDictionary(pair => pair[0], pair => pair[1]);
var phone = Phone.Start(typeof(BelviNix.App).Assembly,
    settings.GetValueOrDefault("--data", Path.Combine(Path.GetTempPath(), "belvinix-device")),
    settings.GetValueOrDefault("--manufacturer", "Google"));
var shown = phone.Screen;
Console.Write(shown);
var screenLock = new object();
var handlingInput = false;

// The screen is printed again when it changes without input, e.g. when a list has loaded.
new Thread(() =>
{
    while (true)
    {
        Thread.Sleep(300);
        lock (screenLock)
        {
            if (handlingInput) continue;
            var screen = phone.Screen;
            if (screen != shown) Console.Write(shown = screen);
        }
    }
}) { IsBackground = true }.Start();

while (phone.IsAppRunning && Console.ReadLine() is { } line && line.Trim() != "quit")
{
    lock (screenLock) handlingInput = true;
    try
    {
        var screen = phone.Send(line);
        lock (screenLock) Console.Write(shown = screen);
    }
    catch (Exception e)
    {
        Console.WriteLine("(" + (e.InnerException ?? e).Message + ")");
    }
    finally
    {
        lock (screenLock) handlingInput = false;
    }
}
