// The start of Dalravik: plays Unity's part. It loads the scene stand-in, runs frames, then reads the player's
// input from standard input, one event a line, and after each runs frames for a second of game time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Replays a text script of player input against the scene, one line at a time until standard input
/// ends. Run skips blank lines and lines starting with '#', and echoes the rest. It then lets
/// Handle act on the line and always runs 30 frames of 1/30 s afterwards. Handle does one of three
/// things: it calls a component method by reflection, it sets Input values that the first following
/// frame reads before PlayerLoop.RunFrame clears them, or it finds a named GameObject and sends it
/// pointer, mouse or typing events or prints its state. The pointer field carries the last entered
/// UI object from line to line, so a click on a new object sends exit to the old object and enter
/// to the new one.
/// </summary>
public class Host
{
    /// <summary>
    /// Each Frames call runs 30 steps of 1/30 s, which is one second of game time; changing this
    /// value keeps the total but changes the step.
    /// </summary>
    const int framesPerSecond = 30;

    // The UI object that the pointer is on, as Unity's event system keeps it.
    GameObject pointer;

    public static void Main()
    {
        Host host = new Host();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            host.Run(line);
        }
    }

    public Host()
    {
        DalravikScene.Load();
        Frames();
    }

    static void Frames()
    {
        for (int i = 0; i < framesPerSecond; i++)
        {
            PlayerLoop.RunFrame(1f / framesPerSecond);
        }
    }

    // One event line, then a second of frames. An exception inside a handler is printed, and play goes on.
    public void Run(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#")) return;
        Console.WriteLine("> " + line);
        // TargetInvocationException comes from the reflective Invoke in Call, so its inner
        // exception is the handler's own; frames still run after either kind of exception.
        try
        {
            Handle(line);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        Frames();
    }

    void Handle(string line)
    {
        // The line splits into at most three words: the verb, the first argument and the untouched
        // rest, so "type Name hello world" gives the text "hello world".
        string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string verb = words[0];
        if (verb.Contains('.'))
        {
            Call(verb.Split('.')[0], verb.Split('.')[1], words.Length > 1 ? words[1] : null);
            return;
        }
        if (verb == "key")
        {
            // An unknown key name throws here and Run prints it; the key counts as down only in
            // the next frame, because Input.EndFrame clears it.
            Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
            return;
        }
        if (verb == "scroll")
        {
            Input.axes["Mouse ScrollWheel"] = Number(words[1]);
            return;
        }
        if (verb == "drag")
        {
            Input.rightButton = true;
            Input.axes["Mouse X"] = Number(words[1]);
            Input.axes["Mouse Y"] = Number(words[2]);
            return;
        }
        // Only type takes its name from the second word; the other verbs use the whole rest of the
        // line, so "click Start Game" looks for "Start Game".
        string name = verb == "type" ? words[1] : line.Substring(verb.Length).Trim();
        // look searches hidden objects too; every other verb needs an active one.
        GameObject target = Find(name, verb != "look");
        if (target == null)
        {
            Console.WriteLine(name + " is not on screen");
            return;
        }
        switch (verb)
        {
            case "click":
                // Enter and exit are sent only when the pointer moves to a new object, so clicking
                // the same object twice sends no second enter.
                if (pointer != target)
                {
                    if (pointer != null) Exit(pointer);
                    Enter(target);
                }
                Button button = target.GetComponent<Button>();
                if (button.interactable) button.onClick.Invoke();
                else Console.WriteLine(name + " is not interactable");
                break;
            case "enter":
                Enter(target);
                break;
            case "exit":
                Exit(target);
                break;
            case "mouse":
                Collided(target).SendMessage("OnMouseDown");
                break;
            case "over":
                Collided(target).SendMessage("OnMouseOver");
                break;
            case "leave":
                Collided(target).SendMessage("OnMouseExit");
                break;
            case "type":
                target.GetComponent<InputField>().text = words.Length > 2 ? words[2] : "";
                break;
            case "look":
                Console.WriteLine(Look(target));
                break;
            default:
                // An unknown verb still searches for an object named by the rest of the line, so
                // with no match it prints "not on screen" instead.
                Console.WriteLine("unknown event: " + line);
                break;
        }
    }

    void Enter(GameObject target)
    {
        foreach (IPointerEnterHandler handler in target.GetComponents<IPointerEnterHandler>()) handler.OnPointerEnter(new PointerEventData());
        pointer = target;
    }

    void Exit(GameObject target)
    {
        foreach (IPointerExitHandler handler in target.GetComponents<IPointerExitHandler>()) handler.OnPointerExit(new PointerEventData());
        pointer = null;
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    // A scene control's OnClick: the public method of the live component of that type, with the int if given.
    static void Call(string typeName, string methodName, string argument)
    {
        // This takes the first matching behaviour in PlayerLoop order; First throws when none is
        // live, and Run prints that exception.
        MonoBehaviour component = PlayerLoop.behaviours.First(behaviour => behaviour.GetType().Name == typeName && behaviour.gameObject.activeInHierarchy);
        MethodInfo method = component.GetType().GetMethod(methodName);
        // Every int parameter gets the parsed argument and every other parameter gets null, so
        // "Shop.Buy 3" calls Buy(3).
        object[] arguments = method.GetParameters().Select(parameter => argument != null && parameter.ParameterType == typeof(int) ? (object)int.Parse(argument) : null).ToArray();
        method.Invoke(component, arguments);
    }

    // NAME as GameObject.Find takes it; NAME#K the K-th live object of that name. Hidden ones only to look at.
    public static GameObject Find(string name, bool activeOnly)
    {
        string[] parts = name.Split('#');
        GameObject found = parts.Length == 1 ? GameObject.Find(name) : null;
        if (found != null) return found;
        // "Coin#2" gives k = 1, the second object named Coin in creation order. A plain name that
        // GameObject.Find misses falls back to the first match, which may be hidden when
        // activeOnly is false. Too few matches give null.
        int k = parts.Length == 1 ? 0 : int.Parse(parts[1]) - 1;
        return GameObject.all.Where(gameObject => (gameObject.activeInHierarchy || !activeOnly) && gameObject.name == parts[0]).ElementAtOrDefault(k);
    }

    // The object that the mouse hits: the named one, or its child that has the collider.
    static GameObject Collided(GameObject target)
    {
        return target.GetComponent<Collider>() != null ? target : target.GetComponentInChildren<Collider>().gameObject;
    }

    // What the screen shows of an object.
    public static string Look(GameObject target)
    {
        string text = target.name + ": " + (target.activeInHierarchy ? "active" : "hidden") + " at " + target.transform.position;
        Vector3 angles = target.transform.eulerAngles;
        // Angles come back in the range [0, 360), so a tilt of -1 degree reads as 359 and is
        // printed.
        if (angles.magnitude > 0.5f) text += " turned " + angles;
        Text label = target.GetComponentInChildren<Text>();
        if (label != null) text += " text \"" + label.text.Replace("\n", "\\n") + "\" " + label.color;
        Image image = target.GetComponent<Image>();
        if (image != null) text += " image " + image.color + (image.sprite != null ? " " + image.sprite.name : "");
        Selectable selectable = target.GetComponent<Selectable>();
        if (selectable != null) text += selectable.interactable ? " interactable" : " not interactable";
        Renderer renderer = target.GetComponentInChildren<Renderer>();
        if (renderer != null) text += " renderer " + (renderer.enabled ? "on " : "off ") + renderer.material.color + " " + renderer.material.shader;
        // This lists direct children with an enabled, non-transparent renderer, grouped by name:
        // three such children named Coin show as "Coin x3".
        string shown = string.Join(" ", target.transform.Cast<Transform>()
            .Where(child => child.GetComponent<Renderer>() != null && child.GetComponent<Renderer>().enabled && child.GetComponent<Renderer>().material.color.a > 0)
            .GroupBy(child => child.name).Select(group => group.Count() == 1 ? group.Key : group.Key + " x" + group.Count()));
        if (shown.Length > 0) text += " shows " + shown;
        AudioSource audio = target.GetComponent<AudioSource>();
        if (audio != null) text += audio.isPlaying ? " playing" : " silent";
        return text;
    }
}
