using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using KenKenTyu100;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens a board (or the splash) as the program does, drives it through its own controls and
/// answers its dialogs. Every test starts from the shipped settings file.
/// </summary>
public abstract class BoardTest : IDisposable
{
    protected static readonly string Ini = Path.Combine(BoardCommon.basePath, "configPLUS260K.ini");
    private static readonly string[] Shipped = File.ReadAllLines(Ini);
    protected Form board;
    private readonly List<Timer> answering = new List<Timer>();

    protected BoardTest()
    {
        File.WriteAllLines(Ini, Shipped, Encoding.UTF8);
    }

    public void Dispose()
    {
        answering.ForEach(t => t.Dispose());
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
        {
            f.Dispose();
        }
        File.WriteAllLines(Ini, Shipped, Encoding.UTF8);
    }

    /// <summary>Replaces settings lines by their label, e.g. "Mask_Pict_:1".</summary>
    protected static void Setting(params string[] lines)
    {
        string[] all = File.ReadAllLines(Ini);
        foreach (string line in lines)
        {
            all[Array.FindIndex(all, l => l.Substring(0, 11) == line.Substring(0, 11))] = line;
        }
        File.WriteAllLines(Ini, all, Encoding.UTF8);
    }

    protected Form Open(Type boardType, params string[] settings)
    {
        Setting(settings);
        board = (Form)Activator.CreateInstance(boardType);
        board.Show();
        Application.DoEvents();
        return board;
    }

    protected T Field<T>(string name, object owner = null)
    {
        owner = owner ?? board;
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    protected void Click(string button)
    {
        Field<Button>(button).PerformClick();
    }

    /// <summary>Types a number into the input box and presses 決定.</summary>
    protected void Call(string number)
    {
        Field<TextBox>("textBox1011").Text = number;
        Click("Button1001");
    }

    /// <summary>The display that Resolution names.</summary>
    protected FormDSP Live
    {
        get { return Field<int>("resolution") == 0 ? Field<FormDSP>("formDSP") : Field<FormDSP1280>("formDSP1280"); }
    }

    protected string[] Slots
    {
        get { return Field<string[]>("d_Display_c"); }
    }

    /// <summary>Answers the next dialog of type T, once it is shown, with act; with every, each one.</summary>
    protected void Answer<T>(Action<T> act, bool every = false) where T : Form
    {
        List<Form> answered = new List<Form>();
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && !answered.Contains(x));
            if (f != null)
            {
                answered.Add(f);
                timer.Enabled = every;
                act(f);
            }
        };
        answering.Add(timer);
        timer.Start();
    }

    /// <summary>Lets the program's timers run until the condition holds (10 s unless told).</summary>
    protected static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition() && watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return condition();
    }
}

/// <summary>The four boards with code, or those whose names hold a word (Video, B1S3, add).</summary>
public class BoardsAttribute : Xunit.Sdk.DataAttribute
{
    private readonly string part;

    public BoardsAttribute(string part = "")
    {
        this.part = part;
    }

    public override System.Collections.Generic.IEnumerable<object[]> GetData(MethodInfo testMethod)
    {
        return new[] { typeof(KenKenTyuLight150A.OB1366Video), typeof(KenKenTyuLight150A.addOB1366Video), typeof(ElviDor.OBoard1366B1S3), typeof(ElviDor.addOB1366B1S3) }
            .Where(t => t.Name.Contains(part)).Select(t => new object[] { t });
    }
}
