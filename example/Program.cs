// The example host: builds the chosen scene from the game's classes on the engine stand-in, runs it
// with the player's input from standard input, and prints what a player would see and hear.
//   dotnet run --project example -- SCENE [SECONDS]     SCENE: title, opening, game or book
// Input, one line a step: "<seconds> <axis>" holds the horizontal axis (-1, 0 or 1) that long;
// "close" presses the info window's close button (title), "share" the share button (game).
using System;
using System.Globalization;
using System.Linq;
using SocialConnector;
using UnityEngine;

string scene = args.Length > 0 ? args[0] : "";
float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 60;
GameDirector director = null;
BookController book = null;
switch (scene)
{
    case "title": Scenes.Title(); break;
    case "opening": Scenes.Opening(); break;
    case "game": director = Scenes.Game(); break;
    case "book": book = Scenes.Book(); break;
    default:
        Console.Error.WriteLine("usage: dotnet run --project example -- title|opening|game|book [SECONDS] < input");
        return 2;
}

bool resultShown = false;
string line;
while (Time.time < seconds && (line = Console.ReadLine()) != null)
{
    string[] step = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (step.Length == 2)
    {
        Input.SetAxisRaw("Horizontal", float.Parse(step[1], CultureInfo.InvariantCulture));
        Run(Math.Min(float.Parse(step[0], CultureInfo.InvariantCulture), seconds - Time.time));
    }
    else if (scene == "title" && line.Trim() == "close")
    {
        GameObject.Find("InfoPannel").GetComponent<InfoPannelController>().Cansel();
        Console.WriteLine("info window: " + (GameObject.Find("InfoWindow") != null ? "shown" : "hidden"));
    }
    else if (scene == "game" && line.Trim() == "share")
    {
        GameObject.Find("ShareButton").GetComponent<ShareController>().Share();
    }
}
Input.SetAxisRaw("Horizontal", 0);
Run(seconds - Time.time);
Engine.Quit();
if (book != null)
{
    GameObject[] covers = { book.Cover1, book.Cover2, book.Cover3, book.Cover4, book.Cover5, book.Cover6, book.Cover7, book.Cover8, book.Cover9, book.Cover10 };
    Console.WriteLine("covers shown: " + string.Join(" ", covers.Where(c => c.activeSelf).Select(c => c.name)));
}
return 0;

// Steps frames for that long; in the game scene prints the screen once a second.
void Run(float time)
{
    double end = Time.time + time - 1e-4;
    while (Time.time < end)
    {
        int second = (int)Time.time;
        Engine.Step();
        if (director == null || (int)Time.time == second) continue;
        Console.WriteLine($"{(int)Time.time,4}s level {director.levelText.text}  {director.textExp.text}  HP {director.hpGauge.fillAmount:0.0}  exp gauge {director.expGauge.fillAmount:0.0}  x {director.player.transform.position.x:0.00}");
        if (director.resulting.activeSelf && !resultShown)
        {
            resultShown = true;
            Console.WriteLine($"result: stars {director.counterStar.text}  hearts {director.counterHeart.text}  lightning {director.counterLightning.text}  other items {director.counterOtherItem.text}");
        }
    }
}
