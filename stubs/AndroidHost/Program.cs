// Stand-in for the phone: starts the app and reads commands from standard input, one a line, so a run can
// be a script. Each command's effects (toasts, intents, notifications, ...) are printed after it.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using AndroidHost;

var help = "commands: screen | tap ID [N] | type ID TEXT | check ID | row LISTID N | scroll LISTID N | dialog BUTTON | menu ITEMID | tab TEXT | back"
	+ " | push KEY=VALUE... | notification N | quit";

void Report()
{
	foreach (var record in Phone.NewRecords())
		Console.WriteLine("> " + record);
}

try {
	Phone.Start(typeof(Galratec.AndroidApp.Resource).Assembly);
} finally {
	Report();
}
Console.WriteLine(Phone.Screen());
string line;
while ((line = Console.ReadLine()) != null) {
	var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	try {
		switch (words[0]) {
		case "screen": Console.Write(Phone.Screen()); break;
		case "tap": Phone.Tap(words[1], words.Length > 2 ? int.Parse(words[2]) : 0); break;
		case "type": Phone.Type(words[1], string.Join(' ', words.Skip(2))); break;
		case "check": Phone.Check(words[1]); break;
		case "row": Phone.Row(words[1], int.Parse(words[2])); break;
		case "scroll": Phone.Scroll(words[1], int.Parse(words[2])); break;
		case "dialog": Phone.Dialog(string.Join(' ', words.Skip(1))); break;
		case "menu": Phone.Menu(words[1]); break;
		case "tab": Phone.Tab(string.Join(' ', words.Skip(1))); break;
		case "back": Phone.Back(); break;
		case "push": // a value runs up to the next KEY= word
			Phone.Push(Regex.Matches(line, @"([^\s=]+)=(.*?)(?=\s+[^\s=]+=|$)").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value.Trim())); break;
		case "notification": Phone.OpenNotification(int.Parse(words[1])); break;
		case "quit": return;
		default: Console.WriteLine(help); break;
		}
	} catch (Exception e) {
		Console.WriteLine("error: " + e.Message);
	}
	Report();
	if (Phone.Top == null) {
		Console.WriteLine("(the app is closed)");
		return;
	}
}
