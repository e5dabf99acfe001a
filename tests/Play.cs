using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's counters are static: the tests run one at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens a scene of the example and plays it with the example's commands.</summary>
public abstract class Play
{
    protected readonly StringWriter output = new StringWriter();

    /// <summary>Every static field as the app starts; mutable collections start again empty, arrays as they were.</summary>
    static readonly (FieldInfo field, object value)[] start = new[] { typeof(AppController), typeof(GameObject), typeof(Host) }
        .SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

    protected void Open(string scene)
    {
        Restart(f => true);
        Console.SetOut(output);
        Host.Run(scene, TextReader.Null);
    }

    /// <summary>Leaves the scene as Unity does, disabling what is on, and opens it again; the game's statics stay.</summary>
    protected static void Reload(string scene)
    {
        foreach (GameObject g in Engine.Objects.ToList()) g.SetActive(false);
        Restart(f => f.DeclaringType.Assembly != typeof(AppController).Assembly);
        Host.Run(scene, TextReader.Null);
    }

    static void Restart(Func<FieldInfo, bool> which)
    {
        foreach ((FieldInfo f, object v) in start.Where(s => which(s.field)))
            f.SetValue(null, v is Array a ? a.Clone() : v == null || v is string || v.GetType().IsValueType ? v : Activator.CreateInstance(v.GetType()));
    }

    protected static void Do(params string[] commands)
    {
        foreach (string c in commands) Host.Do(c);
    }

    /// <summary>What the example's show prints now.</summary>
    protected string Show()
    {
        int from = output.GetStringBuilder().Length;
        Do("show");
        return output.ToString().Substring(from);
    }

    protected static GameObject Obj(string name) { return Engine.Objects.First(g => g.name == name); }
    protected static bool On(string name) { return Obj(name).activeSelf; }
    protected static string SpriteOf(string name) { return Obj(name).GetComponent<SpriteRenderer>().sprite.name; }
    protected static Animator AnimatorOf(string name) { return Obj(name).GetComponent<Animator>(); }
    protected static bool Playing(string name) { return Obj(name).GetComponent<AudioSource>().isPlaying; }
    protected static Vector3 At(string name) { return Obj(name).transform.position; }
}
