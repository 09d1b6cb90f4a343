// The console host, Unity's part: builds the game's scenes, starts at the intro and plays the commands typed on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Scenes.Register runs before the first Host.Load, so the intro's scene name already has its
    /// builder when it is loaded.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        Console.WriteLine("Commands: wait SECONDS, click NAME, touch X Y, move X Y, release, load SCENE, show, quit");
        Host.Load(Velnotia.CoreConfig.IntroSceneName);
        string line;
        // The loop ends when standard input runs out, since ReadLine then gives null, or at
        // "quit".
        while ((line = Console.ReadLine()) != null)
        {
            // RemoveEmptyEntries drops the empty words that repeated spaces would give, so a blank
            // line has no words and is skipped without being echoed.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            Console.WriteLine("> " + line.Trim());
            // Only bad-input errors are caught: FormatException from number,
            // IndexOutOfRangeException when a command lacks a word (for example "touch 5" has no
            // words[2]), and ArgumentException. Any other exception ends the program.
            try
            {
                if (words[0] == "quit") break;
                run(words);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("Can't do that: " + e.Message);
            }
        }
    }

    /// <summary>
    /// The first word picks the command, and the words after it are its arguments. Words beyond
    /// those a command reads are ignored, so "release now" just releases.
    /// </summary>
    static void run(string[] words)
    {
        switch (words[0])
        {
            case "wait": Host.Wait(number(words[1])); break;
            case "click": click(words[1]); break;
            case "touch": Host.Touch(number(words[1]), number(words[2])); break;
            case "move": Host.Move(number(words[1]), number(words[2])); break;
            case "release": Host.Release(); break;
            case "load": Host.Load(words[1]); break;
            case "show": show(); break;
            default: Console.WriteLine("Unknown command: " + words[0]); break;
        }
    }

    static float number(string word)
    {
        // The invariant culture means "2.5" parses as two and a half whatever the machine's locale
        // is.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A button of the scene, or else an answer to the open rate dialog.
    /// </summary>
    static void click(string name)
    {
        MNDialogResult answer;
        // A scene button is tried first. Only when no button matches and a rate dialog is open is
        // the name read as an MNDialogResult. Enum.TryParse is case-sensitive here, so the answers
        // must be typed in capitals as show prints them.
        if (Host.Click(name)) return;
        if (MobileNativeRateUs.current != null && Enum.TryParse(name, out answer)) MobileNativeRateUs.current.Answer(answer);
        else Console.WriteLine("No active object named " + name);
    }

    static void show()
    {
        // Prints the scene, every enabled Text with non-empty content, and only the interactable
        // buttons, which are the names that click can act on.
        Console.WriteLine("Scene " + Application.loadedLevelName);
        foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>())
            if (text.enabled && text.text != "") Console.WriteLine("  " + text.name + ": " + text.text);
        Button[] buttons = UnityEngine.Object.FindObjectsOfType<Button>().Where(b => b.interactable).ToArray();
        Console.WriteLine("  Buttons: " + string.Join(", ", buttons.Select(b => b.name)));
        // These words are the ones click parses as answers while the dialog is open.
        if (MobileNativeRateUs.current != null) Console.WriteLine("  Rate dialog open: RATED, REMIND or DECLINED");
    }
}
