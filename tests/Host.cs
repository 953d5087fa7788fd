// Test helpers: the host's part (example/Program.cs) over tests/TestData.xml,
// a recording exception service, private calls, and answering modal dialogs from a timer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.Services;
using Peltelor.Common.UI;
using Peltelor.HR.Services;
using Peltelor.HR.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Collects, in order, every exception handed to ShowException instead of displaying it. Host.Start
/// registers it as the IShowExceptionService so tests can read Errors.Shown.Last() for the message
/// a failed save reported.
/// </summary>
public class RecordingExceptions : IShowExceptionService
{
    public readonly List<Exception> Shown = new List<Exception>();

    public void ShowException(Exception pException)
    {
        Shown.Add(pException);
    }
}

public static class Host
{
    public static HRDataService Server;
    public static RecordingExceptions Errors;
    public static DocumentTypeService Types;

    /// <summary>
    /// xUnit builds a new JobTests for each test, and its constructor calls this, so every test
    /// begins here with the connection made over TestData.xml in the test binaries' folder.
    /// </summary>
    public static void Start()
    {
        // ToArray takes a snapshot first because closing a form removes it from
        // Application.OpenForms during the loop. Closing leftovers also keeps Open<T> from finding
        // a window from an earlier test.
        foreach (Form vForm in Application.OpenForms.Cast<Form>().ToArray())
        {
            vForm.Close();
        }
        Server = Program.Connect(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData.xml"));
        // The cast throws InvalidCastException if the registered IDocumentTypeService is some
        // other class.
        Types = (DocumentTypeService)Factory.GetService<IDocumentTypeService>();
        Factory.AddService<IShowExceptionService>(Errors = new RecordingExceptions());
    }

    /// <summary>The module's resource text.</summary>
    public static string Text(string pName)
    {
        // Tests compare window, node and menu text with the module's own resource strings.
        // GetString gives null for a name the resources lack, and the comparison then fails.
        return new ResourceManager("Peltelor.HR.UI.Properties.Resources", typeof(HRCommand).Assembly).GetString(pName);
    }

    public static T Open<T>() where T : Form
    {
        // Single throws if no form of type T is open or if more than one is, so each use also
        // checks that exactly one such window appeared.
        return Application.OpenForms.OfType<T>().Single();
    }

    /// <summary>
    /// Finds an instance method by name, public or not, so tests can call event handlers and
    /// helpers directly. GetMethod throws AmbiguousMatchException if the name is overloaded.
    /// </summary>
    public static object Call(object pTarget, string pMethod, params object[] pArgs)
    {
        try
        {
            return pTarget.GetType().GetMethod(pMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(pTarget, pArgs);
        }
        catch (TargetInvocationException ex)
        {
            // Rethrows the invoked method's own exception instead of the reflection wrapper, so a
            // test sees the real error type.
            throw ex.InnerException;
        }
    }

    public static T Field<T>(object pTarget, string pName)
    {
        // Walks up the base types because GetField with NonPublic does not return private fields
        // declared on a base class. A name missing from the whole chain ends in
        // MissingFieldException.
        for (Type vType = pTarget.GetType(); vType != null; vType = vType.BaseType)
        {
            FieldInfo vField = vType.GetField(pName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (vField != null)
            {
                return (T)vField.GetValue(pTarget);
            }
        }
        throw new MissingFieldException(pName);
    }

    /// <summary>Runs pRun; each modal dialog it opens is handed to pAnswer. Returns the dialogs' captions.</summary>
    public static List<string> Answer(Action pRun, Action<Form> pAnswer)
    {
        List<string> vSeen = new List<string>();
        // A Windows Forms timer ticks through the message loop that a modal ShowDialog keeps
        // running. So the ticks still reach the dialog, every 100 ms, while pRun is blocked inside
        // it.
        Timer vTimer = new Timer() { Interval = 100 };
        vTimer.Tick += delegate
        {
            // Only modal, visible forms are answered. ToArray is needed because answering usually
            // closes the form.
            foreach (Form vForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
            {
                vSeen.Add(vForm.Text);
                pAnswer(vForm);
            }
        };
        vTimer.Start();
        try
        {
            pRun();
        }
        finally
        {
            // Disposing in finally stops the timer even when pRun throws, so it cannot answer
            // dialogs in later tests.
            vTimer.Dispose();
        }
        // A dialog that stays open across several ticks is answered again and listed once per
        // tick.
        return vSeen;
    }

    /// <summary>
    /// Searches the whole control tree for the first control with that name. It throws if none
    /// exists or if that control is not a Button.
    /// </summary>
    public static void Click(Form pForm, string pButton)
    {
        ((Button)pForm.Controls.Find(pButton, true)[0]).PerformClick();
    }
}
