using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Arkanoid_2._0;

// Drives MainForm through the private fields and handlers that MainForm.Designer.cs wires.
sealed class Game : IDisposable
{
    /// <summary>
    /// Designer fields and handlers are private instance members, so GetField and GetMethod need
    /// NonPublic.
    /// </summary>
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    public readonly MainForm Form = new MainForm();

    public Game(bool started = true)
    {
        Form.Show();
        // Clicking the title picture starts play; started: false keeps the title screen.
        if (started) { Call("headpiece_Click"); }
    }

    public T Get<T>(string field) => (T)typeof(MainForm).GetField(field, Private).GetValue(Form);

    public void Set(string field, object value) => typeof(MainForm).GetField(field, Private).SetValue(Form, value);

    public Control Part(string field) => Get<Control>(field);

    /// <summary>
    /// A left-click MouseEventArgs also fits plain EventHandler handlers, since it derives from
    /// EventArgs.
    /// </summary>
    public void Call(string handler) =>
        typeof(MainForm).GetMethod(handler, Private).Invoke(Form, new object[] { Form, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

    public void Tick() => Call("gameTimer_Tick");

    // Sets the ball at (left, top) heading (xr, yr) and runs one game tick.
    public void PlayBall(int left, int top, int xr, int yr)
    {
        Part("ball").Location = new Point(left, top);
        Set("ballXR", xr);
        Set("ballYR", yr);
        Tick();
    }

    public void BreakBrick(Control brick) => PlayBall(brick.Left + 5, brick.Top + 7, 0, -2);

    /// <summary>
    /// A top at Form.Height puts the ball below the window.
    /// </summary>
    public void LoseBall() => PlayBall(Part("ball").Left, Form.Height, 0, 0);

    // A bonus of this kind lands on the platform.
    public void Catch(string kind)
    {
        Control bonus = Part("bonus"), platform = Part("platform");
        Set("bonusType", kind);
        bonus.Location = new Point(platform.Left + 1, platform.Top - platform.Height + 6);
        Call("bonusTimer_Tick");
    }

    public void Dispose() => Form.Dispose();
}
