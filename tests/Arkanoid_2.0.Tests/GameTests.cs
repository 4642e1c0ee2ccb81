/*
 * Exercises MainForm end to end through the Game helper: each test builds a shown form, usually
 * starts a game through the title click, then sets private fields and calls handlers such as
 * gameTimer_Tick, bonusTimer_Tick and bonusTimeTimer_Tick directly instead of waiting on real
 * timers. Since nothing runs on a clock, each tick is one deterministic step, and positions are
 * set by hand so a single tick produces the collision under test. Every form is disposed through
 * using.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Colour each bonusType should show while falling; the drop test looks up whatever kind the
    /// form picked, so a kind missing here throws KeyNotFoundException instead of failing an
    /// assertion.
    /// </summary>
    static readonly Dictionary<string, Color> BonusColours = new Dictionary<string, Color>
    {
        { "SmallBoard", Color.Red }, { "BigBoard", Color.Green }, { "FireBall", Color.Yellow }, { "Rockets", Color.Purple },
    };

    // Job 1: start
    [Fact]
    public void TheWindowOpensCoveredByTheTitlePicture()
    {
        // started: false skips the headpiece_Click call in Game's constructor, so this sees the
        // form right after Show.
        using (var game = new Game(started: false))
        {
            Assert.Equal("Arkanoid 2.0", game.Form.Text);
            Assert.Equal(FormBorderStyle.FixedToolWindow, game.Form.FormBorderStyle);
            Assert.Equal(Color.FromArgb(0, 192, 0), game.Form.BackColor);
            Assert.True(game.Part("headpiece").Visible);
            Assert.NotNull(game.Part("headpiece").BackgroundImage);
            Assert.False(game.Part("platform").Visible);
        }
    }

    // Job 2: new game
    [Fact]
    public void AClickOnTheTitleLaysTheBricksAndSetsTheBallOff()
    {
        using (var game = new Game())
        {
            Assert.False(game.Part("headpiece").Visible);
            foreach (var name in new[] { "platform", "ball", "health1", "health2", "health3", "leftBtn", "rightBtn" })
            {
                Assert.True(game.Part(name).Visible, name);
            }
            // Cast flattens the two-dimensional array; the Parent check confirms the 50 bricks
            // were added to the form, not merely created.
            var bricks = game.Get<Button[,]>("bricks").Cast<Button>().ToList();
            Assert.Equal(50, bricks.Count(b => b.Visible && b.Parent == game.Form));
            Assert.Equal(5, bricks.Select(b => b.Top).Distinct().Count());
            Assert.True(bricks.Select(b => b.BackColor).Distinct().Count() > 1);
            var timer = game.Get<Timer>("gameTimer");
            Assert.True(timer.Enabled);
            Assert.Equal(16, timer.Interval);

            // One direct tick after the start should move the ball 2 to the left, e.g. Left 200
            // becomes 198.
            int left = game.Part("ball").Left;
            game.Tick();
            Assert.Equal(left - 2, game.Part("ball").Left);
        }
    }

    // Job 3: move the platform
    [Fact]
    public void TheArrowsMoveThePlatformWithItsGuns()
    {
        using (var game = new Game())
        {
            Control platform = game.Part("platform");
            var guns = game.Get<Button[]>("guns");
            // Rockets is caught first so the guns are visible and must follow the platform by the
            // same 15 pixel step.
            game.Catch("Rockets");
            int left = platform.Left, gun = guns[1].Left;

            game.Call("rightBtn_MouseDown");
            Assert.Equal(left + 15, platform.Left);
            Assert.Equal(gun + 15, guns[1].Left);
            game.Call("leftBtn_MouseDown");
            Assert.Equal(left, platform.Left);
            Assert.Equal(platform.Left, guns[0].Left);
        }
    }

    [Fact]
    public void ThePlatformStopsAtBothEdges()
    {
        using (var game = new Game())
        {
            Control platform = game.Part("platform");
            // Forty 15 pixel presses give 600 pixels of travel; the range accepts a stop up to one
            // step short of the edge but nothing past it.
            for (int i = 0; i < 40; i++) { game.Call("rightBtn_MouseDown"); }
            Assert.InRange(platform.Right, game.Form.Width - 15, game.Form.Width);
            for (int i = 0; i < 40; i++) { game.Call("leftBtn_MouseDown"); }
            Assert.InRange(platform.Left, 0, 15);
        }
    }

    // Job 4: ball play
    [Fact]
    public void ABrickTheBallHitsDisappearsAndTheBallTurnsBack()
    {
        using (var game = new Game())
        {
            // BreakBrick puts the ball 5 right of and 7 below the brick's top-left corner heading
            // up at 2 per tick, so one tick hits it; ballYR going from -2 to 2 is the bounce.
            var brick = game.Get<Button[,]>("bricks")[3, 4];
            game.BreakBrick(brick);
            Assert.False(brick.Visible);
            Assert.Equal(2, game.Get<int>("ballYR"));
        }
    }

    [Fact]
    public void TheBallBouncesOffTheWallsAndThePlatform()
    {
        using (var game = new Game())
        {
            Control platform = game.Part("platform");
            // Each PlayBall puts the ball by one surface moving toward it and runs one tick: left
            // wall with xr -2, two ball widths from the right edge with xr 2, top with yr -2, just
            // above the platform with yr 2; each time the matching sign must flip.
            game.PlayBall(1, 150, -2, 2);
            Assert.Equal(2, game.Get<int>("ballXR"));
            game.PlayBall(game.Form.Width - game.Part("ball").Width * 2, 150, 2, 2);
            Assert.Equal(-2, game.Get<int>("ballXR"));
            game.PlayBall(200, 1, 2, -2);
            Assert.Equal(2, game.Get<int>("ballYR"));
            game.PlayBall(platform.Left + 10, platform.Top - platform.Height + 6, 2, 2);
            Assert.Equal(-2, game.Get<int>("ballYR"));
        }
    }

    // Job 5: lose a ball, relaunch
    [Fact]
    public void ALostBallCostsALifeEndsTheBonusAndWaitsForAClickOnThePlatform()
    {
        using (var game = new Game())
        {
            Control ball = game.Part("ball"), platform = game.Part("platform"), message = game.Part("messageLbl");
            game.Catch("BigBoard");
            // LoseBall parks the ball at the form's height with no speed, so one tick finds it
            // below the board; catching BigBoard first lets the test see the width return to 102
            // and the bonus timer stop.
            game.LoseBall();

            Assert.False(game.Part("health3").Visible);
            Assert.True(message.Visible);
            Assert.Equal("Click on the platform", message.Text);
            Assert.Equal(162, platform.Left);
            Assert.Equal(102, platform.Width);
            Assert.False(game.Get<Timer>("bonusTimeTimer").Enabled);
            Assert.Equal(platform.Top - platform.Height + 6, ball.Top);
            // Until platform_Click the ball must rest on the platform even across a tick;
            // afterwards one tick moves it 2 right and 2 up, e.g. (210, 400) to (212, 398).
            Point rest = ball.Location;
            game.Tick();
            Assert.Equal(rest, ball.Location);

            game.Call("platform_Click");
            Assert.False(message.Visible);
            game.Tick();
            Assert.Equal(new Point(rest.X + 2, rest.Y - 2), ball.Location);
        }
    }

    // Job 6: game over
    [Fact]
    public void TheHealthBarsGoOneByOneAndTheThirdLostBallEndsTheGame()
    {
        using (var game = new Game())
        {
            // Each loss hides the highest remaining bar, health3 then health2, with platform_Click
            // relaunching between losses; the third loss must show red Game Over.
            game.LoseBall();
            Assert.False(game.Part("health3").Visible);
            Assert.True(game.Part("health2").Visible);
            game.Call("platform_Click");
            game.LoseBall();
            Assert.False(game.Part("health2").Visible);
            Assert.True(game.Part("health1").Visible);
            game.Call("platform_Click");
            game.LoseBall();

            Control message = game.Part("messageLbl");
            Assert.Equal("Game Over", message.Text);
            Assert.Equal(Color.Red, message.ForeColor);
            Assert.True(message.Visible);
            Assert.False(game.Part("ball").Visible);
            Assert.False(game.Part("health1").Visible);
        }
    }

    // Job 7: win
    [Fact]
    public void NoBrickLeftWins()
    {
        using (var game = new Game())
        {
            // Hiding every brick directly spares breaking fifty of them before the single tick
            // that checks for a win.
            foreach (var brick in game.Get<Button[,]>("bricks")) { brick.Visible = false; }
            game.Tick();
            Control message = game.Part("messageLbl");
            Assert.True(message.Visible);
            Assert.Equal("You Win", message.Text);
            Assert.Equal(Color.Green, message.ForeColor);
            Assert.False(game.Get<Timer>("gameTimer").Enabled);
        }
    }

    // Job 8: bonus drop
    [Fact]
    public void EveryThirdBrickDropsABonusThatFallsAndDisappearsWhenMissed()
    {
        using (var game = new Game())
        {
            var bricks = game.Get<Button[,]>("bricks");
            Control bonus = game.Part("bonus"), platform = game.Part("platform");
            // Of three breaks in a row only the third shows the bonus, at that brick's location.
            game.BreakBrick(bricks[0, 4]);
            game.BreakBrick(bricks[0, 3]);
            Assert.False(bonus.Visible);
            game.BreakBrick(bricks[0, 2]);
            Assert.True(bonus.Visible);
            Assert.Equal(bricks[0, 2].Location, bonus.Location);
            Assert.Equal(BonusColours[game.Get<string>("bonusType")], bonus.BackColor);

            game.Call("bonusTimer_Tick");
            Assert.Equal(bricks[0, 2].Top + 3, bonus.Top);
            // The cap of 100 ticks makes a bonus that never hides fail the assertion instead of
            // hanging the test; a missed bonus must end below the platform with both bonus timers
            // stopped.
            for (int i = 0; i < 100 && bonus.Visible; i++) { game.Call("bonusTimer_Tick"); }
            Assert.False(bonus.Visible);
            Assert.True(bonus.Top > platform.Bottom);
            Assert.False(game.Get<Timer>("bonusTimer").Enabled);
            Assert.False(game.Get<Timer>("bonusTimeTimer").Enabled);
        }
    }

    [Fact]
    public void ACaughtBonusTakesEffectDropsNoOtherAndWearsOffToTheOldGame()
    {
        using (var game = new Game())
        {
            var bricks = game.Get<Button[,]>("bricks");
            Control bonus = game.Part("bonus"), platform = game.Part("platform"), ball = game.Part("ball");
            for (int j = 4; j >= 2; j--) { game.BreakBrick(bricks[0, j]); }
            // Putting the platform under the falling bonus makes the loop end with a catch, which
            // the enabled 6000 ms bonusTimeTimer confirms.
            platform.Left = bonus.Left - 10;
            for (int i = 0; i < 100 && bonus.Visible; i++) { game.Call("bonusTimer_Tick"); }
            var bonusTimeTimer = game.Get<Timer>("bonusTimeTimer");
            Assert.True(bonusTimeTimer.Enabled);
            Assert.Equal(6000, bonusTimeTimer.Interval);

            // These three breaks would drop a bonus under the every-third rule, yet none may
            // appear while one is active; the wear-off tick must then restore width, ball colour
            // and rockets whatever kind was caught.
            for (int j = 4; j >= 2; j--) { game.BreakBrick(bricks[1, j]); }
            Assert.False(bonus.Visible);
            game.Call("bonusTimeTimer_Tick");
            Assert.False(bonusTimeTimer.Enabled);
            Assert.Equal(102, platform.Width);
            Assert.Equal(Color.Red, ball.BackColor);
            Assert.False(game.Get<Timer>("rocketsTimer").Enabled);
        }
    }

    // Job 9: board bonuses
    [Theory]
    [InlineData("SmallBoard", 34)]
    [InlineData("BigBoard", 204)]
    public void ABoardBonusResizesThePlatformUntilItWearsOff(string kind, int width)
    {
        using (var game = new Game())
        {
            // Catch runs one bonusTimer_Tick with the bonus on the platform, so the resize is
            // checked at once; 34 and 204 are a third and twice the 102 width the wear-off
            // restores.
            game.Catch(kind);
            Assert.Equal(width, game.Part("platform").Width);
            game.Call("bonusTimeTimer_Tick");
            Assert.Equal(102, game.Part("platform").Width);
        }
    }

    // Job 10: fire ball
    [Fact]
    public void AFireBallGoesThroughBricksUntilItWearsOff()
    {
        using (var game = new Game())
        {
            var bricks = game.Get<Button[,]>("bricks");
            game.Catch("FireBall");
            Assert.Equal(Color.Yellow, game.Part("ball").BackColor);
            // A FireBall breaks the brick but keeps ballYR at -2; after wear-off the same shot
            // bounces to 2.
            game.BreakBrick(bricks[0, 4]);
            Assert.False(bricks[0, 4].Visible);
            Assert.Equal(-2, game.Get<int>("ballYR"));

            game.Call("bonusTimeTimer_Tick");
            Assert.Equal(Color.Red, game.Part("ball").BackColor);
            game.BreakBrick(bricks[1, 4]);
            Assert.Equal(2, game.Get<int>("ballYR"));
        }
    }

    // Job 11: rockets
    [Fact]
    public void GunsFireRocketsThatBreakTheBrickTheyReachUntilTheBonusWearsOff()
    {
        using (var game = new Game())
        {
            Control platform = game.Part("platform");
            var guns = game.Get<Button[]>("guns");
            var rocketsTimer = game.Get<Timer>("rocketsTimer");
            int right = platform.Right;
            game.Catch("Rockets");
            Assert.True(guns[0].Visible && guns[1].Visible);
            Assert.Equal(platform.Left, guns[0].Left);
            Assert.Equal(right, guns[1].Right);
            Assert.True(rocketsTimer.Enabled);
            Assert.Equal(500, rocketsTimer.Interval);

            // One rocketsTimer_Tick should add two rockets, the first at the platform's left edge;
            // each gameTimer_Tick, here run by PlayBall with a still ball, lifts them 3 pixels.
            game.Call("rocketsTimer_Tick");
            var rockets = game.Get<List<Button>>("bulletsList");
            Assert.Equal(2, rockets.Count);
            Button rocket = rockets[0];
            Assert.Equal(platform.Left, rocket.Left);
            int top = rocket.Top;
            game.PlayBall(5, 200, 0, 0);
            Assert.Equal(top - 3, rocket.Top);

            // The target is the lowest brick spanning the rocket's left edge, the first a rising
            // rocket meets; the capped loop ticks until the rocket hides.
            var target = game.Get<Button[,]>("bricks").Cast<Button>()
                .Where(b => b.Left < rocket.Left && rocket.Left < b.Right).OrderBy(b => b.Top).Last();
            for (int i = 0; i < 100 && rocket.Visible; i++) { game.Tick(); }
            Assert.False(rocket.Visible);
            Assert.False(target.Visible);

            game.Call("bonusTimeTimer_Tick");
            Assert.False(guns[0].Visible || guns[1].Visible);
            Assert.False(rocketsTimer.Enabled);
        }
    }
}
