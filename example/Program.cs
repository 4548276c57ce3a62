// The start: loads the Preloader, runs frames, then taps the scripts' buttons from typed lines,
// printing the scene after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        bool quit = false;
        Application.quitting += () => quit = true;
        Scenes.Register();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Preloader");
        Host.Run(1.5f);
        Print();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Command(line);
            Host.Run(2);
            Print();
        }
    }

    static GameObject Named(string name) => Host.Objects.FirstOrDefault(o => o.name == name);

    /// <summary>
    /// "object method [argument]" calls that public method of a behaviour on the object; the argument
    /// is a number, a text or another object's name, as the parameter asks. "object SetActive true|false"
    /// switches the object.
    /// </summary>
    public static void Command(string line)
    {
        string[] words = line.Split(' ', 3);
        string method = words.Length > 1 ? words[1] : "";
        string argument = words.Length > 2 ? words[2] : "";
        var target = Named(words[0]);
        if (target == null)
        {
            Console.WriteLine("No object named " + words[0]);
            return;
        }
        if (method == "SetActive")
        {
            target.SetActive(argument == "true");
            return;
        }
        foreach (var behaviour in target.GetComponents<MonoBehaviour>())
        {
            var call = behaviour.GetType().GetMethod(method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
            if (call == null) continue;
            try
            {
                call.Invoke(behaviour, call.GetParameters().Select(p =>
                    p.ParameterType == typeof(int) ? int.Parse(argument) :
                    p.ParameterType == typeof(GameObject) ? Named(argument) : (object)argument).ToArray());
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + (e.InnerException ?? e).Message);
            }
            return;
        }
        Console.WriteLine($"No method {method} on {words[0]}");
    }

    /// <summary>Each active object under its parent, with its text, toggle, position and texture offset.</summary>
    static void Print(Transform parent = null, string indent = "")
    {
        foreach (var o in Host.Objects.Where(o => o.activeSelf && o.transform.parent == parent))
        {
            string text = o.GetComponent<Text>()?.text ?? o.GetComponent<InputField>()?.text;
            string line = indent + o.name + (text != null ? $" \"{text}\"" : "");
            if (o.GetComponent<Toggle>() != null) line += o.GetComponent<Toggle>().isOn ? " on" : " off";
            if (!o.transform.position.Equals(new Vector3())) line += " at " + o.transform.position;
            if (o.GetComponent<Renderer>() != null) line += " offset " + o.GetComponent<Renderer>().material.GetTextureOffset("_MainTex");
            Console.WriteLine(line);
            Print(o.transform, indent + "  ");
        }
    }
}
