// The text host: starts the app through its MauiProgram on a stand-in phone, prints the page on top and
// taps what the user types. Usage: dotnet run --project stubs/Host [-- --idiom Phone|Tablet]
using StandIn;

var idiom = args.Length > 1 && args[0] == "--idiom" ? args[1] : "Phone";
var phone = Phone.Start(ValviLor.MauiProgram.CreateMauiApp, idiom);
Console.Write(phone.Screen());
for (var line = Console.ReadLine(); line != null && line.Trim() != "quit"; line = Console.ReadLine())
{
    Console.WriteLine($"---- {line}");
    Console.Write(phone.Input(line));
}
