using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// The jobs a user runs from the main window, each a public static void X(Form main, List&lt;string&gt; log)
/// that ProgramStartTests.Start(null, "X") runs on the program's UI thread once the main window is up;
/// each job's file holds its own part of this class.
/// </summary>
public static partial class Jobs
{
    /// <summary>Lets the program's timers and posted calls run for the given time.</summary>
    public static void Pump(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    /// <summary>A mouse click in the middle of a rectangle of a control, through the control's own mouse handling.</summary>
    public static void ClickAt(Control control, Rectangle r, MouseButtons button = MouseButtons.Left)
    {
        var at = new MouseEventArgs(button, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
        foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { at });
    }
}
